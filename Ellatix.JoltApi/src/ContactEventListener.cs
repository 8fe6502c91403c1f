using System.Threading;

namespace Ellatix.JoltApi;

/// <summary>
/// Native contact listener that collects contact notifications into a fixed-size buffer.
/// </summary>
/// <remarks>
/// Install <see cref="Handle"/> as the physics system's contact listener and read the collected events with <see cref="Drain"/>.
/// </remarks>
public sealed class ContactEventListener : IDisposable, INullable
{
    private nint _listener;

    /// <summary>
    /// Create a listener with a caller-chosen bounded event capacity.
    /// </summary>
    public ContactEventListener(uint capacity, ContactEventMask mask = ContactEventMask.AddedAndRemoved)
    {
        // A zero capacity is rejected up front because nothing could ever be collected.
        ArgumentOutOfRangeException.ThrowIfZero(capacity);
        _listener = Jolt.PInvoke.ContactEventListenerCreate(capacity, (uint)mask);
        // Handle is a view into _listener, valid only until Dispose destroys the native object.
        Handle = Jolt.PInvoke.ContactEventListenerGetBase(_listener);
        Mask = mask;
    }

    /// <summary>
    /// The Jolt <c>ContactListener</c> handle to install in the physics system.
    /// </summary>
    public ContactListener Handle { get; private set; }

    public ContactEventMask Mask { get; }

    /// <summary>
    /// Returns true if the wrapped native listener has been disposed.
    /// </summary>
    public bool IsNull() => _listener == 0;

    public uint Capacity => Jolt.PInvoke.ContactEventListenerGetCapacity(Live());

    public uint Pending => Jolt.PInvoke.ContactEventListenerGetPending(Live());

    public uint Dropped => Jolt.PInvoke.ContactEventListenerGetDropped(Live());

    /// <summary>
    /// Copy pending events into <paramref name="events" />.
    /// </summary>
    /// <param name="remaining">Events still queued after this call when draining multiple batches.</param>
    /// <returns>The number of events copied into <paramref name="events" />.</returns>
    public unsafe uint Drain(Span<ContactEvent> events, out uint remaining)
    {
        nint native = Live();
        // The span is pinned so native code can write up to events.Length entries; an empty span
        // pins a null pointer.
        fixed (ContactEvent* destination = &events.GetPinnableReference())
        {
            fixed (uint* remainingCount = &remaining)
            {
                return Jolt.PInvoke.ContactEventListenerDrain(native, destination, (uint)events.Length, remainingCount);
            }
        }
    }

    public void Clear()
    {
        Jolt.PInvoke.ContactEventListenerClear(Live());
    }

    public void Dispose()
    {
        // Exchange makes sure only one caller destroys the native listener, even across threads.
        nint native = Interlocked.Exchange(ref _listener, 0);
        if (native == 0) return;

        // Handle is cleared first so it is not handed out again after destruction.
        Handle = default;
        Jolt.PInvoke.ContactEventListenerDestroy(native);
    }

    /// <summary>
    /// Yields a default handle once the listener has been disposed.
    /// </summary>
    public static implicit operator ContactListener(ContactEventListener listener) => listener.Handle;

    private nint Live()
    {
        ObjectDisposedException.ThrowIf(_listener == 0, this);
        return _listener;
    }
}
