using System.Runtime.CompilerServices;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<EPAConvexHullBuilder, EPAConvexHullBuilder.Handle>))]
public readonly unsafe partial struct EPAConvexHullBuilder : IInteropHandle<EPAConvexHullBuilder.Handle, EPAConvexHullBuilder>, INullable
{
    /// <summary>
    /// Initialize the algorithm with 3 points (must form a triangle)
    /// </summary>
    public void Initialize(int idx1, int idx2, int idx3)
    {
        // The three indices refer to points already added to the builder, and they must not be
        // collinear.
        Jolt.PInvoke.EPAConvexHullBuilder_Initialize(this, idx1, idx2, idx3);
    }

    /// <summary>
    /// Returns true if there are more triangles.
    /// @warning This function cannot be called unless we have at least 3 points.
    /// </summary>
    public bool HasNextTriangle()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_HasNextTriangle(this);
    }

    /// <summary>
    /// Maximum number of triangles that this class supports (limit to keep stack memory usage in check).
    /// </summary>
    public static int GetMaxTriangles()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_GetMaxTriangles();
    }

    /// <summary>
    /// Maximum number of points that we support (limit to keep stack memory usage in check).
    /// </summary>
    public static int GetMaxPoints()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_GetMaxPoints();
    }

    /// <summary>
    /// Maximum allowed edge length (limit to keep stack memory usage in check).
    /// </summary>
    public static int GetMaxEdgeLength()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_GetMaxEdgeLength();
    }

    /// <summary>
    /// Minimum allowed triangle area (anything smaller is considered a degenerate).
    /// </summary>
    public static float GetMinTriangleArea()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_GetMinTriangleArea();
    }

    /// <summary>
    /// Value used for the barycentric epsilon check.
    /// </summary>
    public static float GetBarycentricEpsilon()
    {
        return Jolt.PInvoke.EPAConvexHullBuilder_GetBarycentricEpsilon();
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator EPAConvexHullBuilder(void* ptr) => new EPAConvexHullBuilder { Pointer = new Handle((nint)ptr) };
}
