namespace Ellatix.JoltApi;

/// <summary>
/// This class contains temporary data, it is used while updating the state of the soft body during the soft body update pipeline.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodyUpdateContext, SoftBodyUpdateContext.Handle>))]
public readonly struct SoftBodyUpdateContext : IDisposable, IInteropHandle<SoftBodyUpdateContext.Handle, SoftBodyUpdateContext>, INullable
{
    /// <summary>
    /// Create a context.
    /// </summary>
    public static SoftBodyUpdateContext Create()
    {
        // The context is owned by the caller and freed by Dispose, which destroys it directly
        // instead of using a reference count.
        return PInvoke.SoftBodyUpdateContext_Create();
    }

    /// <summary>
    /// These static batch sizes come from the native side and do not depend on any context
    /// instance.
    /// </summary>
    public static uint GetVertexCollisionBatch()
    {
        return PInvoke.SoftBodyUpdateContext_GetVertexCollisionBatch();
    }

    public static uint GetVertexConstraintBatch()
    {
        return PInvoke.SoftBodyUpdateContext_GetVertexConstraintBatch();
    }

    /// <summary>
    /// The body, motion properties, listener and filter getters return wrappers around native
    /// pointers stored in the context; setting them does not make the context own those objects.
    /// </summary>
    public Body GetBody()
    {
        return PInvoke.SoftBodyUpdateContext_GetBody(this);
    }

    public void SetBody(Body value)
    {
        PInvoke.SoftBodyUpdateContext_SetBody(this, value);
    }

    public SoftBodyMotionProperties GetMotionProperties()
    {
        return PInvoke.SoftBodyUpdateContext_GetMotionProperties(this);
    }

    public void SetMotionProperties(SoftBodyMotionProperties value)
    {
        PInvoke.SoftBodyUpdateContext_SetMotionProperties(this, value);
    }

    public SoftBodyContactListener GetContactListener()
    {
        return PInvoke.SoftBodyUpdateContext_GetContactListener(this);
    }

    public void SetContactListener(SoftBodyContactListener value)
    {
        PInvoke.SoftBodyUpdateContext_SetContactListener(this, value);
    }

    public SimShapeFilter GetSimShapeFilter()
    {
        return PInvoke.SoftBodyUpdateContext_GetSimShapeFilter(this);
    }

    public void SetSimShapeFilter(SimShapeFilter value)
    {
        PInvoke.SoftBodyUpdateContext_SetSimShapeFilter(this, value);
    }

    /// <summary>
    /// Transform of the center of mass.
    /// </summary>
    public float4x4 GetCenterOfMassTransform()
    {
        return PInvoke.SoftBodyUpdateContext_GetCenterOfMassTransform(this);
    }

    /// <summary>
    /// Transform of the center of mass.
    /// </summary>
    public void SetCenterOfMassTransform(in float4x4 value)
    {
        PInvoke.SoftBodyUpdateContext_SetCenterOfMassTransform(this, in value);
    }

    /// <summary>
    /// Gravity vector.
    /// </summary>
    public float3 GetGravity()
    {
        return PInvoke.SoftBodyUpdateContext_GetGravity(this);
    }

    /// <summary>
    /// Gravity vector.
    /// </summary>
    public void SetGravity(float3 value)
    {
        PInvoke.SoftBodyUpdateContext_SetGravity(this, value);
    }

    /// <summary>
    /// This value is stored separately from gravity, so the caller must keep it consistent with
    /// GetGravity and the step lengths when setting them.
    /// </summary>
    public float3 GetDisplacementDueToGravity()
    {
        return PInvoke.SoftBodyUpdateContext_GetDisplacementDueToGravity(this);
    }

    public void SetDisplacementDueToGravity(float3 value)
    {
        PInvoke.SoftBodyUpdateContext_SetDisplacementDueToGravity(this, value);
    }

    /// <summary>
    /// Length of the full simulation step.
    /// </summary>
    public float GetDeltaTime()
    {
        return PInvoke.SoftBodyUpdateContext_GetDeltaTime(this);
    }

    /// <summary>
    /// Length of the full simulation step.
    /// </summary>
    public void SetDeltaTime(float value)
    {
        PInvoke.SoftBodyUpdateContext_SetDeltaTime(this, value);
    }

    /// <summary>
    /// Length of the step of the current sub step.
    /// </summary>
    public float GetSubStepDeltaTime()
    {
        // This is kept separately from the full step length; with a 1/60 second step split into 4
        // substeps it would be 1/240 second.
        return PInvoke.SoftBodyUpdateContext_GetSubStepDeltaTime(this);
    }

    /// <summary>
    /// Length of the step of the current sub step.
    /// </summary>
    public void SetSubStepDeltaTime(float value)
    {
        PInvoke.SoftBodyUpdateContext_SetSubStepDeltaTime(this, value);
    }

    /// <summary>
    /// Delta position of the body during this update.
    /// </summary>
    public float3 GetDeltaPosition()
    {
        return PInvoke.SoftBodyUpdateContext_GetDeltaPosition(this);
    }

    /// <summary>
    /// Delta position of the body during this update.
    /// </summary>
    public void SetDeltaPosition(float3 value)
    {
        PInvoke.SoftBodyUpdateContext_SetDeltaPosition(this, value);
    }

    /// <summary>
    /// Store if the soft body can go to sleep or not.
    /// </summary>
    public CanSleep GetCanSleep()
    {
        return PInvoke.SoftBodyUpdateContext_GetCanSleep(this);
    }

    /// <summary>
    /// Store if the soft body can go to sleep or not.
    /// </summary>
    public void SetCanSleep(CanSleep value)
    {
        PInvoke.SoftBodyUpdateContext_SetCanSleep(this, value);
    }

    public void Dispose()
    {
        // Unlike SoftBodySharedSettings.Dispose, this has no null check: the handle is passed to
        // the native destroy call even when it is zero, and disposing twice destroys the same
        // pointer twice.
        PInvoke.SoftBodyUpdateContext_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// This wraps an existing pointer; calling Dispose on the wrapper will destroy that native
    /// context.
    /// </summary>
    public static unsafe implicit operator SoftBodyUpdateContext(void* ptr)
    {
        return new SoftBodyUpdateContext { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// The state is used to multithread the update.
    /// </summary>
    public enum State
    {
        /// <summary>
        /// Determine the collision planes of the vertices.
        /// </summary>
        DetermineCollisionPlanes,

        /// <summary>
        /// Determine the collisions with sensors.
        /// </summary>
        DetermineSensorCollisions,

        /// <summary>
        /// Apply the constraints.
        /// </summary>
        ApplyConstraints,

        /// <summary>
        /// Used to indicate that the update is done.
        /// </summary>
        Done,
    }

    /// <summary>
    /// This handle type is separate from SoftBodySharedSettings.Handle, so handles of the two types
    /// cannot be compared with each other or mixed up, even when they hold the same address.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        private nint _value;

        public Handle(nint Value)
        {
            _value = Value;
        }

        public nint Value
        {
            readonly get => _value;
            set => _value = value;
        }

        public readonly override string ToString()
        {
            var builder = new StringBuilder();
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

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public static bool operator !=(Handle left, Handle right) => !(left == right);

        public readonly override int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(_value);
        }

        public readonly override bool Equals(object obj)
        {
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            return EqualityComparer<nint>.Default.Equals(_value, other._value);
        }

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
