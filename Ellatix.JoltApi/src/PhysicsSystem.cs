using Ellatix.Interop;
using Ellatix.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// This is the main class for the physics system. It contains all the bodies and constraints and
/// can be used to add and remove bodies and constraints, simulate the world and find bodies based
/// on collision queries.
///
/// To start using the physics system:
/// - Create an instance
/// - Register a BroadPhaseLayerInterface that maps object layers to broad phase layers
/// - Register an ObjectVsBroadPhaseLayerPairFilter that determines if an object can collide with a
///   broad phase layer
/// - Register an ObjectLayerPairFilter that determines if two objects can collide
/// - Optionally register a BodyActivationListener that gets notified when bodies activate and
///   deactivate
/// - Optionally register contact listener to get notified of contacts to allow you to override
///   contact properties or to assign a collision response.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PhysicsSystem, PhysicsSystem.Handle>))]
public readonly unsafe partial struct PhysicsSystem : IDisposable, IInteropHandle<PhysicsSystem.Handle, PhysicsSystem>, INullable
{
    /// <summary>
    /// Static function to create this object.
    /// </summary>
    public static PhysicsSystem Create()
    {
        return Jolt.PInvoke.PhysicsSystem_Create();
    }

    /// <summary>
    /// Initialize the system.
    /// </summary>
    /// <param name="maxBodies">Maximum number of bodies to support.</param>
    /// <param name="numBodyMutexes">
    ///     Number of body mutexes to use.
    /// Should be a power of 2 in the range [1, 64], use 0 to auto detect.</param>
    /// <param name="maxBodyPairs">Maximum amount of body pairs to process (anything else will fall through the world).</param>
    /// <param name="maxContactConstraints">Maximum amount of contact constraints to process (anything else will fall through the world).</param>
    /// <param name="broadPhaseLayerInterface">
    /// A callback interface that the user needs to supply, defining the mapping between
    /// object layers and broadphase layers. Note that this object should stay alive for
    /// the whole duration that the PhysicsSystem object is used as PhysicsSystem
    /// keeps pointers to this object.
    /// </param>
    /// <param name="objectVsBroadPhaseLayerFilter">
    /// A callback function that should return true if an object
    /// layer should collide with a broadphase layer. Note that this object should
    /// stay alive for the whole duration that the PhysicsSystem object is used as
    /// PhysicsSystem keeps a pointer to this object.
    /// </param>
    /// <param name="objectLayerPairFilter">
    /// A callback function that should return true if two object
    /// layers should collide. Note that this object should stay alive for the whole
    /// duration that the PhysicsSystem object is used as PhysicsSystem keeps a
    /// pointer to this object.
    /// </param>
    public void Init(
        uint maxBodies,
        uint numBodyMutexes,
        uint maxBodyPairs,
        uint maxContactConstraints,
        BroadPhaseLayerInterface broadPhaseLayerInterface,
        ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter,
        ObjectLayerPairFilter objectLayerPairFilter)
    {
        Jolt.PInvoke.PhysicsSystem_Init(
            this,
            maxBodies,
            numBodyMutexes,
            maxBodyPairs,
            maxContactConstraints,
            broadPhaseLayerInterface,
            objectVsBroadPhaseLayerFilter,
            objectLayerPairFilter);
    }

    public void SetBodyActivationListener(BodyActivationListener listener)
    {
        // The system stores this handle without owning it; keep the listener alive while it is
        // registered.
        Jolt.PInvoke.PhysicsSystem_SetBodyActivationListener(this, (listener));
    }

    public BodyActivationListener GetBodyActivationListener()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBodyActivationListener(this);
    }

    public void SetContactListener(ContactListener listener)
    {
        // Same lifetime rule as the activation listener: the system keeps a pointer.
        Jolt.PInvoke.PhysicsSystem_SetContactListener(this, (listener));
    }

    public ContactListener GetContactListener()
    {
        return Jolt.PInvoke.PhysicsSystem_GetContactListener(this);
    }

    public void SetSoftBodyContactListener(SoftBodyContactListener listener)
    {
        Jolt.PInvoke.PhysicsSystem_SetSoftBodyContactListener(this, (listener));
    }

    public SoftBodyContactListener GetSoftBodyContactListener()
    {
        return Jolt.PInvoke.PhysicsSystem_GetSoftBodyContactListener(this);
    }

    public void SetCombineFriction(delegate* unmanaged[Cdecl]<Body, uint*, Body, uint*, float> combineFriction)
    {
        // A null function pointer is rejected here because the native side would call it during
        // contact setup with no fallback.
        if ((nint)combineFriction == 0)
            throw new ArgumentNullException(nameof(combineFriction));

        Jolt.PInvoke.PhysicsSystem_SetCombineFriction(this, (combineFriction));
    }

    public void SetCombineRestitution(delegate* unmanaged[Cdecl]<Body, uint*, Body, uint*, float> combineRestitution)
    {
        // Same null check as friction; the native engine calls this pointer for every new contact
        // pair.
        if ((nint)combineRestitution == 0)
            throw new ArgumentNullException(nameof(combineRestitution));

        Jolt.PInvoke.PhysicsSystem_SetCombineRestitution(this, (combineRestitution));
    }

    public void SetSimShapeFilter(SimShapeFilter shapeFilter)
    {
        // The filter is held by pointer and must stay alive while set.
        Jolt.PInvoke.PhysicsSystem_SetSimShapeFilter(this, (shapeFilter));
    }

    public SimShapeFilter GetSimShapeFilter()
    {
        return Jolt.PInvoke.PhysicsSystem_GetSimShapeFilter(this);
    }

    public static uint DefaultSimCollideBodyVsBody(
        Body body1,
        Body body2,
        in float4x4 centerOfMassTransform1,
        in float4x4 centerOfMassTransform2,
        CollideShapeSettings collideShapeSettings,
        Span<CollideShapeResult> results,
        out uint totalHits,
        ShapeFilter shapeFilter)
    {
        // Pinning an empty span yields a null pointer; with a length of 0 the native side is given
        // no room and only totalHits is meaningful.
        fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.PhysicsSystem_DefaultSimCollideBodyVsBody(body1, body2, in centerOfMassTransform1, in centerOfMassTransform2, collideShapeSettings, resultsPtr, (uint)results.Length, shapeFilter);
            // The native call reports the full hit count but writes at most results.Length
            // entries. Clamp so callers only read what was filled, e.g. 7 hits into a span of 4
            // returns 4 with totalHits = 7.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    public static bool DefaultSimCollideBodyVsBodyClosest(Body body1, Body body2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter)
    {
        // The native call returns an integer flag; any nonzero value means a closest hit was
        // written to result.
        return Jolt.PInvoke.PhysicsSystem_DefaultSimCollideBodyVsBodyClosest(body1, body2, in centerOfMassTransform1, in centerOfMassTransform2, collideShapeSettings, out result, shapeFilter) != 0u;
    }

    public void SetPhysicsSettings(in PhysicsSettings settings)
    {
        // Passed by readonly reference to avoid copying the large struct across the boundary.
        Jolt.PInvoke.PhysicsSystem_SetPhysicsSettings(this, in settings);
    }

    public PhysicsSettings GetPhysicsSettings()
    {
        // Settings are copied out by value, so edits to the returned struct take effect only after
        // SetPhysicsSettings.
        Jolt.PInvoke.PhysicsSystem_GetPhysicsSettings(this, out var settings);
        return settings;
    }

    public BodyInterface GetBodyInterface()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBodyInterface(this);
    }

    public BodyInterface GetBodyInterfaceNoLock()
    {
        // Skips body locking; only use when no other thread touches bodies at the same time.
        return Jolt.PInvoke.PhysicsSystem_GetBodyInterfaceNoLock(this);
    }

    public BroadPhaseQuery GetBroadPhaseQuery()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBroadPhaseQuery(this);
    }

    public NarrowPhaseQuery GetNarrowPhaseQuery()
    {
        return Jolt.PInvoke.PhysicsSystem_GetNarrowPhaseQuery(this);
    }

    public NarrowPhaseQuery GetNarrowPhaseQueryNoLock()
    {
        // Query without locking; same single-thread rule as GetBodyInterfaceNoLock.
        return Jolt.PInvoke.PhysicsSystem_GetNarrowPhaseQueryNoLock(this);
    }

    /// <summary>
    /// Add constraint to the world.
    /// </summary>
    public void AddConstraint(Constraint constraint)
    {
        Jolt.PInvoke.PhysicsSystem_AddConstraint(this, (constraint));
    }

    /// <summary>
    /// Remove constraint from the world.
    /// </summary>
    public void RemoveConstraint(Constraint constraint)
    {
        Jolt.PInvoke.PhysicsSystem_RemoveConstraint(this, (constraint));
    }

    /// <summary>
    /// Add multiple constraints at once.
    /// </summary>
    public void AddConstraints(Ptr<Constraint> constraints, int number)
    {
        // The pointer must reference at least number valid constraints; no bounds are checked on
        // this side.
        Jolt.PInvoke.PhysicsSystem_AddConstraints(this, (Constraint*)(constraints), (number));
    }

    /// <summary>
    /// Remove multiple constraints at once.
    /// </summary>
    public void RemoveConstraints(Ptr<Constraint> constraints, int number)
    {
        // Same contract as AddConstraints: number entries must be readable at the pointer.
        Jolt.PInvoke.PhysicsSystem_RemoveConstraints(this, (Constraint*)(constraints), (number));
    }

    /// <summary>
    /// Get a list of all constraints.
    /// </summary>
    public NativeArray<Constraint> GetConstraints()
    {
        // The array wraps natively allocated storage and must be disposed by the caller.
        return new NativeArray<Constraint>(Jolt.PInvoke.PhysicsSystem_GetConstraints(this));
    }

    /// <summary>
    /// Optimize the broadphase. Needs to be called after removing constraints.
    /// </summary>
    public void OptimizeBroadPhase()
    {
        Jolt.PInvoke.PhysicsSystem_OptimizeBroadPhase(this);
    }

    /// <summary>
    /// Add or remove step listeners
    /// NOTE: All added step listeners are assumed stateful, as a result added step listeners will be saved when calling SaveState
    /// See PhysicsSystem_SaveState for more information
    /// </summary>
    public void AddStepListener(PhysicsStepListener listener)
    {
        // The native system keeps the handle, so the listener must outlive the system or be
        // removed first.
        Jolt.PInvoke.PhysicsSystem_AddStepListener(this, (listener));
    }

    public void RemoveStepListener(PhysicsStepListener listener)
    {
        Jolt.PInvoke.PhysicsSystem_RemoveStepListener(this, (listener));
    }

    /// <summary>
    /// Advance the simulation by delta time.
    /// @return 0 if the simulation finished without errors, any other value indicates an error:
    /// - 0x1 if the physics system hasn't been initialized,
    /// - 0x2 if the temp allocator failed to allocate enough memory,
    /// - 0x8 if some soft bodies ran out of collision steps.
    /// </summary>
    /// <param name="deltaTime">Time to simulate (can be 0 to not advance time).</param>
    /// <param name="collisionSteps">
    /// If you want the simulation to go in steps of 16.6 ms then pass 1 as deltaTime and 1 for
    /// collision steps. If you pass in 33.3 for delta time you should pass in 2 collision steps.
    /// </param>
    /// <param name="tempAllocator">Should have at least enough memory left to perform a few calculations. Needs to be valid for the duration of the simulation (can be freed before next call to Update).</param>
    /// <param name="jobSystem">Should at a minimum have 1 thread and for maximum performance at least: physicsSettings.mNumVelocitySteps * (1 + physicsSettings.mNumPositionSteps) + 1).</param>
    public PhysicsUpdateError Update(
        float deltaTime, int collisionSteps, TempAllocator tempAllocator,
        JobSystem jobSystem)
    {
        // The result is a bit set, so several error flags can be present at once; compare against
        // zero rather than a single value.
        return Jolt.PInvoke.PhysicsSystem_Update(this, (deltaTime), (collisionSteps), tempAllocator, jobSystem);
    }

    /// <summary>
    /// Saves the state of the PhysicsSystem and all of its bodies in binary form to inStream.
    /// The state can then be restored using RestoreState or RestoreBodyState.
    ///
    /// Limitation:
    /// - Only the first instance of a shape is saved when multiple shapes are the same.
    /// - Bodies are restored with a 0 user data.
    ///
    /// This means that the structure of the physics system will be identical to the original (except for the user data field of bodies).
    ///
    /// @param inStream Stream to save the state to.
    /// @param inState Which parts of the state to save.
    /// @param inStateFilter Optional filter that allows you to select which bodies will be saved.
    ///
    /// NOTE that if you save while a PhysicsSystem.Update is running, the data will not be deterministic.
    /// Deterministic saving can only happen while the PhysicsSystem is not running.
    ///
    /// NOTE that although step listeners will be saved, there is no way to save any information associated
    /// with the step listener. Step listeners are considered stateless at this level, they can be stateful
    /// but in that case be sure to save the needed variables in an OnSaveState call or re-register the step listener
    /// after restoring state. See PhysicsStepListener.h for more information.
    /// </summary>
    public void SaveState(
        StateRecorder stream,
        StateRecorderState state = StateRecorderState.All,
        StateRecorderFilter filter = default)
    {
        // Defaults save everything with no filter; a filter given here must also be given to
        // RestoreState.
        Jolt.PInvoke.PhysicsSystem_SaveState(this, stream, state, filter);
    }

    /// <summary>
    /// Restore a state previously saved with PhysicsSystem.SaveState.
    /// inStream and inStateFilter should be equal to what was passed to PhysicsSystem.SaveState when the state was saved.
    /// </summary>
    public bool RestoreState(StateRecorder stream, StateRecorderFilter filter = default)
    {
        // Returns false when the stream could not be read back as a matching state; the world may
        // be partly restored in that case.
        return (bool)Jolt.PInvoke.PhysicsSystem_RestoreState(this, stream, filter);
    }

    public void SaveBodyState(Body body, StateRecorder stream)
    {
        Jolt.PInvoke.PhysicsSystem_SaveBodyState(this, (body), stream);
    }

    public void RestoreBodyState(Body body, StateRecorder stream)
    {
        Jolt.PInvoke.PhysicsSystem_RestoreBodyState(this, (body), stream);
    }

    /// <summary>
    /// Drawing functions; only used for debugging purposes!
    /// </summary>
    public void DrawBodies(
        in BodyManager.DrawSettings settings, DebugRenderer renderer,
        BodyDrawFilter bodyFilter = default)
    {
        Jolt.PInvoke.PhysicsSystem_DrawBodies(this, in settings, renderer, bodyFilter);
    }

    public void DrawConstraints(DebugRenderer renderer)
    {
        Jolt.PInvoke.PhysicsSystem_DrawConstraints(this, (renderer));
    }

    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        Jolt.PInvoke.PhysicsSystem_DrawConstraintLimits(this, (renderer));
    }

    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        Jolt.PInvoke.PhysicsSystem_DrawConstraintReferenceFrame(this, (renderer));
    }

    public void SetGravity(float3 gravity)
    {
        Jolt.PInvoke.PhysicsSystem_SetGravity(this, (gravity));
    }

    public float3 GetGravity()
    {
        return Jolt.PInvoke.PhysicsSystem_GetGravity(this);
    }

    public BodyLockInterfaceNoLock GetBodyLockInterfaceNoLock()
    {
        // Returned interface takes no locks; callers must guarantee exclusive access.
        return Jolt.PInvoke.PhysicsSystem_GetBodyLockInterfaceNoLock(this);
    }

    public BodyLockInterfaceLocking GetBodyLockInterface()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBodyLockInterface(this);
    }

    public BroadPhaseLayerInterface GetBroadPhaseLayerInterface()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBroadPhaseLayerInterface(this);
    }

    public ObjectVsBroadPhaseLayerFilter GetObjectVsBroadPhaseLayerFilter()
    {
        return Jolt.PInvoke.PhysicsSystem_GetObjectVsBroadPhaseLayerFilter(this);
    }

    public ObjectLayerPairFilter GetObjectLayerPairFilter()
    {
        return Jolt.PInvoke.PhysicsSystem_GetObjectLayerPairFilter(this);
    }

    public DefaultBroadPhaseLayerFilter GetDefaultBroadPhaseLayerFilter(ushort layer)
    {
        return Jolt.PInvoke.PhysicsSystem_GetDefaultBroadPhaseLayerFilter(this, (layer));
    }

    public DefaultObjectLayerFilter GetDefaultLayerFilter(ushort layer)
    {
        return Jolt.PInvoke.PhysicsSystem_GetDefaultLayerFilter(this, (layer));
    }

    public uint GetNumBodies()
    {
        return Jolt.PInvoke.PhysicsSystem_GetNumBodies(this);
    }

    public uint GetNumActiveBodies(BodyType type)
    {
        return Jolt.PInvoke.PhysicsSystem_GetNumActiveBodies(this, (type));
    }

    /// <summary>
    /// Total number of bodies that the system can hold.
    /// </summary>
    public uint GetMaxBodies()
    {
        return Jolt.PInvoke.PhysicsSystem_GetMaxBodies(this);
    }

    /// <summary>
    /// Information about the amount of space reserved for various internal structures.
    /// </summary>
    public BodyManager.BodyStats GetBodyStats()
    {
        Jolt.PInvoke.PhysicsSystem_GetBodyStats(this, out var stats);
        return stats;
    }

    public NativeArray<uint> GetBodies()
    {
        Jolt.PInvoke.PhysicsSystem_GetBodies(this, out var result);
        // The result wraps native memory holding a snapshot of body IDs; later adds or removes do
        // not update it.
        return new NativeArray<uint>(result);
    }

    public uint GetBodies(Span<uint> results, out uint totalHits)
    {
        // An empty span pins to null with length 0, which turns this into a pure count query
        // through totalHits.
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.PhysicsSystem_GetBodies_2(this, (resultsPtr), (uint)results.Length);
            // Same clamp as the collide query: returns how many IDs were written, while totalHits
            // keeps the real body count so the caller can grow the buffer and retry.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    public NativeArray<uint> GetActiveBodies(BodyType type)
    {
        Jolt.PInvoke.PhysicsSystem_GetActiveBodies(this, (type), out var result);
        // A snapshot of IDs active at call time for the given body type; it must be disposed.
        return new NativeArray<uint>(result);
    }

    public uint GetActiveBodies(BodyType type, Span<uint> results, out uint totalHits)
    {
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.PhysicsSystem_GetActiveBodies_2(this, (type), (resultsPtr), (uint)results.Length);
            // Clamped the same way; if totalHits exceeds the span length, the list of active
            // bodies was truncated.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    public bool WereBodiesInContact(uint body1ID, uint body2ID)
    {
        return (bool)Jolt.PInvoke.PhysicsSystem_WereBodiesInContact(this, (body1ID), (body2ID));
    }

    public AABox GetBounds()
    {
        return Jolt.PInvoke.PhysicsSystem_GetBounds(this);
    }

    public static uint GetMaxBodiesLimit()
    {
        // A static upper bound from the engine; Init values above it are not supported.
        return Jolt.PInvoke.PhysicsSystem_GetMaxBodiesLimit();
    }

    public static uint GetMaxBodyPairsLimit()
    {
        return Jolt.PInvoke.PhysicsSystem_GetMaxBodyPairsLimit();
    }

    public static uint GetMaxContactConstraintsLimit()
    {
        return Jolt.PInvoke.PhysicsSystem_GetMaxContactConstraintsLimit();
    }

    public static bool GetDrawMotionQualityLinearCast()
    {
        return (bool)Jolt.PInvoke.PhysicsSystem_GetDrawMotionQualityLinearCast();
    }
    public static void SetDrawMotionQualityLinearCast(bool value)
    {
        // Global static setting shared by every PhysicsSystem, not just this one.
        Jolt.PInvoke.PhysicsSystem_SetDrawMotionQualityLinearCast((Bool8)(value));
    }

    /// <summary>
    /// Function to destroy this object.
    /// </summary>
    public void Dispose()
    {
        // Frees the native system; registered listeners, filters and interfaces are not freed with
        // it.
        Jolt.PInvoke.PhysicsSystem_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator PhysicsSystem(void* ptr) => new PhysicsSystem { Pointer = new Handle((nint)ptr) };
}
