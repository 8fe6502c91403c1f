using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Collections.Generic;

using Ellatix.Numerics;
using Ellatix.Interop;
using Ellatix.Strings;
using Ellatix.Pointers;

// Jolt is written in C++, and this API is the result of a rough translation.
// Because of that, peculiar code design is to be expected :)
// This also means that some things might not be useful, or are used for debugging.

namespace Ellatix.JoltApi;

/// <summary>
/// Value-type wrapper around a native constraint pointer; copies share one native object, so
/// reference counting goes through AddRef/Release rather than copy lifetime.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Constraint, Constraint.Handle>))]
public readonly struct Constraint : IDisposable, IInteropHandle<Constraint.Handle, Constraint>, INullable
{
    /// <summary>
    ///     Get the type of the constraint.
    /// </summary>
    public ConstraintType GetConstraintType()
    {
        // Every member forwards this handle to native code unchecked; calling on a null handle is
        // not guarded here, so callers should test IsNull first.
        return Jolt.PInvoke.Constraint_GetConstraintType(this);
    }

    /// <summary>
    ///     Get the sub type of the constraint.
    /// </summary>
    public ConstraintSubType GetSubType()
    {
        return Jolt.PInvoke.Constraint_GetSubType(this);
    }

    /// <summary>
    ///     Constraint priority (how fast they resolve in the solver, lower number means faster).
    /// </summary>
    public uint GetConstraintPriority()
    {
        return Jolt.PInvoke.Constraint_GetConstraintPriority(this);
    }

    /// <inheritdoc cref="GetConstraintPriority"/>
    public void SetConstraintPriority(uint priority)
    {
        Jolt.PInvoke.Constraint_SetConstraintPriority(this, priority);
    }

    /// <summary>
    ///     Override for the number of solver velocity iterations to run, 0 means use the default in PhysicsSettings.mNumVelocitySteps. The number of iterations to use is the max for all constraints in the island.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint n)
    {
        Jolt.PInvoke.Constraint_SetNumVelocityStepsOverride(this, n);
    }

    /// <inheritdoc cref="SetNumVelocityStepsOverride"/>
    public uint GetNumVelocityStepsOverride()
    {
        return Jolt.PInvoke.Constraint_GetNumVelocityStepsOverride(this);
    }

    /// <summary>
    ///     Override for the number of solver position iterations to run, 0 means use the default in PhysicsSettings.mNumPositionSteps. The number of iterations to use is the max for all constraints in the island.
    /// </summary>
    public void SetNumPositionStepsOverride(uint n)
    {
        Jolt.PInvoke.Constraint_SetNumPositionStepsOverride(this, n);
    }

    /// <inheritdoc cref="SetNumPositionStepsOverride"/>
    public uint GetNumPositionStepsOverride()
    {
        return Jolt.PInvoke.Constraint_GetNumPositionStepsOverride(this);
    }

    /// <summary>
    ///     This constraint can be temporarily disabled by setting this property to false.
    ///     Do not add/remove constraints from a body while the physics system is running as this will internally change the list of constraints that a body points to and will cause a race condition.
    /// </summary>
    public void SetEnabled(bool enabled)
    {
        Jolt.PInvoke.Constraint_SetEnabled(this, enabled);
    }

    /// <inheritdoc cref="SetEnabled"/>
    public bool GetEnabled()
    {
        return Jolt.PInvoke.Constraint_GetEnabled(this);
    }

    /// <inheritdoc />
    public ulong GetUserData()
    {
        return Jolt.PInvoke.Constraint_GetUserData(this);
    }

    /// <inheritdoc />
    public void SetUserData(ulong userData)
    {
        Jolt.PInvoke.Constraint_SetUserData(this, userData);
    }

    /// <summary>
    ///     Notifies the body that the shape of a body has changed and its center of mass has moved.
    ///     @param inNewCenterOfMassPosition Location of the new center of mass, expressed in the frame of reference of the body (     the frame of reference goes through the center of the shape as defined when the shape was created on the body, e.g. CalculateCenterOfMassPosition has NOT been applied).
    /// </summary>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        Jolt.PInvoke.Constraint_NotifyShapeChanged(this, bodyID, deltaCOM);
    }

    /// <summary>
    ///     Called by the physics system when it is safe to reset the warm start of a constraint.
    ///     When a constraint is reused in another simulation it would apply a warm start impulse using impulses that were calculated in the previous simulation.
    ///     This function should reset those impulses (e.g. do nothing) so that the next time SetupVelocityConstraint is called the simulation uses no impulse.
    ///     Note that this function is called when a bunch of constraints are still sleeping. Some of the impulses may not be reset until the next time the body is woken up. You could solve this by maintaining a list of constraints, activating the bodies involved and registering additional work for the `'AfterSpecificBroadphase`' callback.
    /// </summary>
    public void ResetWarmStart()
    {
        Jolt.PInvoke.Constraint_ResetWarmStart(this);
    }

    /// <summary>
    /// True when the native constraint currently takes part in solving; the rule for that lives on
    /// the native side.
    /// </summary>
    public bool IsActive()
    {
        return Jolt.PInvoke.Constraint_IsActive(this);
    }

    /// <summary>
    ///     Called before the solver starts iterating.
    ///     Cache anything that won't change during the solver iterations.
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime)
    {
        Jolt.PInvoke.Constraint_SetupVelocityConstraint(this, deltaTime);
    }

    /// <summary>
    ///     Warm starts the velocity constraint with a fraction of the previously applied impulses.
    /// </summary>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        Jolt.PInvoke.Constraint_WarmStartVelocityConstraint(this, warmStartImpulseRatio);
    }

    /// <summary>
    ///     Solver interface. Solve velocity constraint.
    ///     @param inDeltaTime Delta time in seconds for this step.
    ///     @return True if an impulse was applied.
    /// </summary>
    public bool SolveVelocityConstraint(float deltaTime)
    {
        return Jolt.PInvoke.Constraint_SolveVelocityConstraint(this, deltaTime);
    }

    /// <summary>
    ///     Solve position constraint.
    ///     @param inDeltaTime Delta time in seconds for this step.
    ///     @param inBaumgarte Baumgarte constant to prevent error accumulation. Only used for position constraints, e.g. Hinge limits.
    ///     @return True if the position error is smaller than the constraint's allowed tolerance.
    /// </summary>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        return Jolt.PInvoke.Constraint_SolvePositionConstraint(this, deltaTime, baumgarte);
    }

    /// <summary>
    ///     Notify any islands that are linked to this constraint to the IslandBuilder, they will then be forced to run physics together.
    ///     @param inConstraintIndex is the index of the constraint in the list of active constraints evaluated this step, mConstraintIdx will be set to this value after GetActiveConstraints is called next step.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        Jolt.PInvoke.Constraint_BuildIslands(this, constraintIndex, builder, bodyManager);
    }

    /// <summary>
    ///     Iterate the constraint, should be called prior to adding this constraint to the LargeIslandSplitter.
    /// </summary>
    public uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        return Jolt.PInvoke.Constraint_BuildIslandSplits(this, splitter);
    }

    /// <summary>
    ///     Draw interface.
    ///     @param inRenderer Renderer
    /// </summary>
    public void DrawConstraint(DebugRenderer renderer)
    {
        Jolt.PInvoke.Constraint_DrawConstraint(this, renderer);
    }

    /// <summary>
    ///     Draws the constraint limits (if the constraint has any).
    ///     @param inRenderer Renderer
    /// </summary>
    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        Jolt.PInvoke.Constraint_DrawConstraintLimits(this, renderer);
    }

    /// <summary>
    ///     Draws the constraint reference frame (if the constraint has one).
    ///     @param inRenderer Renderer
    /// </summary>
    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        Jolt.PInvoke.Constraint_DrawConstraintReferenceFrame(this, renderer);
    }

    /// <summary>
    /// Size used when drawing this constraint with a debug renderer; it affects drawing only, not
    /// the simulation.
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return Jolt.PInvoke.Constraint_GetDrawConstraintSize(this);
    }

    /// <inheritdoc cref="GetDrawConstraintSize"/>
    public void SetDrawConstraintSize(float size)
    {
        Jolt.PInvoke.Constraint_SetDrawConstraintSize(this, size);
    }

    /// <summary>
    ///     Get the constraint settings for restoring a constraint after deserializing at runtime.
    /// </summary>
    public ConstraintSettings GetConstraintSettings()
    {
        return Jolt.PInvoke.Constraint_GetConstraintSettings(this);
    }

    /// <summary>
    /// The As* casts hand back a wrapper of the requested kind from native code; check GetSubType
    /// first, because the result for a mismatched kind is decided natively.
    /// </summary>
    public TwoBodyConstraint AsTwoBodyConstraint()
    {
        return Jolt.PInvoke.Constraint_AsTwoBodyConstraint(this);
    }

    public FixedConstraint AsFixedConstraint()
    {
        return Jolt.PInvoke.Constraint_AsFixedConstraint(this);
    }

    public PointConstraint AsPointConstraint()
    {
        return Jolt.PInvoke.Constraint_AsPointConstraint(this);
    }

    public HingeConstraint AsHingeConstraint()
    {
        return Jolt.PInvoke.Constraint_AsHingeConstraint(this);
    }

    public SliderConstraint AsSliderConstraint()
    {
        return Jolt.PInvoke.Constraint_AsSliderConstraint(this);
    }

    public DistanceConstraint AsDistanceConstraint()
    {
        return Jolt.PInvoke.Constraint_AsDistanceConstraint(this);
    }

    public ConeConstraint AsConeConstraint()
    {
        return Jolt.PInvoke.Constraint_AsConeConstraint(this);
    }

    public SwingTwistConstraint AsSwingTwistConstraint()
    {
        return Jolt.PInvoke.Constraint_AsSwingTwistConstraint(this);
    }

    public SixDOFConstraint AsSixDOFConstraint()
    {
        return Jolt.PInvoke.Constraint_AsSixDOFConstraint(this);
    }

    public PathConstraint AsPathConstraint()
    {
        return Jolt.PInvoke.Constraint_AsPathConstraint(this);
    }

    public VehicleConstraint AsVehicleConstraint()
    {
        return Jolt.PInvoke.Constraint_AsVehicleConstraint(this);
    }

    public RackAndPinionConstraint AsRackAndPinionConstraint()
    {
        return Jolt.PInvoke.Constraint_AsRackAndPinionConstraint(this);
    }

    public GearConstraint AsGearConstraint()
    {
        return Jolt.PInvoke.Constraint_AsGearConstraint(this);
    }

    public PulleyConstraint AsPulleyConstraint()
    {
        return Jolt.PInvoke.Constraint_AsPulleyConstraint(this);
    }

    /// <summary>
    /// Raises the native reference count; each AddRef needs a matching Release or Dispose, or the
    /// native object is never freed.
    /// </summary>
    public void AddRef()
    {
        Jolt.PInvoke.Constraint_AddRef(this);
    }

    /// <summary>
    /// Lowers the native reference count; once it reaches zero the native object may be freed, and
    /// every copy of this struct then holds a dangling pointer.
    /// </summary>
    public void Release()
    {
        Jolt.PInvoke.Constraint_Release(this);
    }

    /// <summary>
    /// Reads the native count, e.g. 2 after one extra AddRef on a fresh reference of 1.
    /// </summary>
    public uint GetRefCount()
    {
        return Jolt.PInvoke.Constraint_GetRefCount(this);
    }

    /// <summary>
    /// Releases the handle if it's valid.
    /// </summary>
    public void Dispose()
    {
        // A zero handle owns nothing, so disposing a default struct is a no-op. Disposing two
        // copies of the same handle releases twice, since the struct keeps no disposed flag.
        if (IsNull()) return;
        Release();
    }

    /// <summary>
    /// Zero marks a null handle; the init-only setter keeps a wrapper bound to the same pointer for
    /// its whole life.
    /// </summary>
    public required Constraint.Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a raw native pointer without adding a reference, so the caller keeps whatever
    /// ownership it already had.
    /// </summary>
    public static unsafe implicit operator global::Ellatix.JoltApi.Constraint(void* ptr) => new()
    {
        Pointer = new Constraint.Handle((nint) ptr),
    };

    /// <summary>
    /// Handle equality and hashing compare only the pointer value, so two handles are equal exactly
    /// when they address the same native object.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Handle(nint Value)
        {
            this.Value = Value;
        }

        public nint Value { get; set; }

        /// <inheritdoc />
        public override readonly string ToString()
        {
            // Produces text such as "Handle { Value = 1234 }".
            StringBuilder builder = new StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator !=(Constraint.Handle left, Constraint.Handle right) => !(left == right);

        public static bool operator ==(Constraint.Handle left, Constraint.Handle right) => left.Equals(right);

        /// <inheritdoc />
        public override readonly int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(this.Value);
        }

        /// <inheritdoc />
        public override readonly bool Equals([NotNullWhen(true)] object? obj)
        {
            return obj is Constraint.Handle other && Equals(other);
        }

        /// <inheritdoc />
        public readonly bool Equals(Constraint.Handle other) // IEquatable
        {
            return EqualityComparer<nint>.Default.Equals(this.Value, other.Value);
        }

        public readonly void Deconstruct(
            out nint Value)
        {
            Value = this.Value;
        }
    }
}
