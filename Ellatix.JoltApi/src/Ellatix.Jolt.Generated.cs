namespace Ellatix.JoltApi;

[Ellatix.Interop.InteropHandle]
[System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<BodyLockWrite, BodyLockWrite.Handle>))]
public readonly struct BodyLockWrite : System.IDisposable, Ellatix.Interop.IInteropHandle<BodyLockWrite.Handle, BodyLockWrite>, INullable
{
    /// <summary>
    /// This handle is used to identify the body
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Lock a body for writing.
    /// </summary>
    public static BodyLockWrite Create(BodyLockInterface @lockInterface, uint bodyID) => Jolt.PInvoke.BodyLockWrite_Create(@lockInterface, bodyID);

    /// <summary>
    /// Check if we got the lock - if not, the body ID was invalid.
    /// </summary>
    public bool Succeeded() => (bool)Jolt.PInvoke.BodyLockWrite_Succeeded(this);

    /// <summary>
    /// Check if we got a body and it's in the broad phase.
    /// </summary>
    public bool SucceededAndIsInBroadPhase() => (bool)Jolt.PInvoke.BodyLockWrite_SucceededAndIsInBroadPhase(this);

    /// <summary>
    /// Access the locked body.
    /// </summary>
    public Body GetBody() => Jolt.PInvoke.BodyLockWrite_GetBody(this);

    /// <summary>
    /// Drop this lock manually.
    /// </summary>
    public void ReleaseLock() => Jolt.PInvoke.BodyLockWrite_ReleaseLock(this);
    

    /// <summary>
    /// Destructor, will unlock the body if needed. Safe to call explicitly.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.BodyLockWrite_Destroy(this);

    /// <summary>
    /// The struct is only a handle: a zero pointer means no lock object was created, and
    /// default(BodyLockWrite) is in that state.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// The conversion wraps the raw pointer as is, with no null check and no ownership taken;
    /// disposal stays the caller's job.
    /// </summary>
    public static unsafe implicit operator BodyLockWrite(void* ptr) => new BodyLockWrite { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}

[Ellatix.Interop.InteropHandle]
[System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<BodyManager, BodyManager.Handle>))]
public readonly struct BodyManager : Ellatix.Interop.IInteropHandle<BodyManager.Handle, BodyManager>, INullable
{
    /// <summary>
    /// This handle is used to identify the manager instance
    /// </summary>
    public required Handle Pointer { get; init; }

    public enum ShapeColor
    {
        /// <summary>
        /// Random color per instance (based on pointer)
        /// </summary>
        InstanceColor,

        /// <summary>
        /// Convex = green, scaled = yellow-green, compound = orange, mesh = red
        /// </summary>
        ShapeTypeColor,

        /// <summary>
        /// Static = grey, keyframed = green, dynamic = random color based on motion quality
        /// </summary>
        MotionTypeColor,

        /// <summary>
        /// Static = grey, keyframed = green, moving = random color based on sleep state
        /// </summary>
        SleepColor,

        /// <summary>
        /// Static = grey, active = random color based on island index, sleeping = light grey
        /// </summary>
        IslandColor,

        /// <summary>
        /// Color as defined by PhysicsMaterial::DebugDraw, gray if no material
        /// </summary>
        MaterialColor
    }

    /// <summary>
    /// The explicit offsets and the 36-byte size must match the native layout exactly. Each flag
    /// takes one byte, and the enum fields sit at offsets 8 and 32, so bytes 5 to 7 and 29 to 31
    /// are padding.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 36)]
    public struct DrawSettings
    {
        [System.Runtime.InteropServices.FieldOffset(0)] public Bool8 DrawGetSupportFunction;
        [System.Runtime.InteropServices.FieldOffset(1)] public Bool8 DrawSupportDirection;
        [System.Runtime.InteropServices.FieldOffset(2)] public Bool8 DrawGetSupportingFace;
        [System.Runtime.InteropServices.FieldOffset(3)] public Bool8 DrawShape;
        [System.Runtime.InteropServices.FieldOffset(4)] public Bool8 DrawShapeWireframe;
        /// <summary>
        /// The enum is a 4-byte int here, so it is placed on a 4-aligned offset after the five
        /// one-byte flags.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(8)] public ShapeColor DrawShapeColor;
        [System.Runtime.InteropServices.FieldOffset(12)] public Bool8 DrawBoundingBox;
        [System.Runtime.InteropServices.FieldOffset(13)] public Bool8 DrawCenterOfMassTransform;
        [System.Runtime.InteropServices.FieldOffset(14)] public Bool8 DrawWorldTransform;
        [System.Runtime.InteropServices.FieldOffset(15)] public Bool8 DrawVelocity;
        [System.Runtime.InteropServices.FieldOffset(16)] public Bool8 DrawMassAndInertia;
        [System.Runtime.InteropServices.FieldOffset(17)] public Bool8 DrawSleepStats;
        [System.Runtime.InteropServices.FieldOffset(18)] public Bool8 DrawSoftBodyVertices;
        [System.Runtime.InteropServices.FieldOffset(19)] public Bool8 DrawSoftBodyVertexVelocities;
        [System.Runtime.InteropServices.FieldOffset(20)] public Bool8 DrawSoftBodyEdgeConstraints;
        [System.Runtime.InteropServices.FieldOffset(21)] public Bool8 DrawSoftBodyBendConstraints;
        [System.Runtime.InteropServices.FieldOffset(22)] public Bool8 DrawSoftBodyVolumeConstraints;
        [System.Runtime.InteropServices.FieldOffset(23)] public Bool8 DrawSoftBodySkinConstraints;
        [System.Runtime.InteropServices.FieldOffset(24)] public Bool8 DrawSoftBodyLRAConstraints;
        [System.Runtime.InteropServices.FieldOffset(25)] public Bool8 DrawSoftBodyRods;
        [System.Runtime.InteropServices.FieldOffset(26)] public Bool8 DrawSoftBodyRodStates;
        [System.Runtime.InteropServices.FieldOffset(27)] public Bool8 DrawSoftBodyRodBendTwistConstraints;
        [System.Runtime.InteropServices.FieldOffset(28)] public Bool8 DrawSoftBodyPredictedBounds;
        [System.Runtime.InteropServices.FieldOffset(32)] public SoftBodyConstraintColor DrawSoftBodyConstraintColor;
    }

    /// <summary>
    /// Nine consecutive 4-byte counters: 9 × 4 = 36 bytes, matching Size, with no padding.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 36)]
    public struct BodyStats
    {
        [System.Runtime.InteropServices.FieldOffset(0)] public uint NumBodies;
        [System.Runtime.InteropServices.FieldOffset(4)] public uint MaxBodies;
        [System.Runtime.InteropServices.FieldOffset(8)] public uint NumBodiesStatic;
        [System.Runtime.InteropServices.FieldOffset(12)] public uint NumBodiesDynamic;
        [System.Runtime.InteropServices.FieldOffset(16)] public uint NumActiveBodiesDynamic;
        [System.Runtime.InteropServices.FieldOffset(20)] public uint NumBodiesKinematic;
        [System.Runtime.InteropServices.FieldOffset(24)] public uint NumActiveBodiesKinematic;
        [System.Runtime.InteropServices.FieldOffset(28)] public uint NumSoftBodies;
        [System.Runtime.InteropServices.FieldOffset(32)] public uint NumActiveSoftBodies;
    }

    /// <summary>
    /// Initialize the body manager with enough space for maxBodies bodies.
    /// </summary>
    /// <param name="maxBodies">Maximum amount of bodies</param>
    /// <param name="numBodyMutexes">Number of mutexes to use to protect the BodyManager::mBodyIDs array. When 0 this number will be determined automatically based on the number of hardware threads.</param>
    /// <param name="layerInterface">For translating from ObjectLayer to BroadPhaseLayer.</param>
    public void Init(uint maxBodies, uint numBodyMutexes, BroadPhaseLayerInterface layerInterface) => Jolt.PInvoke.BodyManager_Init(this, maxBodies, numBodyMutexes, layerInterface);

    /// <summary>
    /// Get current number of bodies, this also updates the max bodies we've had since the last call to this function.
    /// </summary>
    /// <returns>Current amount of bodies</returns>
    public uint GetNumBodies() => Jolt.PInvoke.BodyManager_GetNumBodies(this);

    /// <summary>
    /// Maximum value that GetNumBodies will return since the last call to ShrinkBodyIdPool(). Value will be max(numBodies, maxBodies) at the time of the call.
    /// </summary>
    public uint GetMaxBodies() => Jolt.PInvoke.BodyManager_GetMaxBodies(this);

    /// <summary>
    /// Get stats about the bodies
    /// </summary>
    public BodyStats GetBodyStats()
    {
        // Filled by the native call through the out parameter; the struct has no managed
        // initialization of its own.
        BodyStats stats;
        Jolt.PInvoke.BodyManager_GetBodyStats(this, out stats);
        return stats;
    }

    /// <summary>
    /// Allocate a new body, don't fill in mID as this will be done by AddBody.
    /// </summary>
    /// <returns>New body or null if we've reached the max number of bodies</returns>
    public Body AllocateBody(BodyCreationSettings bodyCreationSettings) => Jolt.PInvoke.BodyManager_AllocateBody(this, bodyCreationSettings);

    /// <summary>
    /// Allocate a new soft body, don't fill in mID as this will be done by AddBody.
    /// </summary>
    /// <returns>New body or null if we've reached the max number of bodies</returns>
    public Body AllocateSoftBody(SoftBodyCreationSettings softBodyCreationSettings) => Jolt.PInvoke.BodyManager_AllocateSoftBody(this, softBodyCreationSettings);

    /// <summary>
    /// Free a body that was never created (a body that you got but you decided not to use)
    /// </summary>
    /// <param name="body">Body that should be freed</param>
    public void FreeBody(Body body) => Jolt.PInvoke.BodyManager_FreeBody(this, body);

    /// <summary>
    /// Add a body to the simulation, returns true if successful, false if failed (e.g. out of body ids).
    /// </summary>
    /// <param name="body">Body to add</param>
    /// <returns>True if successful, false if failed (e.g. out of body ids)</returns>
    public bool AddBody(Body body) => (bool)Jolt.PInvoke.BodyManager_AddBody(this, body);

    /// <summary>
    /// Add a body to the simulation with a specific ID. This ID must be unique and must have been
    /// generated by this BodyManager with a previous call to AddBody without specifying a custom body
    /// ID. This is useful if you want to restore a previously saved state.
    /// </summary>
    /// <param name="body">Body to add</param>
    /// <param name="bodyID">Body ID to use</param>
    /// <returns>True if successful, false if failed (e.g. ID is still in use)</returns>
    public bool AddBodyWithCustomID(Body body, uint bodyID) => (bool)Jolt.PInvoke.BodyManager_AddBodyWithCustomID(this, body, bodyID);

    /// <summary>
    /// Remove a list of bodies, the bodies will be returned so that they can be freed.
    /// May change the order of bodies, so a call to GetBodyIDs / GetActiveBodies
    /// before removing will no longer be valid afterwards. May *not* be called
    /// while any of the body locks are held.
    /// </summary>
    /// <param name="bodyIDs">Bodies ids to remove</param>
    /// <param name="bodies">Receives the removed bodies</param>
    public unsafe void RemoveBodies(System.ReadOnlySpan<uint> bodyIDs, Ellatix.Pointers.Ptr<Body> bodies)
    {
        // GetPinnableReference on an empty span yields a null reference, so the native side
        // receives a null pointer together with a length of 0 and must read nothing from it.
        fixed (uint* ptr_bodyIDs1 = &bodyIDs.GetPinnableReference())
        Jolt.PInvoke.BodyManager_RemoveBodies(this, ptr_bodyIDs1, bodyIDs.Length, (Body*)bodies);
    }

    /// <summary>
    /// Destroy a list of bodies (which are removed and freed). May change the order
    /// of bodies, so a call to GetBodyIDs / GetActiveBodies before removing
    /// will no longer be valid afterwards. May *not* be called while any of
    /// the body locks are held.
    /// </summary>
    /// <param name="bodyIDs">Bodies ids to destroy</param>
    public unsafe void DestroyBodies(System.ReadOnlySpan<uint> bodyIDs)
    {
        fixed (uint* ptr_bodyIDs1 = &bodyIDs.GetPinnableReference())
        Jolt.PInvoke.BodyManager_DestroyBodies(this, ptr_bodyIDs1, bodyIDs.Length);
    }

    /// <summary>
    /// Activate a list of bodies.
    /// </summary>
    /// <param name="bodyIDs">Bodies IDs to activate</param>
    public unsafe void ActivateBodies(System.ReadOnlySpan<uint> bodyIDs)
    {
        fixed (uint* ptr_bodyIDs1 = &bodyIDs.GetPinnableReference())
        Jolt.PInvoke.BodyManager_ActivateBodies(this, ptr_bodyIDs1, bodyIDs.Length);
    }

    /// <summary>
    /// Deactivate a list of bodies.
    /// </summary>
    /// <param name="bodyIDs">Bodies IDs to deactivate</param>
    public unsafe void DeactivateBodies(System.ReadOnlySpan<uint> bodyIDs)
    {
        fixed (uint* ptr_bodyIDs1 = &bodyIDs.GetPinnableReference())
        Jolt.PInvoke.BodyManager_DeactivateBodies(this, ptr_bodyIDs1, bodyIDs.Length);
    }

    /// <summary>
    /// Update motion quality type of body, needs to be called when changing the motion quality of a body if the body has been added to the system.
    /// </summary>
    /// <param name="body">Body to update motion quality for</param>
    /// <param name="motionQuality">New motion quality for body</param>
    public void SetMotionQuality(Body body, MotionQuality motionQuality) => Jolt.PInvoke.BodyManager_SetMotionQuality(this, body, motionQuality);

    /// <summary>
    /// Get all active bodies (will lock the list of active bodies during its lifetime)
    /// </summary>
    /// <param name="type">The type of objects to return</param>
    /// <returns>Array of body IDs</returns>
    public NativeArray<uint> GetActiveBodies(BodyType type)
    {
        nint aux;
        Jolt.PInvoke.BodyManager_GetActiveBodies(this, type, out aux);
        // The returned NativeArray wraps a native result handle; while it lives the list of active
        // bodies stays locked, so it should be disposed promptly.
        return new NativeArray<uint>(aux);
    }

    /// <summary>
    /// Get all active bodies, results array is filled up to results.len.
    /// Optionally specify a type to filter bodies based on the body type.
    /// </summary>
    /// <param name="type">The type of objects to return</param>
    /// <param name="totalHits">Will be filled with the total amount of hits</param>
    /// <returns>Amount of active bodies that were found</returns>
    public unsafe uint GetActiveBodies(BodyType type, System.Span<uint> results, out uint totalHits)
    {
        // The span is pinned only for this one call; the native side must not keep ptr_results1
        // after it returns, because the managed buffer may move once the fixed block ends.
        fixed (uint* ptr_results1 = &results.GetPinnableReference())
        totalHits = Jolt.PInvoke.BodyManager_GetActiveBodies_2(this, type, ptr_results1, (uint)results.Length);
        // The native call reports every match in totalHits, even ones that did not fit, so the
        // count written into results is clamped to the span length. Example: 10 matches into a
        // 4-element span returns 4 with totalHits 10; 3 matches returns 3.
        return totalHits >= results.Length ? (uint)results.Length : totalHits;
    }

    /// <summary>
    /// Get the total amount of active bodies. Useful if you don't want to call GetActiveBodies
    /// when the list of active bodies didn't change since you last checked.
    /// </summary>
    public uint GetNumActiveBodies(BodyType type) => Jolt.PInvoke.BodyManager_GetNumActiveBodies(this, type);

    /// <summary>
    /// Get current number of active CCD bodies. Useful if you don't want to call GetActiveBodies
    /// when the list of active bodies didn't change since you last checked.
    /// </summary>
    public uint GetNumActiveCCDBodies() => Jolt.PInvoke.BodyManager_GetNumActiveCCDBodies(this);

    /// <summary>
    /// Set the activation listener
    /// </summary>
    public void SetBodyActivationListener(BodyActivationListener listener) => Jolt.PInvoke.BodyManager_SetBodyActivationListener(this, listener);

    /// <summary>
    /// Get the currently active activation listener
    /// </summary>
    public BodyActivationListener GetBodyActivationListener() => Jolt.PInvoke.BodyManager_GetBodyActivationListener(this);

    /// <summary>
    /// Test function to validate that a body* is valid
    /// </summary>
    /// <param name="body">The body to test</param>
    /// <returns>Returns true if the body pointer is valid</returns>
    public static bool IsValidBodyPointer(Body body) => (bool)Jolt.PInvoke.BodyManager_IsValidBodyPointer(body);

    /// <summary>
    /// Get access to all bodies. This is only for read access by the broadphase. You should normally use the
    /// BodyInterface if you want to modify bodies. Note: You can iterate over bodies by ranging from
    /// [0, GetMaxBodies()]. The body ID for the body at index i in the mBodies list will then be mBodies[i]->GetID().
    /// </summary>
    [return: Ellatix.Attributes.FixedAttribute]
    public unsafe System.ReadOnlySpan<Body> GetBodies()
    {
        NativeSpanView aux;
        Jolt.PInvoke.BodyManager_GetBodies(this, out aux);
        // The span views native memory directly and copies nothing, so it stays valid only while
        // the manager's body array is unchanged. The checked cast throws OverflowException rather
        // than wrapping if the native count exceeds int.MaxValue.
        return new System.ReadOnlySpan<Body>((void*)aux.Data, checked((int)aux.Count));
    }

    /// <summary>
    /// Get all body IDs (will lock the list of body IDs during its lifetime)
    /// </summary>
    public NativeArray<uint> GetBodyIDs()
    {
        nint aux;
        Jolt.PInvoke.BodyManager_GetBodyIDs(this, out aux);
        // As with GetActiveBodies, the NativeArray owns a native handle that keeps the body ID
        // list locked until it is disposed.
        return new NativeArray<uint>(aux);
    }

    /// <summary>
    /// Get all body IDs, results array is filled up to results.len
    /// </summary>
    /// <param name="totalHits">Is filled with the total number of IDs in the manager</param>
    /// <returns>The number of IDs returned</returns>
    public unsafe uint GetBodyIDs(System.Span<uint> results, out uint totalHits)
    {
        fixed (uint* ptr_results1 = &results.GetPinnableReference())
        totalHits = Jolt.PInvoke.BodyManager_GetBodyIDs_2(this, ptr_results1, (uint)results.Length);
        // Same clamp as for active bodies: totalHits is the manager's full ID count, while the
        // return value is how many entries of results were actually written, never more than
        // results.Length.
        return totalHits >= results.Length ? (uint)results.Length : totalHits;
    }

    /// <summary>
    /// Get body pointer by ID (normal version asserts when out of bounds).
    /// All methods of the BodyManager are thread safe, however, when other threads are modifying the body you may read invalid data.
    /// If you lock the body first (using BodyLockInterface) then no other thread can modify this body as long as you hold the lock.
    /// It is safe to use the content, flags or motion properties of a Body * as long as a body in the simulation island is
    /// locked since those fields can only be modified from within the same island.
    /// After releasing the lock the pointer may not be valid anymore.
    /// However, do note that while mBodies is a stable array, the elements may be reordered when bodies are added/removed.
    /// If you don't hold a lock on a body you must verify on the main thread that no bodies are added/removed.
    /// </summary>
    public Body GetBody(uint id) => Jolt.PInvoke.BodyManager_GetBody(this, id);

    /// <summary>
    /// Get body pointer by ID (try version returns null if the ID is not valid anymore, requires locking bodies first!).
    /// All methods of the BodyManager are thread safe, however, when other threads are modifying the body you may read invalid data.
    /// If you lock the body first (using BodyLockInterface) then no other thread can modify this body as long as you hold the lock.
    /// It is safe to use the content, flags or motion properties of a Body * as long as a body in the simulation island is
    /// locked since those fields can only be modified from within the same island.
    /// After releasing the lock the pointer may not be valid anymore.
    /// However, do note that while mBodies is a stable array, the elements may be reordered when bodies are added/removed.
    /// If you don't hold a lock on a body you must verify on the main thread that no bodies are added/removed.
    /// </summary>
    public Body TryGetBody(uint id) => Jolt.PInvoke.BodyManager_TryGetBody(this, id);

    /// <summary>
    /// Lock all bodies for reading. Prevents any bodies from being added or removed until UnlockAllBodies is called.
    /// </summary>
    public void LockAllBodies() => Jolt.PInvoke.BodyManager_LockAllBodies(this);

    /// <summary>
    /// Unlock all bodies for reading. Needs to be called after LockAllBodies.
    /// </summary>
    public void UnlockAllBodies() => Jolt.PInvoke.BodyManager_UnlockAllBodies(this);

    /// <summary>
    /// Call this when you reset a body and want to reset the contact cache. Note that the contact cache
    /// only contains contact cache data of the last 2 physics update frames. So you need to make
    /// sure that your body state update only happens when the physics system is not running.
    /// </summary>
    public void InvalidateContactCacheForBody(Body body) => Jolt.PInvoke.BodyManager_InvalidateContactCacheForBody(this, body);

    /// <summary>
    /// Validate the contact cache. Does all details that InvalidateContactCacheForBody does, but does it for all bodies at once.
    /// </summary>
    public void ValidateContactCacheForAllBodies() => Jolt.PInvoke.BodyManager_ValidateContactCacheForAllBodies(this);

    /// <summary>
    /// For drawing, draw all bodies using the debug renderer
    /// </summary>
    /// <param name="settings">Settings that determine what to draw</param>
    /// <param name="physicsSettings">The physics settings determine whether something is in debug</param>
    /// <param name="renderer">The renderer to draw with</param>
    /// <param name="bodyFilter">The draw is only performed on this array of bodies, if it contains an nullptr draw all</param>
    public void Draw(in DrawSettings settings, in PhysicsSettings physicsSettings, DebugRenderer renderer, BodyDrawFilter bodyFilter = default) => Jolt.PInvoke.BodyManager_Draw(this, settings, physicsSettings, renderer, bodyFilter);

    /// <summary>
    /// Get the broad phase layer interface
    /// </summary>
    public BroadPhaseLayerInterface GetBroadPhaseLayerInterface() => Jolt.PInvoke.BodyManager_GetBroadPhaseLayerInterface(this);

    /// <summary>
    /// Saves the state of a single Body for later restore, the application is responsible for locking the body
    /// </summary>
    /// <param name="body">The body we're saving the state of</param>
    /// <param name="stream">Binary stream to write the state to</param>
    public void SaveBodyState(Body body, StateRecorder stream) => Jolt.PInvoke.BodyManager_SaveBodyState(this, body, stream);

    /// <summary>
    /// Restores a previously saved state of a Body, the application is responsible for locking the body
    /// </summary>
    /// <param name="body">The body we're restoring the state for</param>
    /// <param name="stream">Binary stream to read the state from</param>
    public void RestoreBodyState(Body body, StateRecorder stream) => Jolt.PInvoke.BodyManager_RestoreBodyState(this, body, stream);

    /// <summary>
    /// A zero pointer marks a manager that was never created; calling any native method through it
    /// is not guarded here.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BodyManager(void* ptr) => new BodyManager { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}

[Ellatix.Interop.InteropHandle]
[System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<BoxShape, BoxShape.Handle>))]
public readonly struct BoxShape : System.IDisposable, Ellatix.Interop.IInteropHandle<BoxShape.Handle, BoxShape>, INullable
{
    /// <summary>
    /// This handle is used to identify the shape
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Create a new box with an empty size (you need to set mHalfExtent before calling Initialize())
    /// </summary>
    public new static BoxShape Create() => Jolt.PInvoke.BoxShape_Create();

    /// <summary>
    /// Create a new box
    /// </summary>
    public new static BoxShape Create(BoxShapeSettings settings)
    {
        var aux = Jolt.PInvoke.BoxShape_Create_2(settings);
        // The settings-based overload reports failure as a null handle, which is turned into a
        // managed exception here instead of being returned, so callers of this overload never
        // receive a null BoxShape.
        if (aux.IsNull())
            throw JoltException.FromLastError();
        return aux;
    }

    /// <summary>
    /// Create a new box
    /// </summary>
    public new static BoxShape Create(Ellatix.Numerics.float3 halfExtent, float convexRadius = 0.05f, PhysicsMaterial material = default) => Jolt.PInvoke.BoxShape_Create_3(halfExtent, convexRadius, material);

    /// <summary>
    /// Get the half extent of the box
    /// </summary>
    public Ellatix.Numerics.float3 GetHalfExtent() => Jolt.PInvoke.BoxShape_GetHalfExtent(this);

    /// <summary>
    /// Get the local bounding box including convex radius for this shape
    /// </summary>
    public new AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

    /// <summary>
    /// Inner radius includes convex radius
    /// </summary>
    public new float GetInnerRadius() => ((Shape)this).GetInnerRadius();

    /// <summary>
    /// Calculate the mass and inertia of this shape.
    /// </summary>
    public new MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();

    /// <summary>
    /// Get world space surface normal of a particular sub shape ID
    /// </summary>
    /// <param name="subShapeID">The sub shape ID of the hit polygon returned from CastRay</param>
    /// <param name="localSurfacePosition">A point on the surface (in local space to the shape) of the hit returned from CastRay (note that for a thick mesh a point in the middle of the triangle will be returned rather than the exact hit point)</param>
    /// <returns>World space surface normal (magnitude is undefined)</returns>
    public new Ellatix.Numerics.float3 GetSurfaceNormal(uint subShapeID, Ellatix.Numerics.float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

    /// <summary>
    /// Get the vertices of the face that faces direction inDirection the most (includes any convex radius).
    /// </summary>
    /// <param name="subShapeID">Sub shape to test.</param>
    /// <param name="direction">Direction that the face should be facing (in local space to shape), does not need to be normalized.</param>
    /// <param name="scale">Scale in local space of the shape.</param>
    /// <param name="centerOfMassTransform">Transform of the shape (translation will be ignored).</param>
    /// <param name="vertices">Receives the vertices of the face.</param>
    public new void GetSupportingFace(uint subShapeID, Ellatix.Numerics.float3 direction, Ellatix.Numerics.float3 scale, in Ellatix.Numerics.float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices) => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, centerOfMassTransform, out vertices);

    /// <summary>
    /// Draw the shape using the renderer, which allows getting all kinds of detailed information about the shape
    /// </summary>
    /// <param name="renderer">Interface that draws the shape</param>
    /// <param name="centerOfMassTransform">The center of mass transform for this shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    /// <param name="color">Default color to use if the shape does not provide colors</param>
    /// <param name="useMaterialColors">If the shape would provide colors, this parameter could be set to false to ignore them</param>
    /// <param name="drawWireframe">If we want to force drawing the shape in wireframe even when this->IsSolid() is true</param>
    public new void Draw(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, uint color, bool useMaterialColors, bool drawWireframe) => ((Shape)this).Draw(renderer, centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

    /// <summary>
    /// Cast a ray against this shape
    /// </summary>
    /// <param name="ray">Ray to cast, supports both directed and non-directed casts</param>
    /// <param name="subShapeIDCreator">Used to keep track of the current subshape ID</param>
    /// <param name="hit">Contains hit when function returns true, supports both directed and non-directed hits will only return positive fractions</param>
    /// <returns>True if a hit was found, in which case hit is modified</returns>
    public new bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit) => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <summary>
    /// Cast a ray against this shape, returning multiple hits
    /// </summary>
    /// <param name="ray">Ray to cast, supports both directed and non-directed casts</param>
    /// <param name="rayCastSettings">Flags for changing the behavior of the cast</param>
    /// <param name="subShapeIDCreator">Used to keep track of the current subshape ID</param>
    /// <param name="results">Contains hits sorted on closest distance</param>
    /// <param name="totalHits">The total number of hits found</param>
    /// <param name="shapeFilter">Sub shapes that should not be hit</param>
    /// <returns>the number of hits processed (the returned results array), or the value if totalHits indicating an overflow.</returns>
    public new uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, System.Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// Cast a ray against this shape and returns the closest hit
    /// </summary>
    /// <param name="ray">Ray to cast, supports both directed and non-directed casts</param>
    /// <param name="rayCastSettings">Flags for changing the behavior of the cast</param>
    /// <param name="subShapeIDCreator">Used to keep track of the current subshape ID</param>
    /// <param name="result">The closest hit</param>
    /// <param name="shapeFilter">Sub shapes that should not be hit</param>
    public new bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default) => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    /// <summary>
    /// Collide a point with this shape.
    /// </summary>
    /// <param name="point">Point to test (in the same space as the shape).</param>
    /// <param name="subShapeIDCreator">Used to keep track of the current subshape ID.</param>
    /// <param name="results">Hits will be appended to this list, the buffer must be large enough to receive all results.</param>
    public new uint CollidePoint(Ellatix.Numerics.float3 point, SubShapeIDCreator subShapeIDCreator, System.Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// Collide soft body vertices with this shape.
    /// </summary>
    /// <param name="centerOfMassTransform">Center of mass transform for this shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    /// <param name="vertices">The soft body vertices to collide.</param>
    /// <param name="numVertices">The number of vertices in <paramref name="vertices"/>.</param>
    /// <param name="collidingShapeIndex">Shape index that is recorded for the vertices that collide with this shape.</param>
    public new void CollideSoftBodyVertices(in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex) => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

    /// <summary>
    /// Start iterating over the triangles of this shape that intersect a box.
    /// </summary>
    /// <param name="context">Iteration state, pass the same context to GetTrianglesNext</param>
    /// <param name="box">Box in world space to test against</param>
    /// <param name="positionCOM">World space position of the center of mass of the shape</param>
    /// <param name="rotation">World space rotation of the shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale) => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

    /// <summary>
    /// Fetch the next batch of triangles started with GetTrianglesStart.
    /// </summary>
    /// <param name="context">Iteration state from GetTrianglesStart</param>
    /// <param name="maxTrianglesRequested">Maximum number of triangles to return</param>
    /// <param name="triangleVertices">Receives three vertices per triangle</param>
    /// <param name="materials">Optionally receives the material of each triangle</param>
    /// <returns>The number of triangles returned</returns>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ellatix.Pointers.Ptr<Ellatix.Numerics.float3> triangleVertices, Ellatix.Pointers.Ptr<PhysicsMaterial> materials = default) => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

    /// <summary>
    /// Test if shape is valid.
    /// </summary>
    /// <param name="scale">The scale to test.</param>
    /// <returns>True if the scale is valid for this shape.</returns>
    public bool IsValidScale(Ellatix.Numerics.float3 scale) => ((Shape)this).IsValidScale(scale);

    /// <summary>
    /// Make scale valid for this shape.
    /// </summary>
    /// <param name="scale">The scale to make valid.</param>
    /// <returns>The adjusted scale.</returns>
    public Ellatix.Numerics.float3 MakeScaleValid(Ellatix.Numerics.float3 scale) => ((Shape)this).MakeScaleValid(scale);

    /// <summary>
    /// Writes the shape state to inStream. Doesn't write the type of the shape or any of its base class data (e.g. no user data, density etc.).
    /// </summary>
    /// <param name="stream">The stream to write the data to.</param>
    public new void SaveBinaryState(StreamOut stream) => ((Shape)this).SaveBinaryState(stream);

    /// <summary>
    /// Get stats  for this shape.
    /// This function is not intended for runtime use, it is useful for gathering statistics
    /// about complex shapes (e.g. triangle meshes).
    /// </summary>
    /// <returns>The stats of the shape.</returns>
    public new Shape.Stats GetStats() => ((Shape)this).GetStats();

    /// <summary>
    /// Get the volume for this shape (m^3), only used to catch errors.
    /// </summary>
    /// <returns>The volume of this shape in m^3.</returns>
    public new float GetVolume() => ((Shape)this).GetVolume();

    public new float GetConvexRadius() => Jolt.PInvoke.BoxShape_GetConvexRadius(this);

    /// <summary>
    /// Registers the box shape type with the native library; this is a static call that needs no
    /// instance.
    /// </summary>
    new public static void Register() => Jolt.PInvoke.BoxShape_Register();

    /// <summary>
    /// Adds a reference to the object.
    /// </summary>
    public new void AddRef() => ((Shape)this).AddRef();

    /// <summary>
    /// Removes a reference from the object.
    /// </summary>
    public new void Release() => ((Shape)this).Release();

    /// <summary>
    /// Returns the current reference count of the object.
    /// </summary>
    /// <returns>The number of references in the object.</returns>
    public new uint GetRefCount() => ((Shape)this).GetRefCount();

    /// <summary>
    /// BitCast only reinterprets the pointer-sized handle, so both sides point to the same native
    /// object and no reference is added; disposing either one releases that shared reference.
    /// </summary>
    public static implicit operator ConvexShape(BoxShape value) => System.Runtime.CompilerServices.Unsafe.BitCast<BoxShape, ConvexShape>(value);
    public static implicit operator Shape(BoxShape value) => System.Runtime.CompilerServices.Unsafe.BitCast<BoxShape, Shape>(value);

    /// <summary>
    /// Dispose drops one reference rather than destroying the shape, so each AddRef needs a
    /// matching Release or Dispose. A null handle is skipped so a default BoxShape can be disposed
    /// without a native call.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
            return;
        Release();
    }

    /// <summary>
    /// Gets the material assigned to the shape.
    /// </summary>
    /// <returns>The material assigned to the shape.</returns>
    public new PhysicsMaterial GetMaterial() => ((ConvexShape)this).GetMaterial();

    /// <summary>
    /// Replaces the material assigned to the shape.
    /// </summary>
    /// <param name="material">The new material to assign to the shape.</param>
    public new void SetMaterial(PhysicsMaterial material) => ((ConvexShape)this).SetMaterial(material);

    /// <summary>
    /// Sets the density of the shape.
    /// </summary>
    /// <param name="density">The density of the shape in kg/m^3.</param>
    public new void SetDensity(float density) => ((ConvexShape)this).SetDensity(density);

    /// <summary>
    /// Gets the density of the shape.
    /// </summary>
    /// <returns>The density of the shape in kg/m^3.</returns>
    public new float GetDensity() => ((ConvexShape)this).GetDensity();

    /// <summary>
    /// Get basic type of shape for quick run-time identification.
    /// </summary>
    /// <returns>The type of the shape.</returns>
    public new ShapeType GetShapeType() => ((Shape)this).GetShapeType();

    /// <summary>
    /// Get more detailed type of shape for run-time identification.
    /// </summary>
    /// <returns>The sub type of the shape.</returns>
    public new ShapeSubType GetSubType() => ((Shape)this).GetSubType();

    /// <summary>
    /// Get the user data that can be used to give the shape a custom tag.
    /// </summary>
    /// <returns>User data value.</returns>
    public new ulong GetUserData() => ((Shape)this).GetUserData();

    /// <summary>
    /// Set the user data that can be used to give the shape a custom tag.
    /// </summary>
    /// <param name="userData">The new user data to apply.</param>
    public new void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

    /// <summary>
    /// Query if this shape can only be used as a static shape.
    /// </summary>
    /// <returns>True if shape can only be used to create a static body / object, false if it also supports dynamic and kinematic.</returns>
    public new bool MustBeStatic() => ((Shape)this).MustBeStatic();

    /// <summary>
    /// Get world space center of mass (can be different from the translation of the com space if it the shape is a compound shape, also assumes a transform without scale)
    /// </summary>
    public new Ellatix.Numerics.float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

    /// <summary>
    /// Get required number of bits to store sub shape id (includes bits required by children), used by CollisionDispatch to determine how many bits are left for ShapeFilter chaining.
    /// </summary>
    /// <returns>The amount of bits.</returns>
    public new uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();

    /// <summary>
    /// Get world space bounding box for this shape, the shape can collide with anything outside of this box. Box will have a margin of CollisionTolerance::mBoundingBoxMargin around it.
    /// </summary>
    /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
    /// <param name="scale">The world space scale for this shape.</param>
    /// <returns>A world space bounding box that encapsulates the given shape.</returns>
    public new AABox GetWorldSpaceBounds(in Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <summary>
    /// Get world space bounding box for this shape, the shape can collide with anything outside of this box. Box will have a margin of CollisionTolerance::mBoundingBoxMargin around it.
    /// </summary>
    /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
    /// <param name="scale">The world space scale for this shape.</param>
    /// <returns>A world space bounding box that encapsulates the given shape.</returns>
    public new AABox GetWorldSpaceBounds(in Numerics.double4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <summary>
    /// Get the leaf shape of this shape (first one encountered that is triangles only), returns null if there are more branches or more than 1 leaf shape
    /// </summary>
    /// <param name="subShapeID">The complete sub shape ID that indexes into this shape</param>
    /// <param name="remainder">Returns the remaining sub shape ID that indexes into the leaf shape</param>
    /// <returns>The leaf shape or null</returns>
    public new Shape GetLeafShape(uint subShapeID, out uint remainder) => ((Shape)this).GetLeafShape(subShapeID, out remainder);

    /// <summary>
    /// Get material assigned to a particular sub shape ID
    /// </summary>
    /// <param name="subShapeID">The sub shape ID to get the material for</param>
    /// <returns>Surface material of the leaf shape</returns>
    public new PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);

    /// <summary>
    /// Get user data of a particular sub shape ID (use this to store e.g. a face index with per triangle information)
    /// </summary>
    /// <param name="subShapeID">The sub shape ID to get the user data for</param>
    /// <returns>The user data of the sub shape.</returns>
    public new ulong GetSubShapeUserData(uint subShapeID) => ((Shape)this).GetSubShapeUserData(subShapeID);

    /// <summary>
    /// Get the transform of a particular sub shape ID (excluding CenterOfMassTransform, i.e. relative to the body origin)
    /// </summary>
    /// <param name="subShapeID">The complete sub shape ID that indexes into this shape</param>
    /// <param name="positionCOM">World space position of the center of mass of the parent shape</param>
    /// <param name="rotation">World space rotation of the parent shape</param>
    /// <param name="scale">The world space scale of this shape</param>
    /// <param name="remainder">Returns the remaining sub shape ID that indexes into the leaf shape</param>
    public new TransformedShape GetSubShapeTransformedShape(uint subShapeID, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale, out uint remainder) => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);

    /// <summary>
    /// Determine how much of the volume of this object is below a plane
    /// Note that this function is not very fast, normally you'll only use this to do debug rendering of the center of buoyancy
    /// </summary>
    /// <param name="centerOfMassTransform">Center of mass transform for this shape</param>
    /// <param name="scale">Scale in local space of the shape</param>
    /// <param name="surface">Surface to test</param>
    /// <param name="totalVolume">Will contain the total volume of the shape</param>
    /// <param name="submergedVolume">Will contain the submerged volume</param>
    /// <param name="centerOfBuoyancy">Will contain to center of the submerged volume</param>
    /// <param name="baseOffset">Add this position to all your points to maintain accuracy (transform is local to this offset)</param>
    public new void GetSubmergedVolume(in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out Ellatix.Numerics.float3 centerOfBuoyancy, Ellatix.Numerics.float3 baseOffset) => ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);

    /// <summary>
    /// For drawing getsupport function: Draw the shape in its base position and orientation (no CenterOfMass).
    /// </summary>
    /// <param name="renderer">Interface that draws the shape</param>
    /// <param name="centerOfMassTransform">World space transform for this shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    /// <param name="color">Color to draw the shape</param>
    /// <param name="drawSupportDirection">When drawing the marker, also draw the direction that we used to find the support vertex</param>
    public new void DrawGetSupportFunction(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, uint color, bool drawSupportDirection) => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

    /// <summary>
    /// For drawing raycasts: Draw the getsupportingface.
    /// </summary>
    /// <param name="renderer">Interface that draws the shape</param>
    /// <param name="centerOfMassTransform">World space transform for this shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    public new void DrawGetSupportingFace(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

    /// <summary>
    /// Collects the transformed shapes in world space.
    /// </summary>
    /// <param name="box">Box that is checked against the shapes</param>
    /// <param name="positionCOM">World space position of the center of mass of the parent shape</param>
    /// <param name="rotation">World space rotation of the parent shape</param>
    /// <param name="scale">The world space scale for this shape</param>
    /// <param name="subShapeIDCreator">Class that helps track the current sub shape ID</param>
    /// <param name="shapeFilter">Allows ignoring sub shapes</param>
    public new NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter) => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    /// <summary>
    /// Transform this shape, returning the transformed shape.
    /// </summary>
    /// <param name="centerOfMassTransform">The transform to apply</param>
    /// <returns>The transformed shape</returns>
    public new NativeHandleArray<TransformedShape> TransformShape(in Ellatix.Numerics.float4x4 centerOfMassTransform) => ((Shape)this).TransformShape(in centerOfMassTransform);

    /// <summary>
    /// Create a scaled version of this shape. Scale can be non-uniform and include a reflection (flip of x, y or z axis).
    /// </summary>
    /// <param name="scale">The scale to apply to the constituents of this shape.</param>
    /// <returns>The scaled shape</returns>
    public new Shape ScaleShape(Ellatix.Numerics.float3 scale) => ((Shape)this).ScaleShape(scale);

    /// <summary>
    /// Saves the contents of the shape in binary form to inStream.
    /// </summary>
    /// <param name="stream">The stream to write the data to.</param>
    /// <param name="shapeMap">The map to use to map the shapes to IDs.</param>
    /// <param name="materialMap">The map to use to map the materials to IDs.</param>
    public new void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap) => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

    /// <summary>
    /// Get a list of materials of the shape, serialization version
    /// </summary>
    /// <returns>The list of materials of the shape</returns>
    public new NativeArray<PhysicsMaterial> SaveMaterialState() => ((Shape)this).SaveMaterialState();

    /// <summary>
    /// Restore a list of materials of the shape, serialization version
    /// </summary>
    /// <param name="materials">List of materials to restore</param>
    public new void RestoreMaterialState(System.ReadOnlySpan<PhysicsMaterial> materials) => ((Shape)this).RestoreMaterialState(materials);

    /// <summary>
    /// Get a list of sub shapes of the shape, serialization version
    /// </summary>
    /// <returns>The list of sub shapes of the shape</returns>
    public new NativeArray<Shape> SaveSubShapeState() => ((Shape)this).SaveSubShapeState();

    /// <summary>
    /// Restore a list of sub shapes of the shape, serialization version
    /// </summary>
    /// <param name="subShapes">List of sub shapes to restore</param>
    public new void RestoreSubShapeState(System.ReadOnlySpan<Shape> subShapes) => ((Shape)this).RestoreSubShapeState(subShapes);

    /// <summary>
    /// Zero marks an empty handle; Dispose checks this before releasing.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BoxShape(void* ptr) => new BoxShape { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
