using Ellatix.Interop;
using Ellatix.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Class that is passes on information about the current step.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PhysicsStepListenerContext, PhysicsStepListenerContext.Handle>))]
public readonly unsafe partial struct PhysicsStepListenerContext : IDisposable, IInteropHandle<PhysicsStepListenerContext.Handle, PhysicsStepListenerContext>, INullable
{
    /// <summary>
    /// Static function to create this object.
    /// </summary>
    public static PhysicsStepListenerContext Create()
    {
        // The returned handle owns native memory and is freed only by Dispose; a copy of this
        // struct shares the same handle, so dispose exactly once.
        return Jolt.PInvoke.PhysicsStepListenerContext_Create();
    }

    /// <summary>
    /// Delta time of this step
    /// </summary>
    public float GetDeltaTime()
    {
        return Jolt.PInvoke.PhysicsStepListenerContext_GetDeltaTime(this);
    }
    public void SetDeltaTime(float value)
    {
        // This only writes the field on the native object; it does not change how far the
        // simulation advances.
        Jolt.PInvoke.PhysicsStepListenerContext_SetDeltaTime(this, (value));
    }

    /// <summary>
    /// True if this is the first sub step of the simulation
    /// </summary>
    public bool GetIsFirstStep()
    {
        return (bool)Jolt.PInvoke.PhysicsStepListenerContext_GetIsFirstStep(this);
    }
    public void SetIsFirstStep(bool value)
    {
        // The bool is narrowed to a one-byte Bool8 to match the native field layout.
        Jolt.PInvoke.PhysicsStepListenerContext_SetIsFirstStep(this, (Bool8)(value));
    }

    /// <summary>
    /// True if this is the last sub step of the simulation
    /// </summary>
    public bool GetIsLastStep()
    {
        return (bool)Jolt.PInvoke.PhysicsStepListenerContext_GetIsLastStep(this);
    }
    public void SetIsLastStep(bool value)
    {
        Jolt.PInvoke.PhysicsStepListenerContext_SetIsLastStep(this, (Bool8)(value));
    }

    /// <summary>
    /// Physics system on which this update happens
    /// </summary>
    public PhysicsSystem GetPhysicsSystem()
    {
        return Jolt.PInvoke.PhysicsStepListenerContext_GetPhysicsSystem(this);
    }
    public void SetPhysicsSystem(PhysicsSystem value)
    {
        Jolt.PInvoke.PhysicsStepListenerContext_SetPhysicsSystem(this, (value));
    }

    /// <summary>
    /// Function to destroy this object.
    /// </summary>
    public void Dispose()
    {
        // Destroys the native object; any copy of this struct still holds the now-dangling handle.
        Jolt.PInvoke.PhysicsStepListenerContext_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator PhysicsStepListenerContext(void* ptr) => new PhysicsStepListenerContext { Pointer = new Handle((nint)ptr) };
}
