/*
 * Packs the description of one convex shape (a box, a sphere or a point) into a single sequential,
 * blittable value that native code can read without managed references. Each factory fills a kind
 * tag and the fields that shape uses, and zeroes the rest. The private constructor only copies its
 * arguments.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Managed, blittable self-contained geometry token for one Jolt convex object.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct ConvexObject
{
    /// <summary>
    /// The factories set this tag to 0 for a box, 1 for a sphere and 2 for a point. Under
    /// sequential layout the field order is the memory layout, so reordering fields changes what
    /// native code reads.
    /// </summary>
    private readonly uint _kind;
    private readonly float _radius;
    private readonly float _convexRadius;
    private readonly float4x4 _transform;
    private readonly float3 _center;
    private readonly float3 _min;
    private readonly float3 _max;

    private ConvexObject(
        uint kind,
        float radius,
        float convexRadius,
        float4x4 transform,
        float3 center,
        float3 min,
        float3 max)
    {
        _kind = kind;
        _radius = radius;
        _convexRadius = convexRadius;
        _transform = transform;
        _center = center;
        _min = min;
        _max = max;
    }

    public static ConvexObject Box(float3 min, float3 max, float4x4 transform, float convexRadius = 0)
    {
        // A box leaves radius and center at zero, so its extent comes only from min, max and the
        // optional convex radius.
        return new(kind: 0, radius: 0, convexRadius, transform, center: float3.Zero, min, max);
    }

    public static ConvexObject Box(AABox box, float4x4 transform, float convexRadius = 0)
    {
        return Box(box.Min, box.Max, transform, convexRadius);
    }

    public static ConvexObject Sphere(float3 center, float radius, float4x4 transform)
    {
        return new(kind: 1, radius, convexRadius: 0, transform, center, min: float3.Zero, max: float3.Zero);
    }

    public static ConvexObject Sphere(float3 center, float radius)
    {
        // Sphere overload that fills in the identity transform.
        return Sphere(center, radius, float4x4.Identity);
    }

    public static ConvexObject Point(float3 position, float radius)
    {
        // A point stores its location in the center field with an identity transform, and its min
        // and max stay zero.
        return new(kind: 2, radius, convexRadius: 0, float4x4.Identity, position, min: float3.Zero, max: float3.Zero);
    }
}
