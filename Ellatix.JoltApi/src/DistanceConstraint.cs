namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;
using Ellatix.Numerics;

/// <summary>
/// A constraint that tries to keep the distance between two points on two bodies constant.
/// </summary>
/// <remarks>
/// Note that this constraint can be very unstable when the distance becomes close to zero, in this case the contact constraints should be used as the contact normal doesn't become singular when the distance becomes zero.
/// It generates 3 position constraints, however the axis along the constraint is singular when the distance is zero. If you know that the distance is never going to be zero, you could use the 2 other degrees of freedom to implement:<br/>
/// - A point to plane constraint.<br/>
/// - A fixed constraint that prevents the bodies from rotating relative to each other.
/// </remarks>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DistanceConstraint, DistanceConstraint.Handle>))]
public readonly struct DistanceConstraint : IDisposable, IInteropHandle<DistanceConstraint.Handle, DistanceConstraint>, INullable
{
    /// <summary>
    /// <![CDATA[Constructs the constraint, normally you don't do this manually but create it through DistanceConstraintSettings::Create. Body ID's can be in any order.]]>
    /// </summary>
    public static DistanceConstraint Create(Body body1, Body body2, DistanceConstraintSettings settings)
    {
        // The returned constraint is reference counted natively; Dispose releases one reference
        // rather than destroying it outright.
        return Jolt.PInvoke.DistanceConstraint_Create(body1, body2, settings);
    }

    /// <summary>
    /// Get the sub type of the constraint.
    /// </summary>
    public ConstraintSubType GetSubType()
    {
        // All inherited members go through a bit-cast to the base wrapper, so they act on the same
        // native constraint.
        return ((Constraint)this).GetSubType();
    }

    /// <summary>
    /// Let the constraint know that the shape of a body has changed and the cached center of mass should be recalculated.
    /// </summary>
    /// <remarks>
    /// This can be supplied with a 'deltaCOM' to shift the constraints by a fixed delta rather than recalculating the center of mass. Recalculating the center of mass can take quite some time so it pays off to pass in a delta here.
    /// </remarks>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    /// <summary>
    /// <![CDATA[Sets up the velocity constraint for the given time step.]]>
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime)
    {
        ((Constraint)this).SetupVelocityConstraint(deltaTime);
    }

    /// <summary>
    /// <![CDATA[If effective mass has been reset because constraint needs to wake up after being put to sleep with warm starting data being scrapped (see ConstraintPart: :Deactivate).]]>
    /// <![CDATA[In this case the previous frame's impulses cannot be reapplied, but in the next frame we can reuse the newly calculated lagrange multipliers as the initial guess. This function implements this logic and should be called after SetupVelocityConstraint().]]>
    /// </summary>
    public void ResetWarmStart()
    {
        ((Constraint)this).ResetWarmStart();
    }

    /// <summary>
    /// <![CDATA[Warm starting: Apply previous frame impulse (either from PreviousFrame version or saved by the graph coloring algorithm previous iteration) (see: GetTotalLambdaPosition/GetTotalLambdaRotation).]]>
    /// </summary>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    /// <summary>
    /// <![CDATA[Solve velocity constraint (can be called multiple times to increase accuracy of the simulation). Returns true if anything changed (improved convergence).]]>
    /// </summary>
    public bool SolveVelocityConstraint(float deltaTime)
    {
        // Can be called several times per step; a false result means this pass changed nothing.
        return ((Constraint)this).SolveVelocityConstraint(deltaTime);
    }

    /// <summary>
    /// <![CDATA[Solve position part of the constraints (called only when SolvePositions is true). Returns true if the position error is smaller than inBaumgarte * LinearSlop.]]>
    /// </summary>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        // Returns true once the position error is within the baumgarte times linear slop
        // tolerance.
        return ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    /// <summary>
    /// <![CDATA[Draw interface. Not really meant to be used for running a game, but can be used to visualize the constraint in the test suite.]]>
    /// </summary>
    public void DrawConstraint(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraint(renderer);
    }

    /// <summary>
    /// <![CDATA[Gets the settings of this constraint.]]>
    /// </summary>
    public ConstraintSettings GetConstraintSettings()
    {
        // The settings object is reference counted on its own; holding it does not keep the
        // constraint alive.
        return ((Constraint)this).GetConstraintSettings();
    }

    /// <summary>
    /// Calculates the transform that transforms from constraint space to body 1 space.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix()
    {
        // Both matrix getters compute a fresh float4x4 each call, so repeated calls in a loop cost
        // a native round trip each time.
        return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    }

    /// <summary>
    /// Calculates the transform that transforms from constraint space to body 2 space.
    /// </summary>
    public float4x4 GetConstraintToBody2Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
    }

    /// <summary>
    /// Set allowed distance range between min and max distance.
    /// </summary>
    public void SetDistance(float minDistance, float maxDistance)
    {
        // Both limits are set together so a min above the current max is never applied as an
        // intermediate state.
        Jolt.PInvoke.DistanceConstraint_SetDistance(this, minDistance, maxDistance);
    }

    /// <summary>
    /// Minimal distance along constraint axis.
    /// </summary>
    public float GetMinDistance()
    {
        // Reads the current native limit, which reflects the last SetDistance call.
        return Jolt.PInvoke.DistanceConstraint_GetMinDistance(this);
    }

    /// <summary>
    /// Maximal distance along constraint axis.
    /// </summary>
    public float GetMaxDistance()
    {
        return Jolt.PInvoke.DistanceConstraint_GetMaxDistance(this);
    }

    /// <summary>
    /// Get limits spring settings.
    /// </summary>
    public SpringSettings GetLimitsSpringSettings()
    {
        // Returns a copy of the spring settings; changing it has no effect until passed back to
        // SetLimitsSpringSettings.
        return Jolt.PInvoke.DistanceConstraint_GetLimitsSpringSettings(this);
    }

    /// <summary>
    /// Update the limits spring settings.
    /// </summary>
    public void SetLimitsSpringSettings(SpringSettings limitsSpringSettings)
    {
        Jolt.PInvoke.DistanceConstraint_SetLimitsSpringSettings(this, limitsSpringSettings);
    }

    /// <summary>
    /// Value of the distance limit impulse (only valid after ConstraintManager: :SolveVelocityConstraints was called).
    /// </summary>
    public float GetTotalLambdaPosition()
    {
        // Only meaningful after the velocity constraints were solved for the current step.
        return Jolt.PInvoke.DistanceConstraint_GetTotalLambdaPosition(this);
    }

    /// <summary>
    /// <![CDATA[Increment / decrement the reference count.]]>
    /// </summary>
    public void AddRef()
    {
        ((Constraint)this).AddRef();
    }

    /// <summary>
    /// <![CDATA[Decrement the reference count and destroy the object when it is unreferenced.]]>
    /// </summary>
    public void Release()
    {
        ((Constraint)this).Release();
    }

    /// <summary>
    /// <![CDATA[Get the current reference count (used for debugging purposes).]]>
    /// </summary>
    public uint GetRefCount()
    {
        // For debugging only; the count can change from other owners between reads.
        return ((Constraint)this).GetRefCount();
    }

    /// <summary>
    /// Returns the base class.
    /// </summary>
    public static implicit operator TwoBodyConstraint(DistanceConstraint value)
    {
        // The cast relies on the wrapper holding only the handle, so the base view addresses the
        // same native object.
        return Unsafe.BitCast<DistanceConstraint, TwoBodyConstraint>(value);
    }

    /// <summary>
    /// Returns the base class.
    /// </summary>
    public static implicit operator Constraint(DistanceConstraint value)
    {
        // Same layout rule as the TwoBodyConstraint cast above.
        return Unsafe.BitCast<DistanceConstraint, Constraint>(value);
    }

    /// <summary>
    /// Dispose.
    /// </summary>
    public void Dispose()
    {
        // A zero handle has no native object to release, so disposing a default struct is a no-op.
        if (IsNull())
        {
            return;
        }

        // Dispose drops one reference; the native constraint survives while other references
        // exist, and calling Dispose twice drops two.
        Release();
    }

    /// <summary>
    /// Get the bodies linked by this constraint.
    /// </summary>
    public Body GetBody1()
    {
        // Body1 and Body2 follow the order given at creation, which may be either way round.
        return ((TwoBodyConstraint)this).GetBody1();
    }

    /// <summary>
    /// Get the bodies linked by this constraint.
    /// </summary>
    public Body GetBody2()
    {
        return ((TwoBodyConstraint)this).GetBody2();
    }

    /// <summary>
    /// <![CDATA[Get the type of the constraint.]]>
    /// </summary>
    public ConstraintType GetConstraintType()
    {
        return ((Constraint)this).GetConstraintType();
    }

    /// <summary>
    /// <![CDATA[Get / set constraint priority for solving order (lower values solve first).]]>
    /// </summary>
    public uint GetConstraintPriority()
    {
        // Lower priority values are solved first.
        return ((Constraint)this).GetConstraintPriority();
    }

    /// <summary>
    /// <![CDATA[Get / set constraint priority for solving order (lower values solve first).]]>
    /// </summary>
    public void SetConstraintPriority(uint priority)
    {
        ((Constraint)this).SetConstraintPriority(priority);
    }

    /// <summary>
    /// Velocity steps override (0 = use default), allows this constraint to increase the velocity steps precision of the solver, can be used to make e.g. hinges stiffer.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint n)
    {
        ((Constraint)this).SetNumVelocityStepsOverride(n);
    }

    /// <summary>
    /// Velocity steps override (0 = use default), allows this constraint to increase the velocity steps precision of the solver, can be used to make e.g. hinges stiffer.
    /// </summary>
    public uint GetNumVelocityStepsOverride()
    {
        // Zero means the solver default is used.
        return ((Constraint)this).GetNumVelocityStepsOverride();
    }

    /// <summary>
    /// Position steps override (0 = use default), allows this constraint to increase the position steps precision of the solver, can be used to make e.g. hinges stiffer.
    /// </summary>
    public void SetNumPositionStepsOverride(uint n)
    {
        ((Constraint)this).SetNumPositionStepsOverride(n);
    }

    /// <summary>
    /// Position steps override (0 = use default), allows this constraint to increase the position steps precision of the solver, can be used to make e.g. hinges stiffer.
    /// </summary>
    public uint GetNumPositionStepsOverride()
    {
        // Zero means the solver default is used.
        return ((Constraint)this).GetNumPositionStepsOverride();
    }

    /// <summary>
    /// <![CDATA[Enable / disable this constraint.]]>
    /// </summary>
    public void SetEnabled(bool enabled)
    {
        ((Constraint)this).SetEnabled(enabled);
    }

    /// <summary>
    /// <![CDATA[Enable / disable this constraint.]]>
    /// </summary>
    public bool GetEnabled()
    {
        return ((Constraint)this).GetEnabled();
    }

    /// <summary>
    /// User data associated with this constraint.
    /// </summary>
    public ulong GetUserData()
    {
        return ((Constraint)this).GetUserData();
    }

    /// <summary>
    /// User data associated with this constraint.
    /// </summary>
    public void SetUserData(ulong userData)
    {
        ((Constraint)this).SetUserData(userData);
    }

    /// <summary>
    /// Check if this constraint is active.
    /// </summary>
    public bool IsActive()
    {
        // Active state is decided natively and differs from the enabled flag.
        return ((Constraint)this).IsActive();
    }

    /// <summary>
    /// Build the island splitting connection graph for this constraint.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    /// <summary>
    /// Build the island splitting connection graph for this constraint for large islands.
    /// </summary>
    public uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        // The returned value is a split index chosen by the splitter.
        return ((Constraint)this).BuildIslandSplits(splitter);
    }

    /// <summary>
    /// Draw interface for limits.
    /// </summary>
    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintLimits(renderer);
    }

    /// <summary>
    /// Draw interface for reference frame.
    /// </summary>
    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    }

    /// <summary>
    /// Override for the draw constraint size (1 = draw at inConstraintSize, 0 = don't draw).
    /// </summary>
    public float GetDrawConstraintSize()
    {
        // One draws at the configured constraint size, zero hides it.
        return ((Constraint)this).GetDrawConstraintSize();
    }

    /// <summary>
    /// Override for the draw constraint size (1 = draw at inConstraintSize, 0 = don't draw).
    /// </summary>
    public void SetDrawConstraintSize(float size)
    {
        ((Constraint)this).SetDrawConstraintSize(size);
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
    public static unsafe implicit operator DistanceConstraint(void* ptr)
    {
        // Wrapping a pointer does not add a reference; call AddRef if this wrapper will be
        // disposed separately.
        return new DistanceConstraint { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
