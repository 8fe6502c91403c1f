using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// A virtual character using no physics, moves only on collision queries (raycasts/shape casts). Note that
/// if you want a shape cast to not perform back face culling when you're inside a triangle you should mark
/// your triangle shape convex (see MeshShapeSettings::mActiveEdgeCosThresholdAngle), which will then also do
/// a back face check and in addition gives you multiple contact points.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterVirtual, CharacterVirtual.Handle>))]
public readonly partial struct CharacterVirtual : IDisposable, IInteropHandle<CharacterVirtual.Handle, CharacterVirtual>, INullable
{
    /// <summary>
    /// Constructor
    /// </summary>
    public static CharacterVirtual Create(CharacterVirtualSettings settings, float3 position, floatQuat rotation,
        ulong userData, PhysicsSystem system) => Jolt.PInvoke.CharacterVirtual_Create(settings, position, rotation, userData, system);

    /// <summary>
    /// Constructor
    /// </summary>
    public static CharacterVirtual Create(CharacterVirtualSettings settings, float3 position, floatQuat rotation, PhysicsSystem system) =>
        Jolt.PInvoke.CharacterVirtual_Create_2(settings, position, rotation, system);

    /// <summary>
    /// Get the ID of this character
    /// </summary>
    public uint GetID() => Jolt.PInvoke.CharacterVirtual_GetID(this);

    /// <summary>
    /// Set the contact listener
    /// </summary>
    public void SetListener(CharacterContactListener listener) => Jolt.PInvoke.CharacterVirtual_SetListener(this, listener);

    /// <summary>
    /// Get the current contact listener
    /// </summary>
    public CharacterContactListener GetListener() => Jolt.PInvoke.CharacterVirtual_GetListener(this);

    /// <summary>
    /// Set the character vs character collision interface
    /// </summary>
    public void SetCharacterVsCharacterCollision(CharacterVsCharacterCollision characterVsCharacterCollision) =>
        Jolt.PInvoke.CharacterVirtual_SetCharacterVsCharacterCollision(this, characterVsCharacterCollision);

    /// <summary>
    /// Linear velocity of the character (m / s)
    /// </summary>
    public float3 GetLinearVelocity() => Jolt.PInvoke.CharacterVirtual_GetLinearVelocity(this);

    /// <summary>
    /// Set the linear velocity of the character (m / s)
    /// </summary>
    public void SetLinearVelocity(float3 linearVelocity) => Jolt.PInvoke.CharacterVirtual_SetLinearVelocity(this, linearVelocity);

    /// <summary>
    /// Position of the character
    /// </summary>
    public float3 GetPosition() => Jolt.PInvoke.CharacterVirtual_GetPosition(this);

    /// <summary>
    /// Set the position of the character
    /// </summary>
    public void SetPosition(float3 position) => Jolt.PInvoke.CharacterVirtual_SetPosition(this, position);

    /// <summary>
    /// Rotation of the character
    /// </summary>
    public floatQuat GetRotation() => Jolt.PInvoke.CharacterVirtual_GetRotation(this);

    /// <summary>
    /// Set the rotation of the character
    /// </summary>
    public void SetRotation(floatQuat rotation) => Jolt.PInvoke.CharacterVirtual_SetRotation(this, rotation);

    /// <summary>
    /// Calculates the center of mass of the character
    /// </summary>
    public float3 GetCenterOfMassPosition() => Jolt.PInvoke.CharacterVirtual_GetCenterOfMassPosition(this);

    /// <summary>
    /// Calculates the world transform of the character. This is the transform for the entire character, using the shape's surface as the transform's position rather than the center of mass, which is useful for rendering.
    /// </summary>
    public float4x4 GetWorldTransform() => Jolt.PInvoke.CharacterVirtual_GetWorldTransform(this);

    /// <summary>
    /// Calculates the transform for this character's center of mass
    /// </summary>
    public float4x4 GetCenterOfMassTransform() => Jolt.PInvoke.CharacterVirtual_GetCenterOfMassTransform(this);

    /// <summary>
    /// Character mass (kg)
    /// </summary>
    public float GetMass() => Jolt.PInvoke.CharacterVirtual_GetMass(this);

    /// <summary>
    /// Set the value for the character mass (see mMass)
    /// </summary>
    public void SetMass(float mass) => Jolt.PInvoke.CharacterVirtual_SetMass(this, mass);

    /// <summary>
    /// Max force that can be exerted by the character to move
    /// </summary>
    public float GetMaxStrength() => Jolt.PInvoke.CharacterVirtual_GetMaxStrength(this);

    /// <summary>
    /// Set the value for the max strength (see mMaxStrength)
    /// </summary>
    public void SetMaxStrength(float maxStrength) => Jolt.PInvoke.CharacterVirtual_SetMaxStrength(this, maxStrength);

    /// <summary>
    /// Rate of inward penetration correction for recovery
    /// </summary>
    public float GetPenetrationRecoverySpeed() => Jolt.PInvoke.CharacterVirtual_GetPenetrationRecoverySpeed(this);

    /// <summary>
    /// Set the rate of inward penetration correction for recovery see mPenetrationRecoverySpeed)
    /// </summary>
    public void SetPenetrationRecoverySpeed(float speed) => Jolt.PInvoke.CharacterVirtual_SetPenetrationRecoverySpeed(this, speed);

    /// <summary>
    /// When colliding with triangle meshes, apply the normal of the hit only (flat), or apply internal edge removal (see Jolt::EActiveEdgeMode). This can be used to make a character walk smoothly over a tessellated surface.
    /// </summary>
    public bool GetEnhancedInternalEdgeRemoval() => (bool)Jolt.PInvoke.CharacterVirtual_GetEnhancedInternalEdgeRemoval(this);

    /// <summary>
    /// When colliding with triangle meshes, apply the normal of the hit only (flat), or apply internal edge removal (see Jolt::EActiveEdgeMode). This can be used to make a character walk smoothly over a tessellated surface.
    /// </summary>
    public void SetEnhancedInternalEdgeRemoval(bool apply) => Jolt.PInvoke.CharacterVirtual_SetEnhancedInternalEdgeRemoval(this, (Bool8)apply);

    /// <summary>
    /// Max collision distance used to detect objects around the character (resulting penetrations can be up to half of this).
    /// </summary>
    public float GetCharacterPadding() => Jolt.PInvoke.CharacterVirtual_GetCharacterPadding(this);

    /// <summary>
    /// Max number of hits to collect
    /// </summary>
    public uint GetMaxNumHits() => Jolt.PInvoke.CharacterVirtual_GetMaxNumHits(this);

    /// <summary>
    /// Set the max number of hits to collect (see mMaxNumHits)
    /// </summary>
    public void SetMaxNumHits(uint maxHits) => Jolt.PInvoke.CharacterVirtual_SetMaxNumHits(this, maxHits);

    /// <summary>
    /// The threshold for when to apply hit reduction
    /// </summary>
    public float GetHitReductionCosMaxAngle() => Jolt.PInvoke.CharacterVirtual_GetHitReductionCosMaxAngle(this);

    /// <summary>
    /// Set the threshold for when to apply hit reduction (see mHitReductionCosMaxAngle)
    /// </summary>
    public void SetHitReductionCosMaxAngle(float cosMaxAngle) => Jolt.PInvoke.CharacterVirtual_SetHitReductionCosMaxAngle(this, cosMaxAngle);

    /// <summary>
    /// Was MaxHits exceeded
    /// </summary>
    public bool GetMaxHitsExceeded() => (bool)Jolt.PInvoke.CharacterVirtual_GetMaxHitsExceeded(this);

    /// <summary>
    /// Offset of the shape from the position of the character
    /// </summary>
    public float3 GetShapeOffset() => Jolt.PInvoke.CharacterVirtual_GetShapeOffset(this);

    /// <summary>
    /// Set the offset of the shape from the position of the character
    /// </summary>
    public void SetShapeOffset(float3 shapeOffset) => Jolt.PInvoke.CharacterVirtual_SetShapeOffset(this, shapeOffset);

    /// <summary>
    /// Get the user data of the character
    /// </summary>
    public ulong GetUserData() => Jolt.PInvoke.CharacterVirtual_GetUserData(this);

    /// <summary>
    /// This is a bitfield that can store extra information about the specific character instance. It is a 64 bit variable so you can for example store a pointer.
    /// </summary>
    public void SetUserData(ulong userData) => Jolt.PInvoke.CharacterVirtual_SetUserData(this, userData);

    /// <summary>
    /// Access to the internal rigidbody that this character uses (only valid while the CharacterVirtual is not being updated as it is removed from the physics system during the update)
    /// </summary>
    public uint GetInnerBodyID() => Jolt.PInvoke.CharacterVirtual_GetInnerBodyID(this);

    /// <summary>
    /// This function can be used to prevent the character from sliding down steep slopes (reduce velocity so that the character cannot move down the slope).
    /// </summary>
    public float3 CancelVelocityTowardsSteepSlopes(float3 desiredVelocity) => Jolt.PInvoke.CharacterVirtual_CancelVelocityTowardsSteepSlopes(this, desiredVelocity);

    /// <summary>
    /// Start tracking contact changes.
    /// </summary>
    public void StartTrackingContactChanges() => Jolt.PInvoke.CharacterVirtual_StartTrackingContactChanges(this);

    /// <summary>
    /// Finish tracking contact changes.
    /// </summary>
    public void FinishTrackingContactChanges() => Jolt.PInvoke.CharacterVirtual_FinishTrackingContactChanges(this);

    /// <summary>
    /// Main update function. Moves the character according to its current velocity (so before calling this you want to update mLinearVelocity) using a simple
    /// 'collide and slide' algorithm, then detects whether the character is supported by the ground in the new position.
    /// </summary>
    public void Update(float deltaTime, float3 gravity, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter,
        BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator) => Jolt.PInvoke.CharacterVirtual_Update(this, deltaTime, gravity,
        broadPhaseLayerFilter, objectLayerFilter, bodyFilter, shapeFilter, allocator);

    /// <summary>
    /// Check if we're walking up stairs (or any discontinuity of a given height).
    /// </summary>
    public bool CanWalkStairs(float3 linearVelocity) => (bool)Jolt.PInvoke.CharacterVirtual_CanWalkStairs(this, linearVelocity);

    /// <summary>
    /// Move the character up stairs (or any discontinuity of a given height).
    /// </summary>
    public bool WalkStairs(float deltaTime, float3 stepUp, float3 stepForward, float3 stepForwardTest, float3 stepDownExtra,
        BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter,
        ShapeFilter shapeFilter, TempAllocator allocator) => (bool)Jolt.PInvoke.CharacterVirtual_WalkStairs(this, deltaTime, stepUp, stepForward, stepForwardTest, stepDownExtra,
        broadPhaseLayerFilter, objectLayerFilter, bodyFilter, shapeFilter, allocator);

    /// <summary>
    /// Call this after Update and WalkStairs to resolve any overlapping state and move the character to the sticky to floor position.
    /// stepDown: The step down as calculated by GetStepDownSettings().mStepDown when the player is not jumping, may be zero
    /// </summary>
    public bool StickToFloor(float3 stepDown, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter,
        BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator) => (bool)Jolt.PInvoke.CharacterVirtual_StickToFloor(this, stepDown,
        broadPhaseLayerFilter, objectLayerFilter, bodyFilter, shapeFilter, allocator);

    /// <summary>
    /// Update function that updates the character velocity and position using stair walking and sticky floor walking. Uses current velocity, when on the ground,
    /// will take floor velocity into account and write this to the body. Note that if you jump from a moving platform, you will keep
    /// your momentum, you can call CharacterVirtual::ClearFloorVelocity() to clear this.
    /// </summary>
    public void ExtendedUpdate(float deltaTime, float3 gravity, in ExtendedUpdateSettings settings, BroadPhaseLayerFilter broadPhaseLayerFilter,
        ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator) => Jolt.PInvoke.CharacterVirtual_ExtendedUpdate(this, deltaTime, gravity, in settings,
        broadPhaseLayerFilter, objectLayerFilter, bodyFilter, shapeFilter, allocator);

    /// <summary>
    /// Checks collision around character to see if it is still colliding with anything, reports any contacts to mListener.
    /// Must be called after each time the shape is changed or moved outside of the Update function.
    /// </summary>
    public void RefreshContacts(BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter,
        BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator) => Jolt.PInvoke.CharacterVirtual_RefreshContacts(this, broadPhaseLayerFilter, objectLayerFilter,
        bodyFilter, shapeFilter, allocator);

    /// <summary>
    /// Update the ground velocity.
    /// </summary>
    public void UpdateGroundVelocity() => Jolt.PInvoke.CharacterVirtual_UpdateGroundVelocity(this);


    /// <summary>
    /// Switch the shape of the character, using maxPenetrationDepth to check for collisions with the new shape.
    /// </summary>
    public bool SetShape(Shape shape, float maxPenetrationDepth, BroadPhaseLayerFilter broadPhaseLayerFilter,
        ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator) =>
        (bool)Jolt.PInvoke.CharacterVirtual_SetShape(this, shape, maxPenetrationDepth, broadPhaseLayerFilter, objectLayerFilter, bodyFilter,
        shapeFilter, allocator);

    /// <summary>
    /// Override the shape of the inner rigid body
    /// </summary>
    public void SetInnerBodyShape(Shape shape) => Jolt.PInvoke.CharacterVirtual_SetInnerBodyShape(this, shape);

    /// <summary>
    /// Returns the shape of the character positioned and rotated in the world
    /// </summary>
    public TransformedShape GetTransformedShape() => Jolt.PInvoke.CharacterVirtual_GetTransformedShape(this);

    /// <summary>
    /// Check collision around character to see if it is still colliding with anything, returns the number of hits.
    /// </summary>
    /// <param name="position">The position to check for collisions (can differ from the character position to do things like step up stairs)</param>
    /// <param name="rotation">The rotation to check for collisions</param>
    /// <param name="movementDirection">The movement direction to check for collisions</param>
    /// <param name="maxSeparationDistance">How far to scan outside of the shape for hits</param>
    /// <param name="shape">The shape to check against</param>
    /// <param name="baseOffset">All hit results will be returned relative to this offset, can be zero to get results in world position, but when you're testing up against the floor should be set up along the movement direction to prevent large floating point errors</param>
    /// <param name="results">The actual results of the query</param>
    /// <param name="totalHits">The actual number of hits found</param>
    /// <param name="broadPhaseLayerFilter">The filter that determines the layers to use during the broad phase</param>
    /// <param name="objectLayerFilter">The filter that determines the object layers to collide with</param>
    /// <param name="bodyFilter">Allows you to selectively ignore individual bodies</param>
    /// <param name="shapeFilter">Allows you to ignore certain shapes</param>
    public unsafe uint CheckCollision(
        float3 position,
        floatQuat rotation,
        float3 movementDirection,
        float maxSeparationDistance,
        Shape shape,
        float3 baseOffset,
        Span<CollideShapeResult> results,
        out uint totalHits,
        BroadPhaseLayerFilter broadPhaseLayerFilter,
        ObjectLayerFilter objectLayerFilter,
        BodyFilter bodyFilter,
        ShapeFilter shapeFilter)
    {
        // Pinning the span keeps the garbage collector from moving the results buffer while native
        // code writes into it. An empty span pins a null reference, so the native side then
        // receives a null pointer together with a capacity of zero and has nowhere to store hits.
        // The buffer is only valid inside this fixed block, so the native call must never keep the
        // pointer for later use.
        fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
        {
            // The native call reports every hit it found, which can be more than the buffer holds.
            // The full count goes out through totalHits so a caller can see that results were cut
            // off and retry with a larger span. The capacity passed here is the span length, so
            // native code writes at most that many entries.
            totalHits = Jolt.PInvoke.CharacterVirtual_CheckCollision(
                this,
                position,
                rotation,
                movementDirection,
                maxSeparationDistance,
                shape,
                baseOffset,
                resultsPtr,
                (uint)results.Length,
                broadPhaseLayerFilter,
                objectLayerFilter,
                bodyFilter,
                shapeFilter);

            // The return value is clamped to the span length so callers can slice results with it
            // without reading past the buffer. For example, with a span of 8 and 11 hits found,
            // totalHits is 11 and the method returns 8. With 3 hits it returns 3 for both. When
            // the two values differ, the hits were truncated.
            return totalHits < (uint)results.Length
                ? totalHits
                : (uint)results.Length;
        }
    }

    /// <summary>
    /// Returns the closest hit. Returns true if there is a hit.
    /// </summary>
    public bool CheckCollisionClosest(
        float3 position,
        floatQuat rotation,
        float3 movementDirection,
        float maxSeparationDistance,
        Shape shape,
        float3 baseOffset,
        out CollideShapeResult result,
        BroadPhaseLayerFilter broadPhaseLayerFilter,
        ObjectLayerFilter objectLayerFilter,
        BodyFilter bodyFilter,
        ShapeFilter shapeFilter) => Jolt.PInvoke.CharacterVirtual_CheckCollisionClosest(
        this,
        position,
        rotation,
        movementDirection,
        maxSeparationDistance,
        shape,
        baseOffset,
        out result,
        broadPhaseLayerFilter,
        objectLayerFilter,
        bodyFilter,
        shapeFilter) != 0u;

    /// <summary>
    /// Returns the character settings that were used to create this character
    /// </summary>
    public CharacterVirtualSettings GetCharacterVirtualSettings() => Jolt.PInvoke.CharacterVirtual_GetCharacterVirtualSettings(this);

    /// <summary>
    /// Save state of character
    /// </summary>
    public void SaveState(StateRecorder stream) => ((CharacterBase)this).SaveState(stream);

    /// <summary>
    /// Restore state of character
    /// </summary>
    public void RestoreState(StateRecorder stream) => ((CharacterBase)this).RestoreState(stream);

    /// <summary>
    /// Get active contacts
    /// </summary>
    [return: Fixed]
    public ReadOnlySpan<CharacterContact> GetActiveContacts()
    {
        // The native side fills in a pointer and an element count that describe contact storage it
        // owns. Nothing is copied into managed memory at this point. The span returned below views
        // that native storage directly.
        Jolt.PInvoke.CharacterVirtual_GetActiveContacts(this, out NativeSpanView contactsPtr);
        unsafe
        {
            // The span aliases native memory that the character owns and rewrites. Treat it as
            // valid only until the next call that changes contacts, such as Update, ExtendedUpdate
            // or RefreshContacts, or until the character is released. Reading it after that may
            // see changed or freed data. The checked cast throws OverflowException if the native
            // count is larger than int.MaxValue, rather than letting it wrap to a negative or
            // truncated length. A count of zero yields an empty span no matter what the data
            // pointer holds.
            return new ReadOnlySpan<CharacterContact>((void*)contactsPtr.Data, checked((int)contactsPtr.Count));
        }
    }

    /// <summary>
    /// Check if we collided with a specific body before
    /// </summary>
    public bool HasCollidedWith(uint body) => (bool)Jolt.PInvoke.CharacterVirtual_HasCollidedWith(this, body);

    /// <summary>
    /// Check if we collided with a specific character before
    /// </summary>
    public bool HasCollidedWith(CharacterVirtual character) => (bool)Jolt.PInvoke.CharacterVirtual_HasCollidedWith_2(this, character);

    /// <summary>
    /// Whether the constraints are drawn for debugging.
    /// </summary>
    public static bool GetDrawConstraints() => (bool)Jolt.PInvoke.CharacterVirtual_GetDrawConstraints();

    /// <summary>
    /// Set whether the constraints are drawn for debugging.
    /// </summary>
    public static void SetDrawConstraints(bool value) => Jolt.PInvoke.CharacterVirtual_SetDrawConstraints((Bool8)value);

    /// <summary>
    /// Whether stair walking is drawn for debugging.
    /// </summary>
    public static bool GetDrawWalkStairs() => (bool)Jolt.PInvoke.CharacterVirtual_GetDrawWalkStairs();

    /// <summary>
    /// Set whether stair walking is drawn for debugging.
    /// </summary>
    public static void SetDrawWalkStairs(bool value) => Jolt.PInvoke.CharacterVirtual_SetDrawWalkStairs((Bool8)value);

    /// <summary>
    /// Whether sticking to the floor is drawn for debugging.
    /// </summary>
    public static bool GetDrawStickToFloor() => (bool)Jolt.PInvoke.CharacterVirtual_GetDrawStickToFloor();

    /// <summary>
    /// Set whether sticking to the floor is drawn for debugging.
    /// </summary>
    public static void SetDrawStickToFloor(bool value) => Jolt.PInvoke.CharacterVirtual_SetDrawStickToFloor((Bool8)value);

    /// <summary>
    /// Whether the supporting volume is drawn for debugging.
    /// </summary>
    public static bool GetDrawSupportingVolume() => (bool)Jolt.PInvoke.CharacterVirtual_GetDrawSupportingVolume();

    /// <summary>
    /// Set whether the supporting volume is drawn for debugging.
    /// </summary>
    public static void SetDrawSupportingVolume(bool value) => Jolt.PInvoke.CharacterVirtual_SetDrawSupportingVolume((Bool8)value);

    /// <inheritdoc/>
    public void AddRef() => ((CharacterBase)this).AddRef();

    /// <inheritdoc/>
    public void Release() => ((CharacterBase)this).Release();

    /// <inheritdoc/>
    public uint GetRefCount() => ((CharacterBase)this).GetRefCount();

    /// <inheritdoc cref="Handle"/>
    public static implicit operator CharacterBase(CharacterVirtual value) => Unsafe.BitCast<CharacterVirtual, CharacterBase>(value);

    /// <summary>
    /// Dispose implementation
    /// </summary>
    public void Dispose()
    {
        // A default or zeroed handle refers to no native object, so disposing it has to be a no-op
        // rather than a release of nothing. This lets Dispose run on an uninitialized struct
        // without harm. Because this is a readonly struct copied by value, Dispose does not clear
        // the handle. Disposing two copies of the same handle therefore calls Release twice.
        if (IsNull()) return;
        // Release lowers the native reference count through the CharacterBase view of the same
        // handle. The implicit conversion used for that is a bit cast, so both views share one
        // native object and one count. Each AddRef must be matched by exactly one Release or
        // Dispose. Any other copy of this handle must not be used once the count reaches zero.
        Release();
    }

    /// <inheritdoc/>
    public void SetMaxSlopeAngle(float maxSlopeAngle) => ((CharacterBase)this).SetMaxSlopeAngle(maxSlopeAngle);

    /// <inheritdoc/>
    public float GetCosMaxSlopeAngle() => ((CharacterBase)this).GetCosMaxSlopeAngle();

    /// <inheritdoc/>
    public void SetUp(float3 up) => ((CharacterBase)this).SetUp(up);

    /// <inheritdoc/>
    public float3 GetUp() => ((CharacterBase)this).GetUp();

    /// <inheritdoc/>
    public Plane GetSupportingVolume() => ((CharacterBase)this).GetSupportingVolume();

    /// <inheritdoc/>
    public void SetSupportingVolume(in Plane plane) => ((CharacterBase)this).SetSupportingVolume(in plane);

    /// <inheritdoc/>
    public bool IsSlopeTooSteep(float3 normal) => ((CharacterBase)this).IsSlopeTooSteep(normal);

    /// <inheritdoc/>
    public Shape GetShape() => ((CharacterBase)this).GetShape();

    /// <inheritdoc/>
    public CharacterBase.GroundState GetGroundState() => ((CharacterBase)this).GetGroundState();

    /// <inheritdoc/>
    public bool IsSupported() => ((CharacterBase)this).IsSupported();

    /// <inheritdoc/>
    public float3 GetGroundPosition() => ((CharacterBase)this).GetGroundPosition();

    /// <inheritdoc/>
    public float3 GetGroundNormal() => ((CharacterBase)this).GetGroundNormal();

    /// <inheritdoc/>
    public float3 GetGroundVelocity() => ((CharacterBase)this).GetGroundVelocity();

    /// <inheritdoc/>
    public PhysicsMaterial GetGroundMaterial() => ((CharacterBase)this).GetGroundMaterial();

    /// <inheritdoc/>
    public uint GetGroundBodyID() => ((CharacterBase)this).GetGroundBodyID();

    /// <inheritdoc/>
    public uint GetGroundSubShapeID() => ((CharacterBase)this).GetGroundSubShapeID();

    /// <inheritdoc/>
    public ulong GetGroundUserData() => ((CharacterBase)this).GetGroundUserData();

    /// <summary>
    /// Constraint info, used while solving the character velocity constraints
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16 * 4)]
    public struct Constraint
    {
        /// <summary>
        /// The contact this constraint relates to
        /// </summary>
        [FieldOffset(0 * 4)] public Ptr<CharacterContact> Contact;

        /// <summary>
        /// Fraction where the constraint became active (1 = at the end of the time step, 0 = at the beginning), the solver will progressively activate constraints as it finds them
        /// </summary>
        [FieldOffset(2 * 4)] public float TOI;

        /// <summary>
        /// Projected velocity of character along plane normal (negative = towards surface, positive = away)
        /// </summary>
        [FieldOffset(3 * 4)] public float ProjectedVelocity;

        /// <summary>
        /// Linear velocity of the contact
        /// </summary>
        [FieldOffset(4 * 4)] public float3 LinearVelocity;

        /// <summary>
        /// The contact plane
        /// </summary>
        [FieldOffset(8 * 4)] public Plane Plane;

        /// <summary>
        /// If this constraint represents a slope that's too steep to walk on
        /// </summary>
        [FieldOffset(12 * 4)] public Bool8 IsSteepSlope;
    }

    /// <summary>
    /// Settings for the ExtendedUpdate function.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16 * 4)]
    public struct ExtendedUpdateSettings
    {
        /// <summary>
        /// How far to step down when sticking to the floor
        /// </summary>
        [FieldOffset(0 * 4)] public float3 StickToFloorStepDown;

        /// <summary>
        /// How far to step up when trying to walk up a step.
        /// </summary>
        [FieldOffset(4 * 4)] public float3 WalkStairsStepUp;

        /// <summary>
        /// Minimal step forward when walking stairs.
        /// Can be used to prevent micro steps.
        /// </summary>
        [FieldOffset(8 * 4)] public float WalkStairsMinStepForward;

        /// <summary>
        /// How far to test for a valid floor forward when stepping up.
        /// </summary>
        [FieldOffset(9 * 4)] public float WalkStairsStepForwardTest;

        /// <summary>
        /// Cosine of the angle used to decide whether a contact counts as a forward contact when walking stairs.
        /// </summary>
        [FieldOffset(10 * 4)] public float WalkStairsCosAngleForwardContact;

        /// <summary>
        /// Extra step down added when walking stairs.
        /// </summary>
        [FieldOffset(12 * 4)] public float3 WalkStairsStepDownExtra;
    }


    /// <summary>
    /// Contact settings together with a contact count
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2 * 4)]
    public struct ListenerContactValue
    {
        /// <summary>
        /// Settings for this contact
        /// </summary>
        [FieldOffset(0 * 4)] public CharacterContactSettings Settings;

        /// <summary>
        /// Number of contacts
        /// </summary>
        [FieldOffset(1 * 4)] public int Count;
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator CharacterVirtual(void* ptr) => new CharacterVirtual { Pointer = new Handle((nint)ptr) };
}
