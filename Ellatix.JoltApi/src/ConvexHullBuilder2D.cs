/*
 * Follows the same handle pattern as ConvexHullBuilder. Create pins the points, Initialize takes
 * three starting indices, a vertex limit and a tolerance and returns native edges, and Dispose
 * destroys the native builder.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle<ConvexHullBuilder2D.Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexHullBuilder2D, ConvexHullBuilder2D.Handle>))]
public readonly partial struct ConvexHullBuilder2D : IDisposable, IInteropHandle<ConvexHullBuilder2D.Handle, ConvexHullBuilder2D>, INullable
{
    public static ConvexHullBuilder2D Create(ReadOnlySpan<float3> positions)
    {
        unsafe
        {
            fixed (float3* positionsPtr = &positions.GetPinnableReference())
            {
                return Jolt.PInvoke.ConvexHullBuilder2D_Create(positionsPtr, unchecked((nuint)positions.Length));
            }
        }
    }

    public Result Initialize(int idx1, int idx2, int idx3, int maxVertices, float tolerance, out NativeArray<int> edges)
    {
        // edgesTmp is wrapped into a NativeArray whatever result is, so edges is set on
        // MaxVerticesReached as well as on Success.
        var result = Jolt.PInvoke.ConvexHullBuilder2D_Initialize(this, idx1, idx2, idx3, maxVertices, tolerance, out var edgesTmp);
        edges = new(edgesTmp);
        return result;
    }

    public void Dispose()
    {
        Jolt.PInvoke.ConvexHullBuilder2D_Destroy(this);
    }

    /// <summary>
    /// Implicit values 0 and 1; Initialize returns the native value as this type.
    /// </summary>
    public enum Result
    {
        Success,
        MaxVerticesReached,
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ConvexHullBuilder2D(void* ptr) => new ConvexHullBuilder2D { Pointer = new Handle((nint)ptr) };
}
