namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

/// <summary>
/// Handle to a native reference-counted PathConstraint; base-class calls reinterpret the handle as
/// Constraint or TwoBodyConstraint.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PathConstraint, PathConstraint.Handle>))]
public readonly struct PathConstraint : IDisposable, IInteropHandle<PathConstraint.Handle, PathConstraint>, INullable
{
    /// <summary>
    /// Both bodies and the settings are passed to the native constructor, which holds the
    /// constraint between body1 and body2.
    /// </summary>
    public static PathConstraint Create(Body body1, Body body2, PathConstraintSettings settings)
        => PInvoke.PathConstraint_Create(body1, body2, settings);
    public ConstraintSubType GetSubType() => ((Constraint)this).GetSubType();
    /// <summary>
    /// Callback from BodyInterface::SetShape to notify listeners that the
    /// shape of a body has changed and constraints may need updating.
    /// Note: no callback will be called for invalid shape as in that case the
    /// constraints will be disabled.
    /// </summary>
    /// <param name="bodyID">ID of the body for which the shape changed</param>
    /// <param name="deltaCOM">Vector to add to old based COM to get new based COM</param>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM) => ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);

    /// <summary>
    /// Solver step hooks, normally run by the physics system in this order: setup, warm start, then
    /// velocity and position solving.
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime) => ((Constraint)this).SetupVelocityConstraint(deltaTime);

    /// <summary>
    /// If you want to warm start constraints, reset the cached impulses to zero. This is called initially before the island is solved. Used when warmStartImpulseRatio was equal to zero in the previous update.
    /// </summary>
    public void ResetWarmStart() => ((Constraint)this).ResetWarmStart();

    /// <summary>
    /// Warm start the impulse for the next iteration.
    /// </summary>
    /// <param name="warmStartImpulseRatio">Ratio of new step to old time step (dt_new / old_dt_old) for scaling impulses to account for a variable time step.</param>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio) => ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);

    /// <summary>
    /// Iteratively update the velocity constraint. Makes sure (iteratively) that the constraint is not violated.
    /// </summary>
    /// <returns>True if the velocity of one or more bodies has changed.</returns>
    public bool SolveVelocityConstraint(float deltaTime) => ((Constraint)this).SolveVelocityConstraint(deltaTime);

    /// <summary>
    /// Update the position constraint. Makes sure (iteratively) that the constraint is not violated.
    /// </summary>
    /// <returns>True if the position error requirements have been satisfied.</returns>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte) => ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);

    /// <summary>
    /// Debug drawing of constraints
    /// </summary>
    public void DrawConstraint(DebugRenderer renderer) => ((Constraint)this).DrawConstraint(renderer);

    /// <summary>
    /// Check if the constraint is active (should be part of the simulation extracted from island detection results). I.e. returns true if either of the bodies is dynamic and active.
    /// </summary>
    public bool IsActive() => ((Constraint)this).IsActive();
    /// <summary>
    /// Builds a settings object describing this constraint's current state.
    /// </summary>
    public ConstraintSettings GetConstraintSettings() => ((Constraint)this).GetConstraintSettings();
    /// <summary>
    /// Matrices from constraint space to each body's local space.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix() => ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    public float4x4 GetConstraintToBody2Matrix() => ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();

    /// <summary>
    /// Set the current path position.
    /// </summary>
    public void SetPath(PathConstraintPath path, float pathFraction)
        => PInvoke.PathConstraint_SetPath(this, path, pathFraction);

    /// <summary>
    /// Get the current path.
    /// </summary>
    public PathConstraintPath GetPath()
        => PInvoke.PathConstraint_GetPath(this);

    /// <summary>
    /// Get the current value of the path position (0 = first point on the path, 1 = last point on the path).
    /// </summary>
    public float GetPathFraction()
        => PInvoke.PathConstraint_GetPathFraction(this);

    /// <summary>
    /// Update the maximum force that the friction motor can apply in the direction of the path (N)
    /// If you specify 0 then the friction motor is turned off.
    /// </summary>
    public void SetMaxFrictionForce(float frictionForce)
        => PInvoke.PathConstraint_SetMaxFrictionForce(this, frictionForce);

    /// <summary>
    /// Get the maximum force value of the friction motor motor (N).
    /// </summary>
    public float GetMaxFrictionForce()
        => PInvoke.PathConstraint_GetMaxFrictionForce(this);

    /// <summary>
    /// Access to the motor settings in order to tweak them
    /// </summary>
    public MotorSettings GetPositionMotorSettings()
        => PInvoke.PathConstraint_GetPositionMotorSettings(this);

    /// <summary>
    /// Update the state of the position motor
    /// </summary>
    public void SetPositionMotorState(MotorState state)
        => PInvoke.PathConstraint_SetPositionMotorState(this, state);

    /// <summary>
    /// Get current motor state for the position motor.
    /// </summary>
    public MotorState GetPositionMotorState()
        => PInvoke.PathConstraint_GetPositionMotorState(this);

    /// <summary>
    /// Set the target velocity to drive towards (unit: m / s)
    /// </summary>
    public void SetTargetVelocity(float velocity)
        => PInvoke.PathConstraint_SetTargetVelocity(this, velocity);

    /// <summary>
    /// Get the target velocity.
    /// </summary>
    public float GetTargetVelocity()
        => PInvoke.PathConstraint_GetTargetVelocity(this);

    /// <summary>
    /// Update the target path fraction (between 0 and path max fraction).
    /// </summary>
    public void SetTargetPathFraction(float fraction)
        => PInvoke.PathConstraint_SetTargetPathFraction(this, fraction);

    /// <summary>
    /// Get the target normalized position along the path in [0, path max fraction] that the motor will drive towards.
    /// </summary>
    public float GetTargetPathFraction()
        => PInvoke.PathConstraint_GetTargetPathFraction(this);

    // Getters for constraint impulses calculated during last time step
    public float2 GetTotalLambdaPosition()
        => PInvoke.PathConstraint_GetTotalLambdaPosition(this);
    /// <summary>
    /// Impulse totals from the last step; they stay at their earlier values until another step is
    /// solved.
    /// </summary>
    public float GetTotalLambdaPositionLimits()
        => PInvoke.PathConstraint_GetTotalLambdaPositionLimits(this);
    public float GetTotalLambdaMotor()
        => PInvoke.PathConstraint_GetTotalLambdaMotor(this);
    public float2 GetTotalLambdaRotationHinge()
        => PInvoke.PathConstraint_GetTotalLambdaRotationHinge(this);
    public float3 GetTotalLambdaRotation()
        => PInvoke.PathConstraint_GetTotalLambdaRotation(this);
    /// <summary>
    /// Reference counting is delegated to the native Constraint base.
    /// </summary>
    public void AddRef() => ((Constraint)this).AddRef();
    public void Release() => ((Constraint)this).Release();
    public uint GetRefCount() => ((Constraint)this).GetRefCount();

    /// <summary>
    /// PathConstraint inherits from TwoBodyConstraint.
    /// </summary>
    public static implicit operator TwoBodyConstraint(PathConstraint value)
        => Unsafe.BitCast<PathConstraint, TwoBodyConstraint>(value);

    /// <summary>
    /// PathConstraint inherits from Constraint.
    /// </summary>
    public static implicit operator Constraint(PathConstraint value)
        => Unsafe.BitCast<PathConstraint, Constraint>(value);
    /// <summary>
    /// Releases one reference; the native constraint stays alive while the physics system or other
    /// holders still reference it.
    /// </summary>
    public void Dispose()
    {
        // A null handle holds no reference, so Release is skipped.
        if (IsNull())
        {
            return;
        }
        Release();
    }
    public Body GetBody1() => ((TwoBodyConstraint)this).GetBody1();
    public Body GetBody2() => ((TwoBodyConstraint)this).GetBody2();
    public ConstraintType GetConstraintType() => ((Constraint)this).GetConstraintType();
    public uint GetConstraintPriority() => ((Constraint)this).GetConstraintPriority();
    public void SetConstraintPriority(uint priority) => ((Constraint)this).SetConstraintPriority(priority);
    /// <summary>
    /// Overrides the per-constraint solver iteration count for velocity steps.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint n) => ((Constraint)this).SetNumVelocityStepsOverride(n);
    public uint GetNumVelocityStepsOverride() => ((Constraint)this).GetNumVelocityStepsOverride();
    public void SetNumPositionStepsOverride(uint n) => ((Constraint)this).SetNumPositionStepsOverride(n);
    public uint GetNumPositionStepsOverride() => ((Constraint)this).GetNumPositionStepsOverride();
    /// <summary>
    /// A disabled constraint stays in place but does not act on its bodies.
    /// </summary>
    public void SetEnabled(bool enabled) => ((Constraint)this).SetEnabled(enabled);
    public bool GetEnabled() => ((Constraint)this).GetEnabled();
    public ulong GetUserData() => ((Constraint)this).GetUserData();
    public void SetUserData(ulong userData) => ((Constraint)this).SetUserData(userData);
    /// <summary>
    /// Island building hooks used by the physics system when grouping connected bodies.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager) => ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    public uint BuildIslandSplits(LargeIslandSplitter splitter) => ((Constraint)this).BuildIslandSplits(splitter);
    public void DrawConstraintLimits(DebugRenderer renderer) => ((Constraint)this).DrawConstraintLimits(renderer);
    public void DrawConstraintReferenceFrame(DebugRenderer renderer) => ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    public float GetDrawConstraintSize() => ((Constraint)this).GetDrawConstraintSize();
    public void SetDrawConstraintSize(float size) => ((Constraint)this).SetDrawConstraintSize(size);
    public required Handle Pointer { get; init; }
    public unsafe bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw pointer without adding a reference.
    /// </summary>
    public static unsafe implicit operator PathConstraint(void* ptr) => new() { Pointer = new((nint)ptr) };

    public record struct Handle(nint Value);
}
