using Lock = System.Threading.Lock;

namespace Ellatix.JoltApi;

/// <summary>
/// Wraps a native Jolt::BodyAddBatch*.
/// </summary>
public sealed class BodyAddBatch : IDisposable, INullable
{
    /// <summary>
    /// Zero means destroyed; every member checks it before calling native code.
    /// </summary>
    private nint _batch;
    /// <summary>
    /// Set only under _gate after a successful commit, so a batch is never committed twice.
    /// </summary>
    private bool _committed;
    private readonly Lock _gate = new();

    internal BodyAddBatch(nint batch)
    {
        _batch = batch;
    }

    /// <summary>
    /// Returns true if this object is a "null" object.
    /// </summary>
    public bool IsNull() => _batch == 0;

    /// <summary>
    /// Gets a value indicating whether the batch has been committed.
    /// </summary>
    public bool IsCommitted => _committed;

    /// <summary>
    /// Commits the batch with the given activation. Later calls have no effect.
    /// </summary>
    public void Commit(Activation activation = Activation.Activate)
    {
        // The lock serializes Commit against Dispose so a batch is not destroyed mid-commit.
        using (_gate.EnterScope())
        {
            ObjectDisposedException.ThrowIf(_batch == 0, this);

            if (_committed) return;

            Jolt.PInvoke.BodyAddBatchCommit(_batch, activation);
            _committed = true;
        }
    }

    /// <summary>
    /// Releases the native Jolt resource.
    /// </summary>
    /// <remarks>
    /// This is idempotent.
    /// </remarks>
    /// <seealso cref="M:System.IDisposable.Dispose" />
    public void Dispose()
    {
        using (_gate.EnterScope())
        {
            // Repeat calls return here, which makes Dispose idempotent.
            if (_batch == 0) return;

            Jolt.PInvoke.BodyAddBatchDestroy(_batch);
            // Cleared while still holding the lock, so a following Commit throws
            // ObjectDisposedException.
            _batch = 0;
        }
    }
}
