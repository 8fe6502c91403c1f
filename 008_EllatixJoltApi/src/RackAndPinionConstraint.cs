namespace Ellatix.JoltApi;

[InteropHandle]
public readonly partial struct RackAndPinionConstraint : TwoBodyConstraint.IApi<RackAndPinionConstraint>
{
    /// <summary>
    /// Wraps a native constraint that ties a hinge rotation on one body to a slider translation on
    /// the other, at the ratio set in the settings.
    /// </summary>
    public static RackAndPinionConstraint Create
        (Body body1, Body body2, RackAndPinionConstraintSettings settings) =>
        PInvoke.RackAndPinionConstraint_Create(body1, body2, settings);

    public void SetConstraints(Constraint pinion, Constraint rack)
        => PInvoke.RackAndPinionConstraint_SetConstraints(this, pinion, rack);

    /// <summary>
    /// Summed impulse applied by the solver, read straight from the native side.
    /// </summary>
    public float GetTotalLambda()
        => PInvoke.RackAndPinionConstraint_GetTotalLambda(this);
}
