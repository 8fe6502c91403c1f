namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;

/// <summary>
/// <![CDATA[Callback to calculate the number of solver steps to use for a given island and its constraints. This version returns a constant number of steps, like the default implementation does.]]>
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DummyCalculateSolverSteps, DummyCalculateSolverSteps.Handle>))]
public readonly unsafe struct DummyCalculateSolverSteps : IDisposable, IInteropHandle<DummyCalculateSolverSteps.Handle, DummyCalculateSolverSteps>, INullable
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public static DummyCalculateSolverSteps Create()
    {
        // Always yields the same fixed number of solver steps; the caller owns the instance.
        return Jolt.PInvoke.DummyCalculateSolverSteps_Create();
    }

    /// <summary>
    /// Destroys the instance.
    /// </summary>
    public void Dispose()
    {
        // Destroys directly without a null check, so dispose only once.
        Jolt.PInvoke.DummyCalculateSolverSteps_Destroy(this);
    }

    /// <summary>
    /// The native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks whether the native handle is null.
    /// </summary>
    public bool IsNull()
    {
        // Zero handle marks a wrapper with no native object.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a native pointer.
    /// </summary>
    public static implicit operator DummyCalculateSolverSteps(void* ptr)
    {
        // Wrapping does not take ownership of the pointer.
        return new DummyCalculateSolverSteps { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
