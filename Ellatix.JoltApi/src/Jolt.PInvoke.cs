using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
namespace Ellatix.JoltApi;
/// <summary>
/// A value type that holds only the native handle. Copies share the same native body interface, and
/// every method forwards straight to the native side.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BodyInterface, BodyInterface.Handle>))]
public readonly struct BodyInterface : IInteropHandle<BodyInterface.Handle, BodyInterface>, INullable
{
    /// <summary>
    /// Finalize/initialization
    /// @param inBodyLockInterface Normally this is the const PhysicsSystem::mBodyLockInterface. Since the virtual function is quite slow (it is called a lot), we store a direct pointer for faster access.
    /// @param inBodyManager The body manager singleton.
    /// @param inBroadPhase Broadphase, used to determine if a body needs to be added or removed from the broadphase when activating / deactivating
    /// </summary>
    public void Init(BodyLockInterface bodyLockInterface, BodyManager bodyManager, BroadPhase broadPhase)
        => Jolt.PInvoke.BodyInterface_Init(this, bodyLockInterface, bodyManager, broadPhase);

    /// <summary>
    /// Body creation
    /// Create a rigid body, note that the body is not immediately added to the physics system (considered an optimization if you want to create bodies during simulation, as it avoids locking the broadphase).
    /// Use AddBody or AddBodiesPrepare/AddBodiesFinalize to add it. To avoid allocating, body objects you can also allocate a set of bodies yourself up front and reuse them.
    /// The body ID in the returned rigid body refers to BodyID::cInvalidBodyID when we're out of body ids. In this case the body will not be added.
    /// Note that if you want to create a body and add it at a later point, you should create it using CreateBody with a specific body ID.
    /// </summary>
    public Body CreateBody(BodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateBody(this, settings);

    /// <summary>
    /// Create a soft body, note that the body is not immediately added to the physics system (considered an optimization if you want to create bodies during simulation, as it avoids locking the broadphase).
    /// Use AddBody or AddBodiesPrepare/AddBodiesFinalize to add it. To avoid allocating, body objects you can also allocate a set of bodies yourself up front and reuse them.
    /// The body ID in the returned rigid body refers to BodyID::cInvalidBodyID when we're out of body ids. In this case the body will not be added.
    /// Note that if you want to create a body and add it at a later point, you should create it using CreateBody with a specific body ID.
    /// </summary>
    public Body CreateSoftBody(SoftBodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateSoftBody(this, settings);

    /// <summary>
    /// Create a body with a particular ID. Can be used to revive a destroyed body (can result in loss of determinism if done at different points in time on different machines, use with care).
    /// The body won't be created if the ID is already in use or when the ID is the max value (which is used to represent an invalid body).
    /// </summary>
    public Body CreateBodyWithID(uint bodyID, BodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateBodyWithID(this, bodyID, settings);

    /// <summary>
    /// Create a soft body with a particular ID. Can be used to revive a destroyed body (can result in loss of determinism if done at different points in time on different machines, use with care).
    /// The body won't be created if the ID is already in use or when the ID is the max value (which is used to represent an invalid body).
    /// </summary>
    public Body CreateSoftBodyWithID(uint bodyID, SoftBodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateSoftBodyWithID(this, bodyID, settings);

    /// <summary>
    /// Create the rigid body with an invalid 'body index', used together with InsertBody.
    /// Use this if you want to insert a body into the PhysicsSystem at a later point, this will make sure that you get the ID up front but the body will not be found by the broadphase/narrowphase.
    /// </summary>
    public Body CreateBodyWithoutID(BodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateBodyWithoutID(this, settings);

    /// <summary>
    /// Create the soft body with an invalid 'body index', used together with InsertBody.
    /// Use this if you want to insert a body into the PhysicsSystem at a later point, this will make sure that you get the ID up front but the body will not be found by the broadphase/narrowphase.
    /// </summary>
    public Body CreateSoftBodyWithoutID(SoftBodyCreationSettings settings)
        => Jolt.PInvoke.BodyInterface_CreateSoftBodyWithoutID(this, settings);

    /// <summary>
    /// Destroying bodies
    /// Destroy a body that was created without an ID. Don't use the body pointer anymore after this.
    /// </summary>
    public void DestroyBodyWithoutID(Body body)
        => Jolt.PInvoke.BodyInterface_DestroyBodyWithoutID(this, body);

    /// <summary>
    /// Gives a free body ID to a body made through CreateBodyWithoutID. The result tells whether an
    /// ID could be assigned.
    /// </summary>
    public bool AssignBodyID(Body body)
        => Jolt.PInvoke.BodyInterface_AssignBodyID(this, body);

    /// <summary>
    /// Similar to CreateBodyWithID this will assign a specific BodyID to a body that was created through CreateBodyWithoutID and hasn't been assigned to the PhysicsSystem yet.
    /// Can be used to transform a body that was just created without an ID into one that has an ID (preserving determinism). Returns false if the body ID is already in use or when the ID is the max value (which is used to represent an invalid body).
    /// </summary>
    public bool AssignBodyID(Body body, uint bodyID)
        => Jolt.PInvoke.BodyInterface_AssignBodyID_2(this, body, bodyID);

    /// <summary>
    /// Removes the BodyID from a body and turn it into a body that is no longer part of the PhysicsSystem. Can be called on a body that was created through CreateBodyWithID to turn it into one that was created by CreateBodyWithoutID.
    /// Note that the body should not be part of the PhysicsSystem when calling this function, use RemoveBody if this is not the case.
    /// </summary>
    public Body UnassignBodyID(uint bodyID)
        => Jolt.PInvoke.BodyInterface_UnassignBodyID(this, bodyID);

    /// <summary>
    /// The batch form of UnassignBodyID. The caller supplies storage for the Body results, which
    /// are written in the same order as bodyIDs.
    /// </summary>
    public void UnassignBodyIDs(ReadOnlySpan<uint> bodyIDs, Ptr<Body> bodies)
    {
        unsafe
        {
            // The IDs are pinned while native code reads them; with an empty span the pointer is
            // null and the length is 0. The bodies pointer is not checked against bodyIDs.Length,
            // so it must have room for one Body per ID.
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // The Ptr<Body> is cast to a raw Body* and written to by native code, one entry
                // per ID.
                Jolt.PInvoke.BodyInterface_UnassignBodyIDs(this, __bodyIDsPtr, bodyIDs.Length, (Body*)bodies);
            }
        }
    }

    /// <summary>
    /// Destroys a body by its ID. The ID must no longer be used afterwards.
    /// </summary>
    public void DestroyBody(uint bodyID)
        => Jolt.PInvoke.BodyInterface_DestroyBody(this, bodyID);

    /// <summary>
    /// The batch form of DestroyBody. The IDs are pinned only for the duration of the native call.
    /// </summary>
    public void DestroyBodies(ReadOnlySpan<uint> bodyIDs)
    {
        unsafe
        {
            // With an empty span the pointer is null and the count is 0.
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                Jolt.PInvoke.BodyInterface_DestroyBodies(this, __bodyIDsPtr, bodyIDs.Length);
            }
        }
    }

    /// <summary>
    /// Adds a body that has been created but not added yet; activationMode decides whether it
    /// starts awake.
    /// </summary>
    public void AddBody(uint bodyID, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_AddBody(this, bodyID, activationMode);

    /// <summary>
    /// Remove a body from the PhysicsSystem.
    /// @param inBodyID ID of body to remove
    /// </summary>
    public void RemoveBody(uint bodyID)
        => Jolt.PInvoke.BodyInterface_RemoveBody(this, bodyID);

    /// <summary>
    /// Tells whether the body with this ID is currently part of the physics system.
    /// </summary>
    public bool IsAdded(uint bodyID)
        => Jolt.PInvoke.BodyInterface_IsAdded(this, bodyID);

    /// <summary>
    /// Create a rigid body and add it to the physics system so that it can collide with other bodies. Combines calls to PhysicsSystem::CreateBody and PhysicsSystem::AddBody.
    /// Note that this function may cause misses during collision detection if multiple threads are running. If you need to create bodies from multiple threads consider:
    /// - Creating bodies without adding them (CreateBody)
    /// - Use BodyInterface::AddBodiesPrepare
    /// - Use BodyInterface::AddBodiesFinalize
    /// </summary>
    public uint CreateAndAddBody(BodyCreationSettings settings, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_CreateAndAddBody(this, settings, activationMode);

    /// <summary>
    /// Create a soft body and add it to the physics system so that it can collide with other bodies. Combines calls to PhysicsSystem::CreateSoftBody and PhysicsSystem::AddBody.
    /// Note that this function may cause misses during collision detection if multiple threads are running. If you need to create bodies from multiple threads consider:
    /// - Creating bodies without adding them (CreateSoftBody)
    /// - Use BodyInterface::AddBodiesPrepare
    /// - Use BodyInterface::AddBodiesFinalize
    /// </summary>
    public uint CreateAndAddSoftBody(SoftBodyCreationSettings settings, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_CreateAndAddSoftBody(this, settings, activationMode);

    /// <summary>
    /// Takes a Span rather than a ReadOnlySpan, so the native side may write to the ID array while
    /// removing bodies.
    /// </summary>
    public void RemoveBodies(Span<uint> bodies)
    {
        unsafe
        {
            // Pinned so the GC cannot move the array during the native call.
            fixed (uint* __bodiesPtr = &bodies.GetPinnableReference())
            {
                Jolt.PInvoke.BodyInterface_RemoveBodies(this, __bodiesPtr, bodies.Length);
            }
        }
    }

    /// <summary>
    /// Activating bodies
    /// Activate a body and return its motion state to whatever is set in the MotionType property.
    /// </summary>
    public void ActivateBody(uint bodyID)
        => Jolt.PInvoke.BodyInterface_ActivateBody(this, bodyID);

    /// <summary>
    /// Activate multiple bodies
    /// </summary>
    public void ActivateBodies(ReadOnlySpan<uint> bodyIDs)
    {
        // The unsafe block is needed only for the fixed pointer to the IDs.
        unsafe
        {
            // With an empty span the pointer is null and the length is 0.
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                Jolt.PInvoke.BodyInterface_ActivateBodies(this, __bodyIDsPtr, bodyIDs.Length);
            }
        }
    }

    /// <summary>
    /// Activate all bodies that intersect with the box.
    /// </summary>
    public void ActivateBodiesInAABox(in AABox box, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
        => Jolt.PInvoke.BodyInterface_ActivateBodiesInAABox(this, in box, broadPhaseLayerFilter, objectLayerFilter);

    /// <summary>
    /// Deactivate a body (let it fall asleep).
    /// </summary>
    public void DeactivateBody(uint bodyID)
        => Jolt.PInvoke.BodyInterface_DeactivateBody(this, bodyID);

    /// <summary>
    /// Deactivate multiple bodies.
    /// </summary>
    public void DeactivateBodies(ReadOnlySpan<uint> bodyIDs)
    {
        // Same pinning pattern as ActivateBodies.
        unsafe
        {
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                Jolt.PInvoke.BodyInterface_DeactivateBodies(this, __bodyIDsPtr, bodyIDs.Length);
            }
        }
    }

    // Check if a body is active
    public bool IsActive(uint bodyID)
        => Jolt.PInvoke.BodyInterface_IsActive(this, bodyID);

    /// <summary>
    /// Reset the sleep timer on the shape. This was added to ensure that an object doesn't go to sleep if you reset its position every frame.
    /// </summary>
    public void ResetSleepTimer(uint bodyID)
        => Jolt.PInvoke.BodyInterface_ResetSleepTimer(this, bodyID);

    /// <summary>
    /// Constraints
    /// </summary>
    public TwoBodyConstraint CreateConstraint(TwoBodyConstraintSettings settings, uint bodyID1, uint bodyID2)
        => Jolt.PInvoke.BodyInterface_CreateConstraint(this, settings, bodyID1, bodyID2);

    /// <summary>
    /// Activate the bodies associated with the constraint.
    /// </summary>
    public void ActivateConstraint(TwoBodyConstraint constraint)
        => Jolt.PInvoke.BodyInterface_ActivateConstraint(this, constraint);

    /// <summary>
    /// Shape access
    /// Get the shape of a body. The value returned here will remain valid during the PostSimulation callback, but after that you should call AddRef on it to keep it alive (or use GetShape to do this automatically).
    /// If you're not within a callback that holds a body lock for us, then the shape may be deleted while you're using it.
    /// </summary>
    public Shape GetShape(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetShape(this, bodyID);

    /// <summary>
    /// Change the shape of a body (which changes its mass properties).
    /// @param inBodyID The body ID to change the shape of.
    /// @param inShape The new shape.
    /// @param inUpdateMassProperties If the body is active, this will update the motion properties of the body (player bodies typically avoid being told about mass properties, so you can disable it here).
    /// @param inActivationMode Determines if the shape change will activate the body.
    /// </summary>
    public void SetShape(uint bodyID, Shape shape, bool updateMassProperties, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetShape(this, bodyID, shape, updateMassProperties, activationMode);

    /// <summary>
    /// Tell the physics system that the shape has changed and collision detection information needs to be updated.
    /// @param inBodyID The body ID of the body to notify.
    /// @param inPreviousCenterOfMass The value of Shape::GetCenterOfMass() before the shape was changed with BodyInterface::SetShape.
    /// @param inUpdateMassProperties If the body is active, this will update the motion properties of the body (player bodies typically avoid being told about mass properties, so you can disable it here).
    /// @param inActivationMode Determines if the shape being notified will activate the body.
    /// </summary>
    public void NotifyShapeChanged(uint bodyID, float3 previousCenterOfMass, bool updateMassProperties, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_NotifyShapeChanged(this, bodyID, previousCenterOfMass, updateMassProperties, activationMode);

    /// <summary>
    /// Body access
    /// Update the object layer of a body after it has been created. Note that this requires the object to be re-inserted into the broadphase which can be an expensive operation. If you want to check if a collision between 2 objects is valid, use PhysicsSystem::SetObjectLayerPairFilter instead.
    /// </summary>
    public void SetObjectLayer(uint bodyID, ushort layer)
        => Jolt.PInvoke.BodyInterface_SetObjectLayer(this, bodyID, layer);

    /// <summary>
    /// Get the object layer of a body.
    /// </summary>
    public ushort GetObjectLayer(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetObjectLayer(this, bodyID);

    /// <summary>
    /// Set position and rotation of a body (this determines where the center of mass of the body will be).
    /// </summary>
    public void SetPositionAndRotation(uint bodyID, float3 position, floatQuat rotation, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetPositionAndRotation(this, bodyID, position, rotation, activationMode);

    /// <summary>
    /// Like SetPositionAndRotation, but it only updates the body when the new values differ from
    /// the current ones.
    /// </summary>
    public void SetPositionAndRotationWhenChanged(uint bodyID, float3 position, floatQuat rotation, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetPositionAndRotationWhenChanged(this, bodyID, position, rotation, activationMode);

    /// <summary>
    /// Get position and rotation of a body (this is the center of mass)
    /// </summary>
    public void GetPositionAndRotation(uint bodyID, out float3 position, out floatQuat rotation)
        => Jolt.PInvoke.BodyInterface_GetPositionAndRotation(this, bodyID, out position, out rotation);

    /// <summary>
    /// Update just the position of a body (this determines where the center of mass of the body will be).
    /// </summary>
    public void SetPosition(uint bodyID, float3 position, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetPosition(this, bodyID, position, activationMode);

    /// <summary>
    /// Get just the position of the body (this is the center of mass of the body).
    /// </summary>
    public float3 GetPosition(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetPosition(this, bodyID);

    /// <summary>
    /// Get the position (in world space) of the center of mass of the body. This takes the OffsetCenterOfMassShape into account.
    /// </summary>
    public float3 GetCenterOfMassPosition(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetCenterOfMassPosition(this, bodyID);

    /// <summary>
    /// Update just the rotation of a body (this determines where the center of mass of the body will be).
    /// </summary>
    public void SetRotation(uint bodyID, floatQuat rotation, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetRotation(this, bodyID, rotation, activationMode);

    /// <summary>
    /// Get just the rotation of the body.
    /// </summary>
    public floatQuat GetRotation(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetRotation(this, bodyID);

    /// <summary>
    /// Get the world transform of the body (also known as the 'world matrix').
    /// @param inBodyID The body ID of the body to get
    /// </summary>
    public float4x4 GetWorldTransform(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetWorldTransform(this, bodyID);

    /// <summary>
    /// Get the center of mass transform of the body also known as the 'center of mass matrix'.
    /// @param inBodyID The body ID of the body to get
    /// </summary>
    public float4x4 GetCenterOfMassTransform(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetCenterOfMassTransform(this, bodyID);

    /// <summary>
    /// Move a kinematic body.
    /// @param inBodyID ID of body to move.
    /// @param inTargetPosition Position where center of mass will be after delta time.
    /// @param inTargetRotation Rotation where body will be after delta time.
    /// @param inDeltaTime Delta time (1 / physics update frequency).
    /// </summary>
    public void MoveKinematic(uint bodyID, float3 targetPosition, floatQuat targetRotation, float deltaTime)
        => Jolt.PInvoke.BodyInterface_MoveKinematic(this, bodyID, targetPosition, targetRotation, deltaTime);

    // Velocities
    public void SetLinearAndAngularVelocity(uint bodyID, float3 linearVelocity, float3 angularVelocity)
        => Jolt.PInvoke.BodyInterface_SetLinearAndAngularVelocity(this, bodyID, linearVelocity, angularVelocity);

    /// <summary>
    /// Both velocities are read in a single native call rather than two.
    /// </summary>
    public void GetLinearAndAngularVelocity(uint bodyID, out float3 linearVelocity, out float3 angularVelocity)
        => Jolt.PInvoke.BodyInterface_GetLinearAndAngularVelocity(this, bodyID, out linearVelocity, out angularVelocity);

    /// <summary>
    /// Replaces the linear velocity; AddLinearVelocity adds to it instead.
    /// </summary>
    public void SetLinearVelocity(uint bodyID, float3 linearVelocity)
        => Jolt.PInvoke.BodyInterface_SetLinearVelocity(this, bodyID, linearVelocity);

    /// <summary>
    /// Returns the linear velocity of the body.
    /// </summary>
    public float3 GetLinearVelocity(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetLinearVelocity(this, bodyID);

    /// <summary>
    /// Add to the linear velocity of a body.
    /// </summary>
    public void AddLinearVelocity(uint bodyID, float3 linearVelocity)
        => Jolt.PInvoke.BodyInterface_AddLinearVelocity(this, bodyID, linearVelocity);

    /// <summary>
    /// Add to both the linear an angular velocity of a body at once, more efficient than calling AddLinearVelocity and AddAngularVelocity separately.
    /// </summary>
    public void AddLinearAndAngularVelocity(uint bodyID, float3 linearVelocity, float3 angularVelocity)
        => Jolt.PInvoke.BodyInterface_AddLinearAndAngularVelocity(this, bodyID, linearVelocity, angularVelocity);

    /// <summary>
    /// Replaces the angular velocity of the body.
    /// </summary>
    public void SetAngularVelocity(uint bodyID, float3 angularVelocity)
        => Jolt.PInvoke.BodyInterface_SetAngularVelocity(this, bodyID, angularVelocity);

    /// <summary>
    /// Returns the angular velocity of the body.
    /// </summary>
    public float3 GetAngularVelocity(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetAngularVelocity(this, bodyID);

    /// <summary>
    /// Velocity of a point on the body.
    /// </summary>
    public float3 GetPointVelocity(uint bodyID, float3 point)
        => Jolt.PInvoke.BodyInterface_GetPointVelocity(this, bodyID, point);

    /// <summary>
    /// Sets position, rotation and both velocities in one native call.
    /// </summary>
    public void SetPositionRotationAndVelocity(uint bodyID, float3 position, floatQuat rotation, float3 linearVelocity, float3 angularVelocity)
        => Jolt.PInvoke.BodyInterface_SetPositionRotationAndVelocity(this, bodyID, position, rotation, linearVelocity, angularVelocity);

    /// <summary>
    /// Update forces that act on body. Note that updates are cumulative: F_total = Sum(F_i).
    /// </summary>
    public void AddForce(uint bodyID, float3 force, Activation activationMode = Activation.Activate)
        => Jolt.PInvoke.BodyInterface_AddForce(this, bodyID, force, activationMode);

    /// <summary>
    /// The force acts at a world point, so it can also add torque. The default activation wakes the
    /// body.
    /// </summary>
    public void AddForce(uint bodyID, float3 force, float3 point, Activation activationMode = Activation.Activate)
        => Jolt.PInvoke.BodyInterface_AddForce_2(this, bodyID, force, point, activationMode);

    /// <summary>
    /// Torque adds up the same way forces do.
    /// </summary>
    public void AddTorque(uint bodyID, float3 torque, Activation activationMode = Activation.Activate)
        => Jolt.PInvoke.BodyInterface_AddTorque(this, bodyID, torque, activationMode);

    /// <summary>
    /// Force and torque are added in a single native call.
    /// </summary>
    public void AddForceAndTorque(uint bodyID, float3 force, float3 torque, Activation activationMode = Activation.Activate)
        => Jolt.PInvoke.BodyInterface_AddForceAndTorque(this, bodyID, force, torque, activationMode);

    /// <summary>
    /// Update impulses that act on body. Note that updates are cumulative: I_total = Sum(I_i).
    /// Unit is N s or kg m/s.
    /// </summary>
    public void AddImpulse(uint bodyID, float3 impulse)
        => Jolt.PInvoke.BodyInterface_AddImpulse(this, bodyID, impulse);

    /// <summary>
    /// The impulse acts at a point, so it can also change angular velocity.
    /// </summary>
    public void AddImpulse(uint bodyID, float3 impulse, float3 point)
        => Jolt.PInvoke.BodyInterface_AddImpulse_2(this, bodyID, impulse, point);

    /// <summary>
    /// Angular impulses add up the same way linear impulses do.
    /// </summary>
    public void AddAngularImpulse(uint bodyID, float3 angularImpulse)
        => Jolt.PInvoke.BodyInterface_AddAngularImpulse(this, bodyID, angularImpulse);

    /// <summary>
    /// This function will apply buoyancy impulse to body.
    /// @param inBodyID ID of body to apply the impulse to.
    /// @param inSurfacePosition A position on the fluid surface.
    /// @param inSurfaceNormal The normal on the surface (should point up).
    /// @param inBuoyancy Buoyancy factor of this body.
    /// @param inLinearDrag Linear drag factor.
    /// @param inAngularDrag Angular drag factor.
    /// @param inFluidVelocity Velocity of the fluid.
    /// @param inGravity Gravity vector (m/s^2).
    /// @param inDeltaTime Time step in seconds.
    /// @return true if the body is submerged.
    /// </summary>
    public bool ApplyBuoyancyImpulse(uint bodyID, float3 surfacePosition, float3 surfaceNormal, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime)
        => Jolt.PInvoke.BodyInterface_ApplyBuoyancyImpulse(this, bodyID, surfacePosition, surfaceNormal, buoyancy, linearDrag, angularDrag, fluidVelocity, gravity, deltaTime);

    /// <summary>
    /// This indicates the type of physics simulation of the body.
    /// </summary>
    public BodyType GetBodyType(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetBodyType(this, bodyID);

    /// <summary>
    /// What type of motion a simulated body can perform.
    /// </summary>
    public void SetMotionType(uint bodyID, MotionType motionType, Activation activationMode)
        => Jolt.PInvoke.BodyInterface_SetMotionType(this, bodyID, motionType, activationMode);

    /// <summary>
    /// Returns the motion type that was set with SetMotionType.
    /// </summary>
    public MotionType GetMotionType(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetMotionType(this, bodyID);

    /// <summary>
    /// Motion quality, or how well it detects collisions when it has a high velocity.
    /// </summary>
    public void SetMotionQuality(uint bodyID, MotionQuality motionQuality)
        => Jolt.PInvoke.BodyInterface_SetMotionQuality(this, bodyID, motionQuality);

    /// <summary>
    /// Returns the motion quality that was set with SetMotionQuality.
    /// </summary>
    public MotionQuality GetMotionQuality(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetMotionQuality(this, bodyID);

    /// <summary>
    /// Get inverse inertia matrix (I^-1). You probably want to use GetWorldSpaceInverseInertia instead.
    /// </summary>
    public float4x4 GetInverseInertia(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetInverseInertia(this, bodyID);

    /// <summary>
    /// Restitution (how bouncy a body is when it collides, 0 = completely inelastic, 1 = completely elastic)
    /// </summary>
    public void SetRestitution(uint bodyID, float restitution)
        => Jolt.PInvoke.BodyInterface_SetRestitution(this, bodyID, restitution);

    /// <summary>
    /// Returns the restitution of the body.
    /// </summary>
    public float GetRestitution(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetRestitution(this, bodyID);

    /// <summary>
    /// Friction when contacting other surfaces.
    /// </summary>
    public void SetFriction(uint bodyID, float friction)
        => Jolt.PInvoke.BodyInterface_SetFriction(this, bodyID, friction);

    /// <summary>
    /// Returns the friction of the body.
    /// </summary>
    public float GetFriction(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetFriction(this, bodyID);

    /// <summary>
    /// How much this body is affected by gravity when updating velocity.
    /// </summary>
    public void SetGravityFactor(uint bodyID, float gravityFactor)
        => Jolt.PInvoke.BodyInterface_SetGravityFactor(this, bodyID, gravityFactor);

    /// <summary>
    /// Returns the gravity factor of the body.
    /// </summary>
    public float GetGravityFactor(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetGravityFactor(this, bodyID);

    /// <summary>
    /// Velocity limits, handled by EMotionType::Dynamic bodies.
    /// </summary>
    public void SetMaxLinearVelocity(uint bodyID, float linearVelocity)
        => Jolt.PInvoke.BodyInterface_SetMaxLinearVelocity(this, bodyID, linearVelocity);

    /// <summary>
    /// Returns the maximum linear velocity of the body.
    /// </summary>
    public float GetMaxLinearVelocity(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetMaxLinearVelocity(this, bodyID);

    /// <summary>
    /// Sets the angular velocity limit.
    /// </summary>
    public void SetMaxAngularVelocity(uint bodyID, float angularVelocity)
        => Jolt.PInvoke.BodyInterface_SetMaxAngularVelocity(this, bodyID, angularVelocity);

    /// <summary>
    /// Returns the maximum angular velocity of the body.
    /// </summary>
    public float GetMaxAngularVelocity(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetMaxAngularVelocity(this, bodyID);

    /// <summary>
    /// Manifold reduction
    /// </summary>
    public void SetUseManifoldReduction(uint bodyID, bool useReduction)
        => Jolt.PInvoke.BodyInterface_SetUseManifoldReduction(this, bodyID, useReduction);

    /// <summary>
    /// Returns the manifold reduction setting of the body.
    /// </summary>
    public bool GetUseManifoldReduction(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetUseManifoldReduction(this, bodyID);

    /// <summary>
    /// Body is a sensor. This means that we will detect collisions and report contacts (e.g. CharacterBase::HasCollidedWith), but we will not generate contact forces for the body.
    /// </summary>
    public void SetIsSensor(uint bodyID, bool isSensor)
        => Jolt.PInvoke.BodyInterface_SetIsSensor(this, bodyID, isSensor);

    /// <summary>
    /// Returns the sensor flag of the body.
    /// </summary>
    public bool IsSensor(uint bodyID)
        => Jolt.PInvoke.BodyInterface_IsSensor(this, bodyID);

    /// <summary>
    /// Collision filtering info
    /// </summary>
    public void SetCollisionGroup(uint bodyID, CollisionGroup collisionGroup)
        => Jolt.PInvoke.BodyInterface_SetCollisionGroup(this, bodyID, collisionGroup);

    /// <summary>
    /// Returns the collision group of the body.
    /// </summary>
    public CollisionGroup GetCollisionGroup(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetCollisionGroup(this, bodyID);

    /// <summary>
    /// Shapes
    /// Get the shape of this body with its world transform.
    /// </summary>
    public TransformedShape GetTransformedShape(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetTransformedShape(this, bodyID);

    /// <summary>
    /// Other properties
    /// </summary>
    public ulong GetUserData(uint bodyID)
        => Jolt.PInvoke.BodyInterface_GetUserData(this, bodyID);

    /// <summary>
    /// Stores an opaque 64-bit value for the caller; this wrapper never reads it.
    /// </summary>
    public void SetUserData(uint bodyID, ulong userData)
        => Jolt.PInvoke.BodyInterface_SetUserData(this, bodyID, userData);

    /// <summary>
    /// subShapeID chooses which part of a compound shape the material is read from.
    /// </summary>
    public PhysicsMaterial GetMaterial(uint bodyID, uint subShapeID)
        => Jolt.PInvoke.BodyInterface_GetMaterial(this, bodyID, subShapeID);

    /// <summary>
    /// Clears the cached contacts for this body.
    /// </summary>
    public void InvalidateContactCache(uint bodyID)
        => Jolt.PInvoke.BodyInterface_InvalidateContactCache(this, bodyID);

    /// <summary>
    /// Batch actions
    /// Set the positions and rotations of multiple bodies at once.
    /// </summary>
    public void SetPositionsAndRotations(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> positions, ReadOnlySpan<floatQuat> rotations, Activation activation = Activation.Activate)
    {
        unsafe
        {
            fixed (float3* __positionsPtr = &positions.GetPinnableReference())
            fixed (floatQuat* __rotationsPtr = &rotations.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // Checked only after pinning, so a short span throws before any native call; each
                // body ID needs a matching position or the native side would read past the end.
                // Example: 3 IDs with 2 positions throws here, while 3 IDs with 4 positions
                // passes.
                if (positions.Length < bodyIDs.Length)
                    throw new ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
                // Same rule for rotations. Longer spans are allowed, and their full lengths are
                // passed on beside the ID count.
                if (rotations.Length < bodyIDs.Length)
                    throw new ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
                // Lengths go over as nuint, so the native side gets sizes it can compare itself.
                // Only the first bodyIDs.Length entries of each array pair up with an ID.
                Jolt.PInvoke.BodyInterface_SetPositionsAndRotations(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __positionsPtr, (nuint)positions.Length, __rotationsPtr, (nuint)rotations.Length, activation);
            }
        }
    }

    /// <summary>
    /// Set the positions and rotations of multiple bodies, only updating those that changed.
    /// </summary>
    public void SetPositionsAndRotationsWhenChanged(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> positions, ReadOnlySpan<floatQuat> rotations, Activation activation = Activation.Activate)
    {
        unsafe
        {
            fixed (float3* __positionsPtr = &positions.GetPinnableReference())
            fixed (floatQuat* __rotationsPtr = &rotations.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // Same length rule as SetPositionsAndRotations: a short span throws before native
                // code can read past its end.
                if (positions.Length < bodyIDs.Length)
                    throw new ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
                // Rotations must also cover every ID. Extra elements are passed along but do not
                // pair with any ID.
                if (rotations.Length < bodyIDs.Length)
                    throw new ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
                // The full lengths of all three spans are forwarded, and the ID count decides how
                // many bodies are visited.
                Jolt.PInvoke.BodyInterface_SetPositionsAndRotationsWhenChanged(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __positionsPtr, (nuint)positions.Length, __rotationsPtr, (nuint)rotations.Length, activation);
            }
        }
    }

    /// <summary>
    /// Move multiple kinematic bodies at once.
    /// @param inBodyIDs The IDs of the bodies.
    /// @param inPositions The target positions of the bodies.
    /// @param inRotations The target rotations of the bodies.
    /// @param inDeltaTime Delta time (1 / physics update frequency).
    /// </summary>
    public void MoveKinematics(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> positions, ReadOnlySpan<floatQuat> rotations, float deltaTime)
    {
        unsafe
        {
            fixed (float3* __positionsPtr = &positions.GetPinnableReference())
            fixed (floatQuat* __rotationsPtr = &rotations.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // Each kinematic body needs one target position; fewer positions than IDs throws
                // before the native call.
                if (positions.Length < bodyIDs.Length)
                    throw new ArgumentException("positions must hold at least one element per body ID.", nameof(positions));
                // Each kinematic body also needs one target rotation.
                if (rotations.Length < bodyIDs.Length)
                    throw new ArgumentException("rotations must hold at least one element per body ID.", nameof(rotations));
                // The same deltaTime applies to every body in the batch.
                Jolt.PInvoke.BodyInterface_MoveKinematics(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __positionsPtr, (nuint)positions.Length, __rotationsPtr, (nuint)rotations.Length, deltaTime);
            }
        }
    }

    public void SetLinearAndAngularVelocities(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> linearVelocities, ReadOnlySpan<float3> angularVelocities)
    {
        unsafe
        {
            fixed (float3* __angularVelocitiesPtr = &angularVelocities.GetPinnableReference())
            fixed (float3* __linearVelocitiesPtr = &linearVelocities.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // One linear velocity is needed per body ID; a short span throws before native
                // code runs.
                if (linearVelocities.Length < bodyIDs.Length)
                    throw new ArgumentException("linearVelocities must hold at least one element per body ID.", nameof(linearVelocities));
                // One angular velocity is needed per body ID as well.
                if (angularVelocities.Length < bodyIDs.Length)
                    throw new ArgumentException("angularVelocities must hold at least one element per body ID.", nameof(angularVelocities));
                // Linear and angular velocities pair with IDs by index, so entry i of each span
                // goes to bodyIDs[i].
                Jolt.PInvoke.BodyInterface_SetLinearAndAngularVelocities(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __linearVelocitiesPtr, (nuint)linearVelocities.Length, __angularVelocitiesPtr, (nuint)angularVelocities.Length);
            }
        }
    }

    public void AddForces(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> forces, Activation activation = Activation.Activate)
    {
        unsafe
        {
            fixed (float3* __forcesPtr = &forces.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // One force is needed per body ID; a short span throws before the native call.
                if (forces.Length < bodyIDs.Length)
                    throw new ArgumentException("forces must hold at least one element per body ID.", nameof(forces));
                // Forces pair with IDs by index, and the one activation mode applies to all of
                // them.
                Jolt.PInvoke.BodyInterface_AddForces(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __forcesPtr, (nuint)forces.Length, activation);
            }
        }
    }

    /// <summary>
    /// For the supplied bodies add the impulses.
    /// Note that this function does not change the velocities of static bodies so adding an impulse to a static body will have no effect.
    /// </summary>
    public void AddImpulses(ReadOnlySpan<uint> bodyIDs, ReadOnlySpan<float3> impulses)
    {
        unsafe
        {
            fixed (float3* __impulsesPtr = &impulses.GetPinnableReference())
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // One impulse is needed per body ID; a short span throws before the native call.
                if (impulses.Length < bodyIDs.Length)
                    throw new ArgumentException("impulses must hold at least one element per body ID.", nameof(impulses));
                // Impulses pair with IDs by index.
                Jolt.PInvoke.BodyInterface_AddImpulses(this, __bodyIDsPtr, (nuint)bodyIDs.Length, __impulsesPtr, (nuint)impulses.Length);
            }
        }
    }

    /// <summary>
    /// Prepare adding multiple bodies at once.
    /// @return Batch object that holds the prepared state for adding the bodies.
    /// </summary>
    public BodyAddBatch PrepareAddBodies(ReadOnlySpan<uint> bodyIDs)
    {
        unsafe
        {
            fixed (uint* __bodyIDsPtr = &bodyIDs.GetPinnableReference())
            {
                // The native batch result is wrapped straight into a BodyAddBatch. The ID memory
                // is pinned only for this call, so native code must not keep the pointer once the
                // call returns.
                return new(Jolt.PInvoke.BodyInterface_PrepareAddBodies(this, __bodyIDsPtr, (nuint)bodyIDs.Length));
            }
        }
    }

    /// <summary>
    /// Wraps the raw native pointer. Equality compares only the pointer value.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// A default BodyInterface has a zero pointer and counts as null; calling methods on it passes
    /// that null pointer to native code.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw pointer without checking it, so a null input gives a value where IsNull is true.
    /// </summary>
    public static unsafe implicit operator BodyInterface(void* ptr) => new() { Pointer = new(new nint(ptr)), };
    public required Handle Pointer { get; init; }
}
