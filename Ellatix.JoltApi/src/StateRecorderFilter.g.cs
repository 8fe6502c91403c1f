using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

#nullable enable

/// <summary>
/// The StateRecorderFilter class allows fine granular control of what state to record
/// and also allows per body validation.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StateRecorderFilter, StateRecorderFilter.Handle>))]
public readonly struct StateRecorderFilter : IDisposable, IInteropHandle<StateRecorderFilter.Handle, StateRecorderFilter>, INullable
{
    public static StateRecorderFilter Create()
    {
        return Jolt.PInvoke.StateRecorderFilter_Create();
    }

    /// <summary>
    /// Called before saving the state of a body.
    /// </summary>
    public bool ShouldSaveBody(Body body)
    {
        return (bool)Jolt.PInvoke.StateRecorderFilter_ShouldSaveBody(this, body);
    }

    /// <summary>
    /// Called before saving the state of a constraint.
    /// </summary>
    public bool ShouldSaveConstraint(Constraint constraint)
    {
        return (bool)Jolt.PInvoke.StateRecorderFilter_ShouldSaveConstraint(this, constraint);
    }

    /// <summary>
    /// Called before saving the state of a contact constraint.
    /// body1 and body2 describe the body pairs that this contact affects.
    /// </summary>
    public bool ShouldSaveContact(uint body1, uint body2)
    {
        return (bool)Jolt.PInvoke.StateRecorderFilter_ShouldSaveContact(this, body1, body2);
    }

    /// <summary>
    /// Called before restoring the state of a contact constraint.
    /// body1 and body2 describe the body pairs that this contact affects.
    /// </summary>
    public bool ShouldRestoreContact(uint body1, uint body2)
    {
        return (bool)Jolt.PInvoke.StateRecorderFilter_ShouldRestoreContact(this, body1, body2);
    }

    public void Dispose()
    {
        Jolt.PInvoke.StateRecorderFilter_Destroy(this);
    }

    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
    }

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator StateRecorderFilter(void* ptr) => new StateRecorderFilter() { Pointer = new StateRecorderFilter.Handle((nint) ptr) };
}
