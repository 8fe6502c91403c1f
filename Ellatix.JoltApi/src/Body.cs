using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Value-type wrapper around a native body pointer. Copies share the same native body, so a copy
/// never duplicates or frees anything, and every method forwards the pointer to the native library
/// unchanged.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Body, Body.Handle>))]
public readonly struct Body : IInteropHandle<Body.Handle, Body>, INullable
{
    /// <summary>
    /// Each member takes its own bit of a byte, so values combine with bitwise OR. At most eight
    /// flags fit before the byte type has to change.
    /// </summary>
    [Flags]
    public enum Flags : byte
    {
        /// <summary>
        /// Bit 0 has the value 1.
        /// </summary>
        IsSensor = 1 << 0,
        /// <summary>
        /// Bit 1 has the value 2. So IsSensor together with this flag gives 1 | 2 = 3.
        /// </summary>
        CollideKinematicVsNonDynamic = 1 << 1,
        /// <summary>
        /// Bit 2 has the value 4. IsInBroadPhase below reads the same state, and
        /// SetInBroadPhaseInternal writes it.
        /// </summary>
        IsInBroadPhase = 1 << 2,
        /// <summary>
        /// Bit 3 has the value 8. IsCollisionCacheInvalid reads the same state, and the Invalidate
        /// and Validate contact cache calls change it.
        /// </summary>
        InvalidateContactCache = 1 << 3,
        /// <summary>
        /// Bit 4 has the value 16.
        /// </summary>
        UseManifoldReduction = 1 << 4,
        /// <summary>
        /// Bit 5 has the value 32.
        /// </summary>
        ApplyGyroscopicForce = 1 << 5,
        /// <summary>
        /// Bit 6 has the value 64. This is the highest bit used, so bit 7 (128) is still free.
        /// </summary>
        EnhancedInternalEdgeRemoval = 1 << 6,
    }

    /// <summary>
    /// Get the ID that uniquely identifies this body
    /// </summary>
    public uint GetID() => Body_GetID(this);

    /// <summary>
    /// Get the type of this body
    /// </summary>
    public BodyType GetBodyType() => Body_GetBodyType(this);

    /// <summary>
    /// Check if this body is a rigid body
    /// </summary>
    public bool IsRigidBody() => Body_IsRigidBody(this);

    /// <summary>
    /// Check if this body is a soft body
    /// </summary>
    public bool IsSoftBody() => Body_IsSoftBody(this);

    /// <summary>
    /// Check if this body is currently active
    /// </summary>
    public bool IsActive() => Body_IsActive(this);

    /// <summary>
    /// Check if the body is static (else it can move)
    /// </summary>
    public bool IsStatic() => Body_IsStatic(this);

    /// <summary>
    /// Check if the body is kinematic (else it is dynamic)
    /// </summary>
    public bool IsKinematic() => Body_IsKinematic(this);

    /// <summary>
    /// Check if the body is dynamic
    /// </summary>
    public bool IsDynamic() => Body_IsDynamic(this);

    /// <summary>
    /// Check if this body can be made kinematic or dynamic again after having been made static
    /// </summary>
    public bool CanBeKinematicOrDynamic() => Body_CanBeKinematicOrDynamic(this);

    /// <summary>
    /// If this body is a sensor. A sensor will receive collision callbacks, but will not cause any collision responses and can be used as a trigger volume.
    /// </summary>
    public void SetIsSensor(bool isSensor) => Body_SetIsSensor(this, isSensor);

    /// <summary>
    /// If this body is a sensor. A sensor will receive collision callbacks, but will not cause any collision responses and can be used as a trigger volume.
    /// </summary>
    public bool IsSensor() => Body_IsSensor(this);

    /// <summary>
    /// Determines if we will receive contact validation callbacks when a dynamic object collides with this one (for rigid bodies that are marked as kinematic)
    /// </summary>
    public void SetCollideKinematicVsNonDynamic(bool collide) => Body_SetCollideKinematicVsNonDynamic(this, collide);

    /// <summary>
    /// Determines if we will receive contact validation callbacks when a dynamic object collides with this one (for rigid bodies that are marked as kinematic)
    /// </summary>
    public bool GetCollideKinematicVsNonDynamic() => Body_GetCollideKinematicVsNonDynamic(this);

    /// <summary>
    /// If contact manifold reduction is used for this body
    /// </summary>
    public void SetUseManifoldReduction(bool useReduction) => Body_SetUseManifoldReduction(this, useReduction);

    /// <summary>
    /// If contact manifold reduction is used for this body
    /// </summary>
    public bool GetUseManifoldReduction() => Body_GetUseManifoldReduction(this);

    /// <summary>
    /// Asks about reduction for the pair of this body and body2, unlike GetUseManifoldReduction,
    /// which looks at this body alone.
    /// </summary>
    public bool GetUseManifoldReductionWithBody(Body body2) => Body_GetUseManifoldReductionWithBody(this, body2);

    /// <summary>
    /// If the gyroscopic force should be applied to this body, see: https://en.wikipedia.org/wiki/Gyroscope
    /// </summary>
    public void SetApplyGyroscopicForce(bool apply) => Body_SetApplyGyroscopicForce(this, apply);

    /// <summary>
    /// If the gyroscopic force should be applied to this body, see: https://en.wikipedia.org/wiki/Gyroscope
    /// </summary>
    public bool GetApplyGyroscopicForce() => Body_GetApplyGyroscopicForce(this);

    /// <summary>
    /// Per-body switch. GetEnhancedInternalEdgeRemoval reads it back.
    /// </summary>
    public void SetEnhancedInternalEdgeRemoval(bool apply) => Body_SetEnhancedInternalEdgeRemoval(this, apply);

    /// <summary>
    /// Reads only this body's own setting. The pair query is
    /// GetEnhancedInternalEdgeRemovalWithBody.
    /// </summary>
    public bool GetEnhancedInternalEdgeRemoval() => Body_GetEnhancedInternalEdgeRemoval(this);

    /// <summary>
    /// Pair form of the edge removal query. It takes both this body and body2 into account.
    /// </summary>
    public bool GetEnhancedInternalEdgeRemovalWithBody(Body body2) => Body_GetEnhancedInternalEdgeRemovalWithBody(this, body2);

    /// <summary>
    /// The returned value tells static, kinematic and dynamic apart, matching IsStatic, IsKinematic
    /// and IsDynamic.
    /// </summary>
    public MotionType GetMotionType() => Body_GetMotionType(this);

    /// <summary>
    /// The native side decides whether the new motion type is allowed. CanBeKinematicOrDynamic
    /// reports whether a static body may leave the static state.
    /// </summary>
    public void SetMotionType(MotionType motionType) => Body_SetMotionType(this, motionType);

    /// <summary>
    /// The broad phase layer is returned as a raw byte, not a wrapper type.
    /// </summary>
    public byte GetBroadPhaseLayer() => Body_GetBroadPhaseLayer(this);

    /// <summary>
    /// The object layer is a raw 16-bit value. SetObjectLayerInternal takes the same type.
    /// </summary>
    public ushort GetObjectLayer() => Body_GetObjectLayer(this);

    /// <summary>
    /// Returns the CollisionGroup by value across the native boundary.
    /// </summary>
    public CollisionGroup GetCollisionGroup() => Body_GetCollisionGroup(this);
    /// <summary>
    /// The group is passed by value. Changing the CollisionGroup object afterwards does not reach
    /// the body unless this is called again.
    /// </summary>
    public void SetCollisionGroup(CollisionGroup group) => Body_SetCollisionGroup(this, group);

    /// <summary>
    /// Check if a body can go to sleep.
    /// </summary>
    public bool GetAllowSleeping() => Body_GetAllowSleeping(this);

    /// <summary>
    /// Set if a body can go to sleep.
    /// </summary>
    public void SetAllowSleeping(bool allow) => Body_SetAllowSleeping(this, allow);

    /// <summary>
    /// Restarts the rest time that UpdateSleepStateInternal adds up against timeBeforeSleep.
    /// </summary>
    public void ResetSleepTimer() => Body_ResetSleepTimer(this);

    /// <summary>
    /// Friction coefficient (dynamic friction), generally between 0 and 1, can be more than 1 but should not be negative
    /// </summary>
    public float GetFriction() => Body_GetFriction(this);

    /// <summary>
    /// Friction coefficient (dynamic friction), generally between 0 and 1, can be more than 1 but should not be negative
    /// </summary>
    public void SetFriction(float friction) => Body_SetFriction(this, friction);

    /// <summary>
    /// Restitution coefficient (bounciness), generally between 0 and 1
    /// </summary>
    public float GetRestitution() => Body_GetRestitution(this);

    /// <summary>
    /// Restitution coefficient (bounciness), generally between 0 and 1
    /// </summary>
    public void SetRestitution(float restitution) => Body_SetRestitution(this, restitution);

    /// <summary>
    /// Velocity of body
    /// </summary>
    public float3 GetLinearVelocity() => Body_GetLinearVelocity(this);

    /// <summary>
    /// Velocity of body
    /// </summary>
    public void SetLinearVelocity(float3 linearVelocity) => Body_SetLinearVelocity(this, linearVelocity);

    /// <summary>
    /// Velocity of body (will make sure the value is clamped)
    /// </summary>
    public void SetLinearVelocityClamped(float3 linearVelocity) => Body_SetLinearVelocityClamped(this, linearVelocity);

    /// <summary>
    /// Angular velocity of body (in world space, around COM)
    /// </summary>
    public float3 GetAngularVelocity() => Body_GetAngularVelocity(this);

    /// <summary>
    /// Angular velocity of body (in world space, around COM)
    /// </summary>
    public void SetAngularVelocity(float3 angularVelocity) => Body_SetAngularVelocity(this, angularVelocity);

    /// <summary>
    /// Angular velocity of body (will make sure the value is clamped)
    /// </summary>
    public void SetAngularVelocityClamped(float3 angularVelocity) => Body_SetAngularVelocityClamped(this, angularVelocity);

    /// <summary>
    /// Velocity of point on body
    /// </summary>
    /// <param name="pointRelativeToCOM">Point on body relative to center of mass</param>
    /// <returns>Velocity of the point</returns>
    public float3 GetPointVelocityCOM(float3 pointRelativeToCOM) => Body_GetPointVelocityCOM(this, pointRelativeToCOM);

    /// <summary>
    /// Velocity of point on body
    /// </summary>
    /// <param name="point">Point on body in world space</param>
    /// <returns>Velocity of the point</returns>
    public float3 GetPointVelocity(float3 point) => Body_GetPointVelocity(this, point);

    /// <summary>
    /// Add force to the body (in world space, center of mass)
    /// </summary>
    public void AddForce(float3 force) => Body_AddForce(this, force);

    /// <summary>
    /// Add force to the body at a world space position
    /// </summary>
    public void AddForce(float3 force, float3 position) => Body_AddForce_2(this, force, position);

    /// <summary>
    /// Add torque to the body (in world space, center of mass)
    /// </summary>
    public void AddTorque(float3 torque) => Body_AddTorque(this, torque);

    /// <summary>
    /// Get accumulated force
    /// </summary>
    public float3 GetAccumulatedForce() => Body_GetAccumulatedForce(this);

    /// <summary>
    /// Get accumulated torque
    /// </summary>
    public float3 GetAccumulatedTorque() => Body_GetAccumulatedTorque(this);

    /// <summary>
    /// Reset the accumulated force to zero
    /// </summary>
    public void ResetForce() => Body_ResetForce(this);
    /// <summary>
    /// Reset the accumulated torque to zero
    /// </summary>
    public void ResetTorque() => Body_ResetTorque(this);

    /// <summary>
    /// Reset accumulated motion (torque, forces) to zero
    /// </summary>
    public void ResetMotion() => Body_ResetMotion(this);

    /// <summary>
    /// Inverse inertia tensor in world space
    /// </summary>
    public float4x4 GetInverseInertia() => Body_GetInverseInertia(this);

    /// <summary>
    /// Linear velocity change
    /// </summary>
    public void AddImpulse(float3 impulse) => Body_AddImpulse(this, impulse);

    /// <summary>
    /// Linear velocity change
    /// </summary>
    public void AddImpulse(float3 impulse, float3 position) => Body_AddImpulse_2(this, impulse, position);

    /// <summary>
    /// Angular velocity change
    /// </summary>
    public void AddAngularImpulse(float3 angularImpulse) => Body_AddAngularImpulse(this, angularImpulse);

    /// <summary>
    /// Used only when this object is kinematic. Sets the velocity so that the body reaches the target position and rotation in delta time.
    /// </summary>
    /// <param name="targetPosition">The target position</param>
    /// <param name="targetRotation">The target rotation</param>
    /// <param name="deltaTime">The delta time</param>
    public void MoveKinematic(float3 targetPosition, floatQuat targetRotation, float deltaTime) => Body_MoveKinematic(this, targetPosition, targetRotation, deltaTime);

    /// <summary>
    /// Calculate what part of the body is submerged below a fluid surface
    /// </summary>
    /// <param name="surfacePosition">The surface position</param>
    /// <param name="surfaceNormal">The surface normal</param>
    /// <param name="totalVolume">The total volume of the object</param>
    /// <param name="submergedVolume">The submerged volume</param>
    /// <param name="relativeCenterOfBuoyancy">The center of buoyancy relative to this body's center of mass</param>
    public void GetSubmergedVolume(float3 surfacePosition, float3 surfaceNormal, out float totalVolume, out float submergedVolume, out float3 relativeCenterOfBuoyancy) => Body_GetSubmergedVolume(this, surfacePosition, surfaceNormal, out totalVolume, out submergedVolume, out relativeCenterOfBuoyancy);

    /// <summary>
    /// Apply a buoyancy impulse to a body under the influence of a fluid.
    /// </summary>
    /// <returns>True if an impulse was applied, false if the body was not submerged</returns>
    public bool ApplyBuoyancyImpulse(float3 surfacePosition, float3 surfaceNormal, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime) => Body_ApplyBuoyancyImpulse(this, surfacePosition, surfaceNormal, buoyancy, linearDrag, angularDrag, fluidVelocity, gravity, deltaTime);

    /// <summary>
    /// Apply a buoyancy impulse to a body under the influence of a fluid.
    /// </summary>
    /// <param name="totalVolume">The total volume of the object</param>
    /// <param name="submergedVolume">The submerged volume of the object. Use Body::GetSubmergedVolume() to calculate this value.</param>
    /// <param name="relativeCenterOfBuoyancy">The center of buoyancy relative to this body's center of mass. This value is also provided by Body::GetSubmergedVolume().</param>
    /// <returns>True if an impulse was applied, false if the body was not submerged</returns>
    public bool ApplyBuoyancyImpulse(float totalVolume, float submergedVolume, float3 relativeCenterOfBuoyancy, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime) => Body_ApplyBuoyancyImpulse_2(this, totalVolume, submergedVolume, relativeCenterOfBuoyancy, buoyancy, linearDrag, angularDrag, fluidVelocity, gravity, deltaTime);

    /// <summary>
    /// This flag is updated in the broadphase to indicate if the body is actually added to the broadphase.
    /// </summary>
    public bool IsInBroadPhase() => Body_IsInBroadPhase(this);

    /// <summary>
    /// Check if the contact cache of this body has been invalidated.
    /// </summary>
    public bool IsCollisionCacheInvalid() => Body_IsCollisionCacheInvalid(this);

    /// <summary>
    /// Get the shape for this body
    /// </summary>
    public Shape GetShape() => Body_GetShape(this);

    /// <summary>
    /// World space position of the body
    /// </summary>
    public float3 GetPosition() => Body_GetPosition(this);

    /// <summary>
    /// World space rotation of the body
    /// </summary>
    public floatQuat GetRotation() => Body_GetRotation(this);

    /// <summary>
    /// World space transform of the body
    /// </summary>
    public float4x4 GetWorldTransform() => Body_GetWorldTransform(this);

    /// <summary>
    /// World space position of center of mass
    /// </summary>
    public float3 GetCenterOfMassPosition() => Body_GetCenterOfMassPosition(this);

    /// <summary>
    /// World space transform of the center of mass (to get the transform of the body origin see GetWorldTransform)
    /// </summary>
    public float4x4 GetCenterOfMassTransform() => Body_GetCenterOfMassTransform(this);

    /// <summary>
    /// Inverse of the world space transform of the center of mass
    /// </summary>
    public float4x4 GetInverseCenterOfMassTransform() => Body_GetInverseCenterOfMassTransform(this);

    /// <summary>
    /// World space bounding box
    /// </summary>
    public AABox GetWorldSpaceBounds() => Body_GetWorldSpaceBounds(this);

    /// <summary>
    /// Access to the motion properties
    /// </summary>
    /// <returns>The motion properties of this body or null when it has none (e.g. when it is a static body).</returns>
    public MotionProperties GetMotionProperties() => Body_GetMotionProperties(this);

    /// <summary>
    /// Get motion properties without checking which object type we have (use when you know it is a rigid / soft body)
    /// </summary>
    public MotionProperties GetMotionPropertiesUnchecked() => Body_GetMotionPropertiesUnchecked(this);

    /// <summary>
    /// User data (can be used by application to store additional information)
    /// </summary>
    public ulong GetUserData() => Body_GetUserData(this);

    /// <summary>
    /// User data (can be used by application to store additional information)
    /// </summary>
    public void SetUserData(ulong userData) => Body_SetUserData(this, userData);

    /// <summary>
    /// Get the world space surface normal of a sub shape of this body.
    /// </summary>
    /// <param name="subShapeID">The sub shape to ask.</param>
    /// <param name="position">A position that lays on the surface of the sub shape (e.g. acquired from a collision result or ray cast hit).</param>
    /// <returns>The normal at the requested position</returns>
    public float3 GetWorldSpaceSurfaceNormal(uint subShapeID, float3 position) => Body_GetWorldSpaceSurfaceNormal(this, subShapeID, position);

    /// <summary>
    /// Get the collision shape of the body together with its current transform
    /// </summary>
    public TransformedShape GetTransformedShape() => Body_GetTransformedShape(this);

    /// <summary>
    /// Get body creation settings to be able to re-create this body at a later point in time
    /// </summary>
    public BodyCreationSettings GetBodyCreationSettings() => Body_GetBodyCreationSettings(this);

    /// <summary>
    /// Apply settings from a creation settings object
    /// </summary>
    /// <param name="bodyCreationSettings">The settings object to read from</param>
    /// <param name="bPLInterface">If ObjectLayer is different, this parameter specifies the broad phase layer interface so the body can be put in the right broad phase. Ignored otherwise.</param>
    public void ApplyBodyCreationSettings(BodyCreationSettings bodyCreationSettings, BroadPhaseLayerInterface bPLInterface) => Body_ApplyBodyCreationSettings(this, bodyCreationSettings, bPLInterface);

    /// <summary>
    /// Get soft body creation settings to be able to re-create this body at a later point in time
    /// </summary>
    public SoftBodyCreationSettings GetSoftBodyCreationSettings() => Body_GetSoftBodyCreationSettings(this);

    /// <summary>
    /// Apply settings from a creation settings object
    /// </summary>
    /// <param name="softBodyCreationSettings">The settings object to read from</param>
    /// <param name="bPLInterface">The broad phase layer interface so the body can be put in the right broad phase.</param>
    public void ApplySoftBodyCreationSettings(SoftBodyCreationSettings softBodyCreationSettings, BroadPhaseLayerInterface bPLInterface) => Body_ApplySoftBodyCreationSettings(this, softBodyCreationSettings, bPLInterface);

    /// <summary>
    /// Check if two bodies can collide.
    /// </summary>
    public static bool FindCollidingPairsCanCollide(Body body1, Body body2) => Body_FindCollidingPairsCanCollide(body1, body2);

    /// <summary>
    /// Add position step, simply adds Vdt to the position.
    /// </summary>
    public void AddPositionStep(float3 linearVelocityTimesDeltaTime) => Body_AddPositionStep(this, linearVelocityTimesDeltaTime);

    /// <summary>
    /// Subtract position step, simply subtracts Vdt from the position.
    /// </summary>
    public void SubPositionStep(float3 linearVelocityTimesDeltaTime) => Body_SubPositionStep(this, linearVelocityTimesDeltaTime);

    /// <summary>
    /// Add rotation step, rotates the body by angular velocity times delta time.
    /// </summary>
    public void AddRotationStep(float3 angularVelocityTimesDeltaTime) => Body_AddRotationStep(this, angularVelocityTimesDeltaTime);

    /// <summary>
    /// Subtract rotation step, rotates the body back by angular velocity times delta time.
    /// </summary>
    public void SubRotationStep(float3 angularVelocityTimesDeltaTime) => Body_SubRotationStep(this, angularVelocityTimesDeltaTime);

    /// <summary>
    /// Change the object layer of the body, the broad phase layer interface is used to find the matching broad phase layer.
    /// </summary>
    public void SetObjectLayerInternal(ushort layer, BroadPhaseLayerInterface bPLInterface) => Body_SetObjectLayerInternal(this, layer, bPLInterface);

    /// <summary>
    /// Flag if the body is in the broadphase, should only be called by the broadphase.
    /// </summary>
    public void SetInBroadPhaseInternal(bool inBroadPhase) => Body_SetInBroadPhaseInternal(this, inBroadPhase);

    /// <summary>
    /// Marks the contact cache as invalid. IsCollisionCacheInvalid then reports true until
    /// ValidateContactCacheInternal runs. The bool result comes straight from the native call.
    /// </summary>
    public bool InvalidateContactCacheInternal() => Body_InvalidateContactCacheInternal(this);

    /// <summary>
    /// Clears the invalid contact cache state set by InvalidateContactCacheInternal.
    /// </summary>
    public void ValidateContactCacheInternal() => Body_ValidateContactCacheInternal(this);

    /// <summary>
    /// Recomputes the box returned by GetWorldSpaceBounds.
    /// </summary>
    public void CalculateWorldSpaceBoundsInternal() => Body_CalculateWorldSpaceBoundsInternal(this);

    /// <summary>
    /// resetSleepTimer defaults to true, so a move restarts the sleep timer unless the caller
    /// passes false.
    /// </summary>
    public void SetPositionAndRotationInternal(float3 position, floatQuat rotation, bool resetSleepTimer = true) => Body_SetPositionAndRotationInternal(this, position, rotation, resetSleepTimer);

    /// <summary>
    /// previousCenterOfMass is the old center of mass, which the native side needs to work out the
    /// shift from the current one. With updateMassProperties false, the mass data is left to the
    /// native side as it is.
    /// </summary>
    public void UpdateCenterOfMassInternal(float3 previousCenterOfMass, bool updateMassProperties) => Body_UpdateCenterOfMassInternal(this, previousCenterOfMass, updateMassProperties);

    /// <summary>
    /// Replaces the shape returned by GetShape. updateMassProperties controls whether mass data is
    /// recomputed for the new shape.
    /// </summary>
    public void SetShapeInternal(Shape shape, bool updateMassProperties) => Body_SetShapeInternal(this, shape, updateMassProperties);

    /// <summary>
    /// Compare the result with GetInactiveIndex to tell whether the body sits in the active list.
    /// </summary>
    public uint GetIndexInActiveBodiesInternal() => Body_GetIndexInActiveBodiesInternal(this);

    /// <summary>
    /// Update the sleep state of this body.
    /// </summary>
    /// <param name="deltaTime">Time step of simulation (time since last call)</param>
    /// <param name="maxMovement">Maximum distance a point on the body may move while the body is still considered at rest.</param>
    /// <param name="timeBeforeSleep">Time in seconds the body needs to be at rest before it can go to sleep.</param>
    public CanSleep UpdateSleepStateInternal(float deltaTime, float maxMovement, float timeBeforeSleep) => Body_UpdateSleepStateInternal(this, deltaTime, maxMovement, timeBeforeSleep);

    /// <summary>
    /// Returns a shared body handle that is not tied to any instance.
    /// </summary>
    public static Body GetFixedToWorld() => Body_GetFixedToWorld();

    /// <summary>
    /// Sentinel value that GetIndexInActiveBodiesInternal returns for a body not in the active
    /// list.
    /// </summary>
    public static uint GetInactiveIndex() => Body_GetInactiveIndex();


    /// <summary>
    /// The native address. A zero Value is the null handle, which IsNull checks for.
    /// </summary>
    public required Handle Pointer { get; init; }


    /// <summary>
    /// Only tests the stored address against zero. A nonzero handle is not checked for a body that
    /// still exists on the native side.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps the pointer as-is with no null or type check, so a null pointer gives a handle for
    /// which IsNull returns true.
    /// </summary>
    unsafe public static implicit operator Body(void* ptr) => new() { Pointer = new(new(ptr)) };

    /// <summary>
    /// Typed wrapper around the raw address so a Body pointer cannot be mixed up with other handle
    /// types.
    /// </summary>
    public record struct Handle(nint Value);
}
