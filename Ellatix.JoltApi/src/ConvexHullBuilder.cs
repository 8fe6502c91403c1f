/*
 * Wraps a native convex-hull builder made from a span of points. The query methods and Dispose all
 * pass this handle back to native code, so Create must run first and Dispose must be the last call
 * on any copy. Coplanar uses explicit offsets and a fixed size to pin down its byte layout.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle<ConvexHullBuilder.Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexHullBuilder, ConvexHullBuilder.Handle>))]
public readonly partial struct ConvexHullBuilder : IDisposable, IInteropHandle<ConvexHullBuilder.Handle, ConvexHullBuilder>, INullable
{
    public static ConvexHullBuilder Create(ReadOnlySpan<float3> positions)
    {
        unsafe
        {
            // The span is pinned only for this call. An empty span pins a null reference, so
            // native code gets a null pointer with count 0. Length is never negative, so the
            // unchecked nuint cast is exact: 8 points become 8.
            fixed (float3* positionsPtr = &positions.GetPinnableReference())
            {
                return Jolt.PInvoke.ConvexHullBuilder_Create(positionsPtr, unchecked((nuint)positions.Length));
            }
        }
    }

    public int GetNumVerticesUsed()
    {
        return Jolt.PInvoke.ConvexHullBuilder_GetNumVerticesUsed(this);
    }

    public bool ContainsFace(ReadOnlySpan<int> indices)
    {
        unsafe
        {
            fixed (int* indicesPtr = &indices.GetPinnableReference())
            {
                // indices is pinned the same way as positions in Create, and its length is passed
                // as the count.
                return Jolt.PInvoke.ConvexHullBuilder_ContainsFace(this, indicesPtr, unchecked((nuint)indices.Length));
            }
        }
    }

    public void GetCenterOfMassAndVolume(out float3 centerOfMass, out float volume)
    {
        Jolt.PInvoke.ConvexHullBuilder_GetCenterOfMassAndVolume(this, out centerOfMass, out volume);
    }

    public void Dispose()
    {
        Jolt.PInvoke.ConvexHullBuilder_Destroy(this);
    }

    /// <summary>
    /// 8 bytes, with an int index at offset 0 and a float squared distance at offset 4, leaving no
    /// padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct Coplanar
    {
        [FieldOffset(0)] public int PositionIdx;

        [FieldOffset(4)] public float DistanceSq;
    }

    /// <summary>
    /// Members take implicit values 0 to 4 in declared order, so reordering them changes their
    /// numbers.
    /// </summary>
    public enum Result
    {
        Success,
        MaxVerticesReached,
        TooFewPoints,
        TooFewFaces,
        Degenerate,
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ConvexHullBuilder(void* ptr) => new ConvexHullBuilder { Pointer = new Handle((nint)ptr) };
}
