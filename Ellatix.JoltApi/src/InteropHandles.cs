/*
 * Wraps native objects as readonly structs whose only state is a pointer-sized Handle. Each
 * instance method forwards to a matching Jolt.PInvoke entry point and passes the struct itself as
 * the first argument. The NativeMarshalling attribute lets InteropHandleMarshaller reduce the
 * struct to its Handle at the call. Instances come from a static Create call or from an implicit
 * conversion of a raw pointer, and Dispose calls the matching Destroy entry point. Copies of a
 * struct share one pointer, so disposing any copy hands that same pointer to Destroy.
 */
#pragma warning disable
using static Ellatix.JoltApi.Jolt;
using Ellatix.Interop;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Ellatix.CSharp;

namespace Ellatix.JoltApi
{
    [InteropHandle]
    [NativeMarshalling(typeof(InteropHandleMarshaller<LargeIslandSplitter, LargeIslandSplitter.Handle>))]
    public readonly struct LargeIslandSplitter : IDisposable, IInteropHandle<LargeIslandSplitter.Handle, LargeIslandSplitter>, INullable
    {
        public static LargeIslandSplitter Create()
            => Jolt.PInvoke.LargeIslandSplitter_Create();

        public void Prepare(IslandBuilder islandBuilder, uint numActiveBodies, TempAllocator tempAllocator)
            => Jolt.PInvoke.LargeIslandSplitter_Prepare(this, islandBuilder, numActiveBodies, tempAllocator);

        public uint AssignSplit(Body body1, Body body2)
            => Jolt.PInvoke.LargeIslandSplitter_AssignSplit(this, body1, body2);

        public uint AssignToNonParallelSplit(Body body)
            => Jolt.PInvoke.LargeIslandSplitter_AssignToNonParallelSplit(this, body);

        public uint GetIslandIndex(uint splitIslandIndex)
            => Jolt.PInvoke.LargeIslandSplitter_GetIslandIndex(this, splitIslandIndex);

        public void PrepareForSolvePositions()
            => Jolt.PInvoke.LargeIslandSplitter_PrepareForSolvePositions(this);

        public void Reset(TempAllocator tempAllocator)
            => Jolt.PInvoke.LargeIslandSplitter_Reset(this, tempAllocator);

        /// <summary>
        /// Static queries pass no handle, so they can be called without creating an instance.
        /// </summary>
        public static uint GetNumSplits()
            => Jolt.PInvoke.LargeIslandSplitter_GetNumSplits();

        public static uint GetNonParallelSplitIdx()
            => Jolt.PInvoke.LargeIslandSplitter_GetNonParallelSplitIdx();

        public static uint GetLargeIslandTreshold()
            => Jolt.PInvoke.LargeIslandSplitter_GetLargeIslandTreshold();

        /// <summary>
        /// Pointer is init-only and is not cleared here, so IsNull stays false after Dispose and
        /// the struct gives no sign that Destroy has run.
        /// </summary>
        public void Dispose()
            => Jolt.PInvoke.LargeIslandSplitter_Destroy(this);

        /// <summary>
        /// required makes every object initializer, including the pointer conversion, set the
        /// handle; default(LargeIslandSplitter) bypasses this and has Value 0, which IsNull
        /// reports.
        /// </summary>
        public required Handle Pointer { get; init; }

        public bool IsNull()
            => Pointer.Value == 0;

        /// <summary>
        /// No check or native call is made here: casting a null pointer yields a struct whose
        /// IsNull returns true.
        /// </summary>
        public static unsafe implicit operator LargeIslandSplitter(void* ptr)
            => new() { Pointer = new((nint)ptr) };

        public record struct Handle(nint Value);

        /// <summary>
        /// Explicit layout pins the four uint fields at offsets 0, 4, 8 and 12 and fixes the total
        /// size at 16 bytes, so the struct keeps this byte layout when passed by value.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct Split
        {
            [FieldOffset(0)]
            public uint ContactBufferBegin;

            [FieldOffset(4)]
            public uint ContactBufferEnd;

            [FieldOffset(8)]
            public uint ConstraintBufferBegin;

            [FieldOffset(12)]
            public uint ConstraintBufferEnd;
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in declaration order, so reordering them
        /// changes the number each one stands for.
        /// </summary>
        public enum Status
        {
            WaitingForBatch,
            BatchRetrieved,
            AllBatchesDone
        }
    }

    [InteropHandle]
    [NativeMarshalling(typeof(InteropHandleMarshaller<LFHMAllocator, LFHMAllocator.Handle>))]
    public readonly struct LFHMAllocator : IDisposable, IInteropHandle<LFHMAllocator.Handle, LFHMAllocator>, INullable
    {
        public static LFHMAllocator Create()
            => Jolt.PInvoke.LFHMAllocator_Create();

        public void Init(uint objectStoreSizeBytes)
            => Jolt.PInvoke.LFHMAllocator_Init(this, objectStoreSizeBytes);

        public void Clear()
            => Jolt.PInvoke.LFHMAllocator_Clear(this);

        /// <summary>
        /// begin and end are passed by reference, so their incoming values reach the native call
        /// and whatever it writes to them is visible to the caller afterwards.
        /// </summary>
        public void Allocate(uint blockSize, ref uint begin, ref uint end)
            => Jolt.PInvoke.LFHMAllocator_Allocate(this, blockSize, ref begin, ref end);

        public void Dispose()
            => Jolt.PInvoke.LFHMAllocator_Destroy(this);

        public required Handle Pointer { get; init; }

        public bool IsNull()
            => Pointer.Value == 0;

        public static unsafe implicit operator LFHMAllocator(void* ptr)
            => new() { Pointer = new((nint)ptr) };

        public record struct Handle(nint Value);
    }

    [InteropHandle]
    [NativeMarshalling(typeof(InteropHandleMarshaller<LFHMAllocatorContext, LFHMAllocatorContext.Handle>))]
    public readonly struct LFHMAllocatorContext : IDisposable, IInteropHandle<LFHMAllocatorContext.Handle, LFHMAllocatorContext>, INullable
    {
        /// <summary>
        /// The allocator is passed by handle value, and the context keeps no managed reference to
        /// it, so nothing here ties the two lifetimes together.
        /// </summary>
        public static LFHMAllocatorContext Create(LFHMAllocator allocator, uint blockSize)
            => Jolt.PInvoke.LFHMAllocatorContext_Create(allocator, blockSize);

        /// <summary>
        /// The bool result comes straight from the native call, and writeOffset holds whatever the
        /// native side assigns to it.
        /// </summary>
        public bool Allocate(uint size, uint alignment, out uint writeOffset)
            => Jolt.PInvoke.LFHMAllocatorContext_Allocate(this, size, alignment, out writeOffset);

        public void Dispose()
            => Jolt.PInvoke.LFHMAllocatorContext_Destroy(this);

        public required Handle Pointer { get; init; }

        public bool IsNull()
            => Pointer.Value == 0;

        public static unsafe implicit operator LFHMAllocatorContext(void* ptr)
            => new() { Pointer = new((nint)ptr) };

        public record struct Handle(nint Value);
    }

    [InteropHandle]
    [NativeMarshalling(typeof(InteropHandleMarshaller<LinearCurve, LinearCurve.Handle>))]
    public readonly struct LinearCurve : IDisposable, IInteropHandle<LinearCurve.Handle, LinearCurve>, INullable
    {
        public static LinearCurve Create()
            => Jolt.PInvoke.LinearCurve_Create();

        public void Clear()
            => Jolt.PInvoke.LinearCurve_Clear(this);

        public void Reserve(uint numPoints)
            => Jolt.PInvoke.LinearCurve_Reserve(this, numPoints);

        public void AddPoint(float x, float y)
            => Jolt.PInvoke.LinearCurve_AddPoint(this, x, y);

        public void Sort()
            => Jolt.PInvoke.LinearCurve_Sort(this);

        public float GetMinX()
            => Jolt.PInvoke.LinearCurve_GetMinX(this);

        public float GetMaxX()
            => Jolt.PInvoke.LinearCurve_GetMaxX(this);

        public float GetValue(float x)
            => Jolt.PInvoke.LinearCurve_GetValue(this, x);

        public void SaveBinaryState(StreamOut stream)
            => Jolt.PInvoke.LinearCurve_SaveBinaryState(this, stream);

        public void RestoreBinaryState(StreamIn stream)
            => Jolt.PInvoke.LinearCurve_RestoreBinaryState(this, stream);

        public void Dispose()
            => Jolt.PInvoke.LinearCurve_Destroy(this);

        public required Handle Pointer { get; init; }

        public bool IsNull()
            => Pointer.Value == 0;

        public static unsafe implicit operator LinearCurve(void* ptr)
            => new() { Pointer = new((nint)ptr) };

        public record struct Handle(nint Value);
    }
}
