/*
 * These readonly structs each wrap a native object behind a single pointer-sized handle, and every
 * method forwards to a Jolt.PInvoke entry point that receives the struct itself as its handle
 * through InteropHandleMarshaller. Types that have Create and Dispose own their native object:
 * Create turns the returned pointer into a struct through the implicit void* conversion, and
 * Dispose calls the matching destroy entry point. Because a struct copy only copies the pointer,
 * every copy refers to the same native object. The job-system structs convert to their base
 * handles with Unsafe.BitCast, so base methods such as GetMaxConcurrency run on the same pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Has no Create or Dispose, so a value comes only from the void* conversion or from a native
/// return. Reset, OnBody, AddHit, Flush and OnBodyEnd each forward with this handle and return
/// nothing.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<InternalEdgeRemovingCollector, InternalEdgeRemovingCollector.Handle>))]
public readonly struct InternalEdgeRemovingCollector : IInteropHandle<InternalEdgeRemovingCollector.Handle, InternalEdgeRemovingCollector>, INullable
{
    public void Reset()
    {
        Jolt.PInvoke.InternalEdgeRemovingCollector_Reset(this);
    }

    public void OnBody(Body body)
    {
        Jolt.PInvoke.InternalEdgeRemovingCollector_OnBody(this, body);
    }

    public void AddHit(in CollideShapeResult result)
    {
        Jolt.PInvoke.InternalEdgeRemovingCollector_AddHit(this, in result);
    }

    public void Flush()
    {
        Jolt.PInvoke.InternalEdgeRemovingCollector_Flush(this);
    }

    public void OnBodyEnd()
    {
        Jolt.PInvoke.InternalEdgeRemovingCollector_OnBodyEnd(this);
    }

    /// <summary>
    /// Pins the results span and passes its address and length as the capacity. For an empty span
    /// GetPinnableReference yields a null reference, so native code gets a null pointer with
    /// capacity 0. totalHits reports what the native call returned, which can exceed the capacity.
    /// The return value is the number of entries this method treats as stored.
    /// </summary>
    public static unsafe uint CollideShapeVsShape(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, Span<CollideShapeResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.InternalEdgeRemovingCollector_CollideShapeVsShape(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, resultsPtr, (uint)results.Length, shapeFilter);
            // Clamps to capacity. For example, with 8 slots, a totalHits of 12 returns 8 while
            // totalHits stays 12, so the caller can see that hits did not fit. A totalHits of 5
            // returns 5.
            if (totalHits >= (uint)results.Length)
            {
                return (uint)results.Length;
            }
            return totalHits;
        }
    }

    /// <summary>
    /// The native call reports success as a uint, and any nonzero value becomes true. The result is
    /// filled through the out parameter, so callers should read it only when this returns true.
    /// </summary>
    public static bool CollideShapeVsShapeClosest(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter = default)
    {
        return Jolt.PInvoke.InternalEdgeRemovingCollector_CollideShapeVsShapeClosest(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, out result, shapeFilter) != 0u;
    }

    /// <summary>
    /// A zero value is the null handle tested by IsNull. The required init forces every
    /// construction to set it.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// This conversion is how native return values such as Create results become structs. A null
    /// pointer produces a handle whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator InternalEdgeRemovingCollector(void* ptr)
    {
        return new InternalEdgeRemovingCollector { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// As a record struct, Handle compares by its nint value, so two structs wrapping the same
    /// pointer have equal handles.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// The explicit layout pins Feature at offset 0 and SubShapeID at offset 12 inside a fixed
    /// 16-byte size, so the layout does not depend on the runtime's field ordering or padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Voided
    {
        [FieldOffset(0)]
        public float3 Feature;

        [FieldOffset(12)]
        public uint SubShapeID;
    }
}

/// <summary>
/// Owns a native object from Create until Dispose. The index arguments of LinkBodies,
/// LinkConstraint and LinkContact pass through unchecked to native code.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IslandBuilder, IslandBuilder.Handle>))]
public readonly struct IslandBuilder : IDisposable, IInteropHandle<IslandBuilder.Handle, IslandBuilder>, INullable
{
    public static IslandBuilder Create()
    {
        return Jolt.PInvoke.IslandBuilder_Create();
    }

    public void Init(uint maxActiveBodies)
    {
        Jolt.PInvoke.IslandBuilder_Init(this, maxActiveBodies);
    }

    public void PrepareContactConstraints(uint maxContactConstraints, TempAllocator tempAllocator)
    {
        Jolt.PInvoke.IslandBuilder_PrepareContactConstraints(this, maxContactConstraints, tempAllocator);
    }

    public void PrepareNonContactConstraints(uint numConstraints, TempAllocator tempAllocator)
    {
        Jolt.PInvoke.IslandBuilder_PrepareNonContactConstraints(this, numConstraints, tempAllocator);
    }

    public void LinkBodies(uint first, uint second)
    {
        Jolt.PInvoke.IslandBuilder_LinkBodies(this, first, second);
    }

    public void LinkConstraint(uint constraintIndex, uint indexInActiveBodyList)
    {
        Jolt.PInvoke.IslandBuilder_LinkConstraint(this, constraintIndex, indexInActiveBodyList);
    }

    public void LinkContact(uint contactIndex, uint indexInActiveBodyList)
    {
        Jolt.PInvoke.IslandBuilder_LinkContact(this, contactIndex, indexInActiveBodyList);
    }

    /// <summary>
    /// Pins activeBodies for the duration of the native call only and passes the element count
    /// alongside the pointer. An empty span is passed as a null pointer with a count of 0.
    /// </summary>
    public unsafe void Complete(ReadOnlySpan<uint> activeBodies, uint numContacts, TempAllocator tempAllocator)
    {
        fixed (uint* activeBodiesPtr = &activeBodies.GetPinnableReference())
        {
            Jolt.PInvoke.IslandBuilder_Complete(this, activeBodiesPtr, (uint)activeBodies.Length, numContacts, tempAllocator);
        }
    }

    public uint GetNumIslands()
    {
        return Jolt.PInvoke.IslandBuilder_GetNumIslands(this);
    }

    /// <summary>
    /// The native side reports through valid whether islandIndex was accepted. A 0 there raises
    /// ArgumentOutOfRangeException carrying the rejected index. The message expects indices below
    /// GetNumIslands, so with 3 islands, indices 0 to 2 are the expected range.
    /// </summary>
    public void SetNumPositionSteps(uint islandIndex, uint numPositionSteps)
    {
        Jolt.PInvoke.IslandBuilder_SetNumPositionSteps(this, islandIndex, numPositionSteps, out uint valid);
        if (valid == 0u)
        {
            throw new ArgumentOutOfRangeException(nameof(islandIndex), islandIndex, "Expected an index below the number of islands.");
        }
    }

    public uint GetNumPositionSteps(uint islandIndex)
    {
        // The step count is read before validity is checked, but it is returned only when valid is
        // nonzero. Otherwise it is discarded and the same exception as in SetNumPositionSteps is
        // thrown.
        uint numPositionSteps = Jolt.PInvoke.IslandBuilder_GetNumPositionSteps(this, islandIndex, out uint valid);
        if (valid == 0u)
        {
            throw new ArgumentOutOfRangeException(nameof(islandIndex), islandIndex, "Expected an index below the number of islands.");
        }
        return numPositionSteps;
    }

    public void ResetIslands(TempAllocator tempAllocator)
    {
        Jolt.PInvoke.IslandBuilder_ResetIslands(this, tempAllocator);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IslandBuilder_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IslandBuilder(void* ptr)
    {
        return new IslandBuilder { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}

/// <summary>
/// This is the base handle shared by the job-system structs. It has no ownership members of its
/// own, and values usually come from the BitCast conversions of the structs that wrap a concrete
/// job system.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<JobSystem, JobSystem.Handle>))]
public readonly struct JobSystem : IInteropHandle<JobSystem.Handle, JobSystem>, INullable
{
    public int GetMaxConcurrency()
    {
        return Jolt.PInvoke.JobSystem_GetMaxConcurrency(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator JobSystem(void* ptr)
    {
        return new JobSystem { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<JobSystemSingleThreaded, JobSystemSingleThreaded.Handle>))]
public readonly struct JobSystemSingleThreaded : IDisposable, IInteropHandle<JobSystemSingleThreaded.Handle, JobSystemSingleThreaded>, INullable
{
    /// <summary>
    /// The two Create overloads map to separate native constructors, _Create and _Create_2. Only
    /// the second takes maxJobs.
    /// </summary>
    public static JobSystemSingleThreaded Create()
    {
        return Jolt.PInvoke.JobSystemSingleThreaded_Create();
    }

    public static JobSystemSingleThreaded Create(uint maxJobs)
    {
        return Jolt.PInvoke.JobSystemSingleThreaded_Create_2(maxJobs);
    }

    public void Init(uint maxJobs)
    {
        Jolt.PInvoke.JobSystemSingleThreaded_Init(this, maxJobs);
    }

    /// <summary>
    /// Reinterprets this handle as JobSystem so the one base entry point serves every job-system
    /// type.
    /// </summary>
    public int GetMaxConcurrency()
    {
        return ((JobSystem)this).GetMaxConcurrency();
    }

    /// <summary>
    /// BitCast copies the bits unchanged. This works because both structs hold a single nint-backed
    /// Handle, so the pointer stays the same and no native call is made.
    /// </summary>
    public static implicit operator JobSystem(JobSystemSingleThreaded value)
    {
        return Unsafe.BitCast<JobSystemSingleThreaded, JobSystem>(value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.JobSystemSingleThreaded_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator JobSystemSingleThreaded(void* ptr)
    {
        return new JobSystemSingleThreaded { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<JobSystemThreadPool, JobSystemThreadPool.Handle>))]
public readonly struct JobSystemThreadPool : IDisposable, IInteropHandle<JobSystemThreadPool.Handle, JobSystemThreadPool>, INullable
{
    /// <summary>
    /// numThreads defaults to -1 and is passed to native code unchanged.
    /// </summary>
    public static JobSystemThreadPool Create(uint maxJobs, uint maxBarriers, int numThreads = -1)
    {
        return Jolt.PInvoke.JobSystemThreadPool_Create(maxJobs, maxBarriers, numThreads);
    }

    public static JobSystemThreadPool Create()
    {
        return Jolt.PInvoke.JobSystemThreadPool_Create_2();
    }

    /// <summary>
    /// The callback must be an unmanaged Cdecl function pointer, such as a static method marked
    /// UnmanagedCallersOnly, with an int and an nint parameter. The nint user data is handed over
    /// with it as an opaque value.
    /// </summary>
    public unsafe void SetThreadInitFunction(delegate* unmanaged[Cdecl]<int, nint, void> initFunction, nint initFunctionUserData)
    {
        Jolt.PInvoke.JobSystemThreadPool_SetThreadInitFunction(this, initFunction, initFunctionUserData);
    }

    public unsafe void SetThreadExitFunction(delegate* unmanaged[Cdecl]<int, nint, void> exitFunction, nint exitFunctionUserData)
    {
        Jolt.PInvoke.JobSystemThreadPool_SetThreadExitFunction(this, exitFunction, exitFunctionUserData);
    }

    public void Init(uint maxJobs, uint maxBarriers, int numThreads = -1)
    {
        Jolt.PInvoke.JobSystemThreadPool_Init(this, maxJobs, maxBarriers, numThreads);
    }

    public int GetMaxConcurrency()
    {
        return ((JobSystem)this).GetMaxConcurrency();
    }

    public void SetNumThreads(int numThreads)
    {
        Jolt.PInvoke.JobSystemThreadPool_SetNumThreads(this, numThreads);
    }

    public static implicit operator JobSystemWithBarrier(JobSystemThreadPool value)
    {
        return Unsafe.BitCast<JobSystemThreadPool, JobSystemWithBarrier>(value);
    }

    /// <summary>
    /// Converts directly to JobSystem instead of going through JobSystemWithBarrier. Both routes
    /// reinterpret the same pointer.
    /// </summary>
    public static implicit operator JobSystem(JobSystemThreadPool value)
    {
        return Unsafe.BitCast<JobSystemThreadPool, JobSystem>(value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.JobSystemThreadPool_Destroy(this);
    }

    /// <summary>
    /// This overload is chosen by arity. Init(5) binds here and initialises only the barrier part
    /// through JobSystemWithBarrier, while Init(5, 2) binds to the three-parameter Init with
    /// numThreads defaulting to -1.
    /// </summary>
    public void Init(uint maxBarriers)
    {
        ((JobSystemWithBarrier)this).Init(maxBarriers);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator JobSystemThreadPool(void* ptr)
    {
        return new JobSystemThreadPool { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}

/// <summary>
/// Has no Create or Dispose. It is reached through the conversion from JobSystemThreadPool, so its
/// calls act on the pool's native object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<JobSystemWithBarrier, JobSystemWithBarrier.Handle>))]
public readonly struct JobSystemWithBarrier : IInteropHandle<JobSystemWithBarrier.Handle, JobSystemWithBarrier>, INullable
{
    /// <summary>
    /// Forwards maxBarriers unchanged. JobSystemThreadPool's one-argument Init reaches this method.
    /// </summary>
    public void Init(uint maxBarriers)
    {
        Jolt.PInvoke.JobSystemWithBarrier_Init(this, maxBarriers);
    }

    public static implicit operator JobSystem(JobSystemWithBarrier value)
    {
        return Unsafe.BitCast<JobSystemWithBarrier, JobSystem>(value);
    }

    public int GetMaxConcurrency()
    {
        return ((JobSystem)this).GetMaxConcurrency();
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator JobSystemWithBarrier(void* ptr)
    {
        return new JobSystemWithBarrier { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
