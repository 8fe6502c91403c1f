/*
 * Wraps a native rack-and-pinion constraint in a value-type handle. Each instance method except
 * IsNull passes this handle and its arguments to a matching PInvoke entry point, so every copy of
 * the struct refers to the same native object.
 */
namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RackAndPinionConstraint, RackAndPinionConstraint.Handle>))]
public readonly partial struct RackAndPinionConstraint : TwoBodyConstraint.IApi<RackAndPinionConstraint>, IInteropHandle<RackAndPinionConstraint.Handle, RackAndPinionConstraint>, INullable
{
    public static RackAndPinionConstraint Create
        (Body body1, Body body2, RackAndPinionConstraintSettings settings) =>
        PInvoke.RackAndPinionConstraint_Create(body1, body2, settings);

    /// <summary>
    /// Arguments go to native code in pinion-then-rack order. Swapping them still compiles, but
    /// each constraint then lands in the other slot.
    /// </summary>
    public void SetConstraints(Constraint pinion, Constraint rack)
        => PInvoke.RackAndPinionConstraint_SetConstraints(this, pinion, rack);

    public float GetTotalLambda()
        => PInvoke.RackAndPinionConstraint_GetTotalLambda(this);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// A handle value of zero counts as null. The other methods forward the handle without testing
    /// this.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator RackAndPinionConstraint(void* ptr) => new RackAndPinionConstraint { Pointer = new Handle((nint)ptr) };
}
