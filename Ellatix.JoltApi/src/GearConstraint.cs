using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Reference-counted native gear constraint; copying the struct does not add a reference, so call
/// AddRef for every extra owner.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GearConstraint, GearConstraint.Handle>))]
public readonly unsafe struct GearConstraint : IDisposable, IInteropHandle<GearConstraint.Handle, GearConstraint>, INullable
{
    /// <summary>
    /// Create a gear constraint that defines the rotation of body 1 with respect to body 2 using a gear ratio.
    /// </summary>
    public static GearConstraint Create(Body body1, Body body2, GearConstraintSettings settings)
    {
        // The settings are passed by handle, so the caller still owns its own reference to them
        // and must release it separately.
        return Jolt.PInvoke.GearConstraint_Create(body1, body2, settings);
    }

    /// <summary>
    /// Get runtime type information.
    /// </summary>
    public ConstraintSubType GetSubType()
    {
        // The base-type wrappers are reached by reinterpreting this struct's bits, which relies on
        // every handle struct holding just the one pointer.
        return ((Constraint)this).GetSubType();
    }

    /// <summary>
    /// Call when the shape of a body has changed so that the center of mass has moved. Recalculates cached values that
    /// depend on the position of the constraint.
    /// </summary>
    /// <param name="bodyID">Body whose shape changed.</param>
    /// <param name="deltaCOM">Value subtracted from position of body (in local space to body) so that rotation point
    /// stays the same</param>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    /// <summary>
    /// This function will be called a number of times: Once before (and after increasing the relevant lambdas each
    /// time) the velocity constraints are being solved. And a last time after the last call to
    /// TSolveVelocityConstraint. *The sign of the lambdas accumulated must be such that the integrator adds lambda *
    /// inverse mass * (direction of constraint) to the linear velocity.* The same sign must be used when applying
    /// impulses and is normally also used when determining the violation to be corrected: lambda += -la/m -
    /// inverse_inertia * (a x la + c) For a 2 body constraint body 1 should get velocity += lambda * inverse mass *
    /// (direction of constraint) and thus body 2 should get velocity += -lambda * inverse mass * direction of
    /// constraint
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime)
    {
        ((Constraint)this).SetupVelocityConstraint(deltaTime);
    }

    /// <summary>
    /// Will be called once when it is determined that constraint forces should not be applied this update. This is a
    /// chance to undo any warm starting.
    /// </summary>
    public void ResetWarmStart()
    {
        ((Constraint)this).ResetWarmStart();
    }

    /// <summary>
    /// Will be called once before the velocity constraints will be solved. Note that there may be 1 update since
    /// being warm started and being setup, so make sure the function is idempotent.
    /// </summary>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    /// <summary>
    /// Iteratively update the velocity constraint. Makes sure lambda is going the right direction and check if the
    /// constraint is violated. If it is, it calculates an impulse -lambda that is applied and accumulated in the
    /// constraint. Returns false if the constraint is fully satisfied it can skip any additional iterations because
    /// applying an additional impulse is guaranteed to do nothing.
    /// </summary>
    /// <returns>True if lambda changed.</returns>
    public bool SolveVelocityConstraint(float deltaTime)
    {
        // A false result lets the solver stop iterating this constraint for the step.
        return ((Constraint)this).SolveVelocityConstraint(deltaTime);
    }

    /// <summary>
    /// Iteratively update the position constraint. This is called after all velocity constraints have been solved.
    /// Makes sure the position constraint is satisfied. If the constraint is violated the constraint is updated so
    /// that it is satisfied correctly. This means that both body positions and rotations are updated (com +
    /// inverse_inertia * (r x position_lambda) -> new com and new rotation. Penetration is a measure for how much the
    /// constraint is violated. It is important that this is a conservative measure (it is better to report a too
    /// high value than a too low one). Will return as the first output added to penetration. Returns false if the
    /// position constraint is fully satisfied it can skip additional iterations because applying an additional
    /// position update is guaranteed to do nothing.
    /// </summary>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        // Baumgarte is the fraction of the position error corrected per iteration.
        return ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    /// <summary>
    /// Draw the constraint (only used for debugging, should not do any allocations).
    /// </summary>
    public void DrawConstraint(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraint(renderer);
    }

    /// <summary>
    /// Get the settings of this constraint.
    /// </summary>
    public ConstraintSettings GetConstraintSettings()
    {
        return ((Constraint)this).GetConstraintSettings();
    }

    /// <summary>
    /// For 2 body constraints: transform between constraint and body 1.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix()
    {
        // Upcasts to the two-body base because only two-body constraints carry body frames.
        return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    }

    /// <summary>
    /// For 2 body constraints: transform between constraint and body 2.
    /// </summary>
    public float4x4 GetConstraintToBody2Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
    }

    /// <summary>
    /// Only allowed to call when the constraint is not yet added to the physics system (the constraints each body
    /// refers to are invisible to the system)
    /// </summary>
    public void SetConstraints(Constraint gear1, Constraint gear2)
    {
        // Must run before the constraint is added to the physics system, because the system cannot
        // see which constraints each body refers to.
        Jolt.PInvoke.GearConstraint_SetConstraints(this, gear1, gear2);
    }

    /// <summary>
    /// Virtual function to allow the constraint to report its impulses, mostly used for debugging.
    /// </summary>
    public float GetTotalLambda()
    {
        // Calls the gear-specific native export, not the base-class wrapper.
        return Jolt.PInvoke.GearConstraint_GetTotalLambda(this);
    }

    /// <summary>
    /// Every AddRef must be balanced by one Release or Dispose.
    /// </summary>
    public void AddRef()
    {
        ((Constraint)this).AddRef();
    }

    /// <summary>
    /// Releasing the last reference frees the native object; any copy of this struct then holds a
    /// dangling pointer.
    /// </summary>
    public void Release()
    {
        ((Constraint)this).Release();
    }

    public uint GetRefCount()
    {
        return ((Constraint)this).GetRefCount();
    }
    
    // Upcasting.
    public static implicit operator TwoBodyConstraint(GearConstraint value) => Unsafe.BitCast<GearConstraint, TwoBodyConstraint>(value);
    /// <summary>
    /// Bit casts are valid only while the source and target structs have the same layout.
    /// </summary>
    public static implicit operator Constraint(GearConstraint value) => Unsafe.BitCast<GearConstraint, Constraint>(value);

    /// <summary>
    /// Dispose drops one reference rather than destroying outright, so it is a no-op on null and
    /// otherwise frees only when the count reaches zero.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
        
        // Calling Dispose twice on copies that share one reference releases it twice.
        Release();
    }

    /// <summary>
    /// Get bodies that are linked by this constraint
    /// </summary>
    public Body GetBody1()
    {
        // Body1 is the body whose rotation the ratio is measured against body2's.
        return ((TwoBodyConstraint)this).GetBody1();
    }

    /// <summary>
    /// Get bodies that are linked by this constraint
    /// </summary>
    public Body GetBody2()
    {
        return ((TwoBodyConstraint)this).GetBody2();
    }

    /// <summary>
    /// Get runtime type information
    /// </summary>
    public ConstraintType GetConstraintType()
    {
        // Kind of constraint; GetSubType narrows it to the exact class.
        return ((Constraint)this).GetConstraintType();
    }

    /// <summary>
    /// Units solver steps: Priority of constraint setup, lower number means setup first.
    /// </summary>
    public uint GetConstraintPriority()
    {
        // Constraints with a lower priority value are set up first.
        return ((Constraint)this).GetConstraintPriority();
    }

    /// <summary>
    /// Units solver steps: Priority of constraint setup, lower number means setup first.
    /// </summary>
    public void SetConstraintPriority(uint priority)
    {
        ((Constraint)this).SetConstraintPriority(priority);
    }

    /// <summary>
    /// Allows overriding the number of velocity solver steps per constraint. Can increase/decrease the accuracy of the
    /// constraint.
    /// Set to non-zero value to override the default number of velocity steps in PhysicsSystem.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint n)
    {
        ((Constraint)this).SetNumVelocityStepsOverride(n);
    }

    /// <summary>
    /// Get velocity step override
    /// </summary>
    public uint GetNumVelocityStepsOverride()
    {
        // Zero means the system-wide default step count applies.
        return ((Constraint)this).GetNumVelocityStepsOverride();
    }

    /// <summary>
    /// Allows overriding the number of position solver steps per constraint. Can increase/decrease the accuracy of the
    /// constraint.
    /// Set to non-zero value to override the default number of position steps in PhysicsSystem.
    /// </summary>
    public void SetNumPositionStepsOverride(uint n)
    {
        ((Constraint)this).SetNumPositionStepsOverride(n);
    }

    /// <summary>
    /// Get position step override
    /// </summary>
    public uint GetNumPositionStepsOverride()
    {
        // Zero means the system-wide default step count applies.
        return ((Constraint)this).GetNumPositionStepsOverride();
    }

    /// <summary>
    /// Enable / disable this constraint
    /// </summary>
    public void SetEnabled(bool enabled)
    {
        ((Constraint)this).SetEnabled(enabled);
    }

    /// <summary>
    /// Check if this constraint is enabled
    /// </summary>
    public bool GetEnabled()
    {
        return ((Constraint)this).GetEnabled();
    }

    /// <summary>
    /// Constraints don't normally get a user data pointer, this is a feature for the user to store data in.
    /// </summary>
    public ulong GetUserData()
    {
        return ((Constraint)this).GetUserData();
    }

    /// <summary>
    /// Constraints don't normally get a user data pointer, this is a feature for the user to store data in.
    /// </summary>
    public void SetUserData(ulong userData)
    {
        ((Constraint)this).SetUserData(userData);
    }

    /// <summary>
    /// Check if two bodies that this constraint affects are active
    /// </summary>
    public bool IsActive()
    {
        // True only when the bodies this constraint links are awake.
        return ((Constraint)this).IsActive();
    }

    /// <summary>
    /// Link bodies in the IslandBuilder
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    /// <summary>
    /// Link bodies in the LargeIslandSplitter
    /// </summary>
    public uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        return ((Constraint)this).BuildIslandSplits(splitter);
    }

    /// <summary>
    /// Draw the constraint limits (only used for debugging, should not do any allocations)
    /// </summary>
    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintLimits(renderer);
    }

    /// <summary>
    /// Draw the reference frame of the constraint (only used for debugging, should not do any allocations)
    /// </summary>
    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    }

    /// <summary>
    /// For debugging, returns the size with which constraints can be drawn
    /// (by default the diagonal of the world AABB)
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return ((Constraint)this).GetDrawConstraintSize();
    }

    /// <summary>
    /// For debugging, set the size with which constraints can be drawn
    /// </summary>
    public void SetDrawConstraintSize(float size)
    {
        ((Constraint)this).SetDrawConstraintSize(size);
    }
    
    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer means no native constraint is attached.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Handle equality compares only the pointer, not native state.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
        
        public override string ToString() =>
            $"{nameof(Handle)} {{ {nameof(Value)} = {Value.ToString()} }}";
        
        /// <summary>
        /// Compares two values to determine inequality.
        /// </summary>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <summary>
        /// Compares two values to determine equality.
        /// </summary>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);
        
        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        public override bool Equals(object? obj)
        {
            return obj is Handle other && Equals(other);
        }

        public bool Equals(Handle other)
        {
            return Value == other.Value;
        }
        
        /// <summary>
        /// Deconstructs the handle into its raw pointer value.
        /// </summary>
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    /// <summary>
    /// Implicit conversion from a raw pointer.
    /// </summary>
    public static implicit operator GearConstraint(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
