/*
 * Holds six planes of a view volume as float4 values (normal in xyz, offset in w) and tests points
 * and spheres against them. FromMatrix derives the planes from a view-projection matrix and scales
 * them to unit normals, while FromPlanes stores them as given. The indexer maps 0..5 to the fields
 * so the builders and tests can loop over planes. A position counts as inside only when it is on
 * the positive side of every plane.
 */
using System;
using Ellatix.Numerics;

namespace Valdetor;

public struct Frustum
{
    /// <summary>
    /// Member order matches the indexer: Left is 0 and Front is 5.
    /// </summary>
    public enum Side
    {
        Left,
        Right,
        Top,
        Bottom,
        Back,
        Front
    }

    public required float4 left;
    public required float4 right;
    public required float4 top;
    public required float4 bottom;
    public required float4 back;
    public required float4 front;

    /// <param name="matrix">View-projection matrix</param>
    public static Frustum FromMatrix(float4x4 matrix)
    {
        // Each plane is the matrix's fourth column (M14..M44) plus or minus one of the first three
        // columns, so its normal faces into the volume.
        var frustum = new Frustum {
            left   = new float4(matrix.M14 + matrix.M11, matrix.M24 + matrix.M21, matrix.M34 + matrix.M31, matrix.M44 + matrix.M41),
            right  = new float4(matrix.M14 - matrix.M11, matrix.M24 - matrix.M21, matrix.M34 - matrix.M31, matrix.M44 - matrix.M41),
            top    = new float4(matrix.M14 - matrix.M12, matrix.M24 - matrix.M22, matrix.M34 - matrix.M32, matrix.M44 - matrix.M42),
            bottom = new float4(matrix.M14 + matrix.M12, matrix.M24 + matrix.M22, matrix.M34 + matrix.M32, matrix.M44 + matrix.M42),
            back   = new float4(matrix.M14 + matrix.M13, matrix.M24 + matrix.M23, matrix.M34 + matrix.M33, matrix.M44 + matrix.M43),
            front  = new float4(matrix.M14 - matrix.M13, matrix.M24 - matrix.M23, matrix.M34 - matrix.M33, matrix.M44 - matrix.M43),
        };

        for (var i = 0; i < 6; i++)
        {
            var plane  = frustum[i];
            // Dividing the whole float4 by the xyz length gives unit normals, so the dot product
            // in SphereInFrustum yields a signed distance in world units.
            var length = float.Sqrt(plane.X * plane.X + plane.Y * plane.Y + plane.Z * plane.Z);
            frustum[i] = plane / length;
        }

        return frustum;
    }

    public float4 this[int i]
    {
        get
        {
            return i switch {
                0 => left,
                1 => right,
                2 => top,
                3 => bottom,
                4 => back,
                5 => front,
                _ => throw new IndexOutOfRangeException("Frustum has only 6 planes indexed from 0 to 5.")
            };
        }
        set
        {
            switch (i)
            {
            case 0:
                left = value;
                break;
            case 1:
                right = value;
                break;
            case 2:
                top = value;
                break;
            case 3:
                bottom = value;
                break;
            case 4:
                back = value;
                break;
            case 5:
                front = value;
                break;
            default:
                throw new IndexOutOfRangeException("Frustum has only 6 planes indexed from 0 to 5.");
            }
        }
    }

    /// <summary>
    ///     Constructs a Frustum where each element is a plane of the frustum indexed accordingly.
    /// </summary>
    /// <param name="planes">Array with 6 elements</param>
    /// <returns>Constructed frustum</returns>
    public static Frustum FromPlanes(Span<float4> planes)
    {
        // No normalization happens here, so SphereInFrustum's radius is a true distance only if
        // the caller passes unit-normal planes.
        if (planes.Length != 6)
            throw new ArgumentException("Planes array must have exactly 6 elements.");

        return new Frustum {
            left   = planes[0],
            right  = planes[1],
            top    = planes[2],
            bottom = planes[3],
            back   = planes[4],
            front  = planes[5],
        };
    }

    public bool PointInFrustum(float3 pos)
    {
        // A radius of 0 means a point exactly on a plane gets a dot of 0, which is <= 0, so it
        // counts as outside.
        return SphereInFrustum(pos, 0);
    }

    public bool SphereInFrustum(float3 pos, float radius)
    {
        for (var i = 0; i < 6; i++)
        {
            // With plane (1,0,0,2) and position (-3,0,0), the dot is -1: radius 1 gives -1 <= -1
            // and returns false, while radius 1.5 passes this plane.
            if (float4.Dot(this[i], new float4(pos, 1)) <= -radius)
                return false;
        }
        return true;
    }
}
