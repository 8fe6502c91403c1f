/*
 * Wraps a native update context behind a pointer-sized handle. Create asks the native side for a
 * context tied to the given temp allocator. The accessors and Dispose then pass this struct's
 * Handle to a matching Jolt.PInvoke call, and the struct stores nothing but that pointer. Copies
 * of the struct therefore share one native object, and calls made after Dispose still pass the
 * same handle.
 */
using Ellatix.Interop;
using Ellatix.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Class that contains temporary data while the Physics System is running.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PhysicsUpdateContext, PhysicsUpdateContext.Handle>))]
public readonly unsafe partial struct PhysicsUpdateContext : IDisposable, IInteropHandle<PhysicsUpdateContext.Handle, PhysicsUpdateContext>, INullable
{
    /// <summary>
    /// Static function to create this object.
    /// </summary>
    public static PhysicsUpdateContext Create(TempAllocator tempAllocator)
    {
        // The result converts straight from the native pointer, so the struct carries only the
        // native handle value.
        return Jolt.PInvoke.PhysicsUpdateContext_Create(tempAllocator);
    }

    public int GetMaxConcurrency()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetMaxConcurrency(this);
    }

    /// <summary>
    /// Static, so it reads its value with no context handle, unlike GetMaxConcurrency above.
    /// </summary>
    public static int GetCMaxConcurrency()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetCMaxConcurrency();
    }

    public PhysicsSystem GetPhysicsSystem()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetPhysicsSystem(this);
    }
    public void SetPhysicsSystem(PhysicsSystem value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetPhysicsSystem(this, (value));
    }

    public TempAllocator GetTempAllocator()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetTempAllocator(this);
    }
    public void SetTempAllocator(TempAllocator value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetTempAllocator(this, (value));
    }

    public JobSystem GetJobSystem()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetJobSystem(this);
    }
    public void SetJobSystem(JobSystem value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetJobSystem(this, (value));
    }

    public float GetStepDeltaTime()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetStepDeltaTime(this);
    }
    public void SetStepDeltaTime(float value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetStepDeltaTime(this, (value));
    }

    public float GetWarmStartImpulseRatio()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetWarmStartImpulseRatio(this);
    }
    public void SetWarmStartImpulseRatio(float value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetWarmStartImpulseRatio(this, (value));
    }

    /// <summary>
    /// The Ptr is cast to a raw Constraint pointer and passed on with no length, so only the
    /// address reaches the native side.
    /// </summary>
    public void SetActiveConstraints(Ptr<Constraint> value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetActiveConstraints(this, (Constraint*)(value));
    }

    /// <summary>
    /// As with SetActiveConstraints, only the BodyPair address is passed, with no count.
    /// </summary>
    public void SetBodyPairs(Ptr<BodyPair> value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetBodyPairs(this, (BodyPair*)(value));
    }

    public BodyManager GetBodyManager()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetBodyManager(this);
    }
    public void SetBodyManager(BodyManager value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetBodyManager(this, (value));
    }

    public IslandBuilder GetIslandBuilder()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetIslandBuilder(this);
    }
    public void SetIslandBuilder(IslandBuilder value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetIslandBuilder(this, (value));
    }

    public uint GetNumSoftBodies()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetNumSoftBodies(this);
    }
    public void SetNumSoftBodies(uint value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetNumSoftBodies(this, (value));
    }

    public SoftBodyUpdateContext GetSoftBodyUpdateContexts()
    {
        return Jolt.PInvoke.PhysicsUpdateContext_GetSoftBodyUpdateContexts(this);
    }
    public void SetSoftBodyUpdateContexts(SoftBodyUpdateContext value)
    {
        Jolt.PInvoke.PhysicsUpdateContext_SetSoftBodyUpdateContexts(this, (value));
    }

    /// <summary>
    /// Function to destroy this object.
    /// </summary>
    public void Dispose()
    {
        // Pointer is init-only and is not cleared here, so after Dispose, IsNull still returns
        // false on this struct and on every copy.
        Jolt.PInvoke.PhysicsUpdateContext_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero handle, such as one built from a null void* or left at default, counts as null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// The raw pointer is wrapped unchecked; a null pointer yields a struct whose IsNull returns
    /// true.
    /// </summary>
    public static unsafe implicit operator PhysicsUpdateContext(void* ptr) => new PhysicsUpdateContext { Pointer = new Handle((nint)ptr) };
}
