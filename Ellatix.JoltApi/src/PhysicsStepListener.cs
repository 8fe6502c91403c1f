using Ellatix.Interop;
using Ellatix.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Interface that can execute a callback every collision step.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PhysicsStepListener, PhysicsStepListener.Handle>))]
public readonly partial struct PhysicsStepListener : IInteropHandle<PhysicsStepListener.Handle, PhysicsStepListener>, INullable
{
    /// <summary>
    /// Runs the callback for a collision step
    /// </summary>
    public void OnStep(PhysicsStepListenerContext context)
    {
        // The context is passed by handle; its fields are read natively during this call, so it
        // must not be disposed before the call returns.
        Jolt.PInvoke.PhysicsStepListener_OnStep(this, (context));
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator PhysicsStepListener(void* ptr) => new PhysicsStepListener { Pointer = new Handle((nint)ptr) };
}
