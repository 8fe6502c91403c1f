/*
 * Static extension helpers for the float and double vector, matrix and quaternion types:
 * component-wise arithmetic, swizzles, precision conversions, rotation conversions and ray/plane
 * geometry, nearly all written once per precision. Matrix-vector products treat the vector as a
 * row multiplied on the left, so the fourth matrix row (M41–M43) carries translation;
 * MultiplyPoint and MultiplyVector build on that product through XYZ1 and XYZ0. MultiplyRotation
 * transforms a rotation's forward and up axes and rebuilds it with LookRotation, which also
 * re-orthogonalises them. Degenerate input is mostly answered with a neutral value (zero vector,
 * identity matrix or identity quaternion) rather than an exception. The class holds no state.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Valdetor;

public static class VectorMath
{
    /// <summary>
    /// Takes the floor of v. Each component of v - Floor(v) is in [0, 1), even for negative
    /// components; for example, -1.25 gives 0.75.
    /// </summary>
    public static float2 Fract(float2 v) => v - Floor(v);
    /// <summary>
    /// Same floor-based fraction for the wider float and double types, per component: 2.5 gives 0.5
    /// and -0.5 gives 0.5.
    /// </summary>
    public static float3 Fract(float3 v) => v - Floor(v);
    public static float4 Fract(float4 v) => v - Floor(v);
    public static double2 Fract(double2 v) => v - Floor(v);
    public static double3 Fract(double3 v) => v - Floor(v);
    public static double4 Fract(double4 v) => v - Floor(v);

    /// <summary>
    /// Per component, 0 where v is below edge and 1 otherwise, so v equal to edge gives 1; a NaN in
    /// either input makes the comparison false and also gives 1.
    /// </summary>
    public static float3 Step(float3 edge, float3 v) =>
        new(v.X < edge.X ? 0f : 1f,
            v.Y < edge.Y ? 0f : 1f,
            v.Z < edge.Z ? 0f : 1f);

    public static float4 Step(float4 edge, float4 v) =>
        new(v.X < edge.X ? 0f : 1f,
            v.Y < edge.Y ? 0f : 1f,
            v.Z < edge.Z ? 0f : 1f,
            v.W < edge.W ? 0f : 1f);

    /// <summary>
    /// Unpacks the ray and defers to the four-vector overload; the double version below works the
    /// same way.
    /// </summary>
    public static float3 RaycastPlane(floatRay r, float3 po, float3 pnrm) => RaycastPlane(r.Origin, r.Direction, po, pnrm);

    /// <summary>
    /// Intersects the infinite line ro + rd·t with the plane through po with normal pnrm. For
    /// example ro (1,5,2), rd (0,-1,0), po at the origin and pnrm (0,1,0) give denominator -1, t =
    /// -5 / -1 = 5 and the point (1,0,2).
    /// </summary>
    public static float3 RaycastPlane(float3 ro, float3 rd, float3 po, float3 pnrm)
    {
        const double epsilon = 1e-6;
        var denominator = float3.Dot(pnrm, rd);
        // The cutoff is applied to the raw dot product, so it depends on the lengths of pnrm and
        // rd as well as the angle between them; a line parallel to the plane within it yields the
        // zero vector, which is also what a real hit at the origin returns.
        if (Math.Abs(denominator) < epsilon)
            return float3.Zero;

        // t is not checked for sign, so a plane behind the ray origin still produces a point,
        // found by running the line backwards.
        var t = float3.Dot(po - ro, pnrm) / denominator;
        return ro + rd * t;
    }

    public static double3 RaycastPlane(doubleRay r, double3 po, double3 pnrm) => RaycastPlane(r.Origin, r.Direction, po, pnrm);

    public static double3 RaycastPlane(double3 ro, double3 rd, double3 po, double3 pnrm)
    {
        // Double twin of the float version, with the same 1e-6 cutoff on the unnormalised dot
        // product.
        const double epsilon = 1e-6;
        var denominator = double3.Dot(pnrm, rd);
        if (Math.Abs(denominator) < epsilon)
            return double3.Zero;

        var t = double3.Dot(po - ro, pnrm) / denominator;
        return ro + rd * t;
    }

    /// <summary>
    /// Removes the component of vector along normal; normal must be unit length, otherwise the
    /// removed part is scaled by its squared length. vector (1,2,3) with normal (0,1,0) gives
    /// (1,0,3).
    /// </summary>
    public static float3 ProjectOnPlane(float3 vector, float3 normal)
    {
        return vector - normal * float3.Dot(vector, normal);
    }

    public static double3 ProjectOnPlane(double3 vector, double3 normal)
    {
        return vector - normal * double3.Dot(vector, normal);
    }

    /// <summary>
    /// The part along normal that ProjectOnPlane removes, so Project + ProjectOnPlane rebuilds
    /// vector; (1,2,3) on (0,1,0) gives (0,2,0). Same unit-normal precondition.
    /// </summary>
    public static float3 Project(float3 vector, float3 normal)
    {
        return normal * float3.Dot(vector, normal);
    }

    public static double3 Project(double3 vector, double3 normal)
    {
        return normal * double3.Dot(vector, normal);
    }

    /// <summary>
    /// Unsigned angle in radians from the normalised dot product, with the sign taken from which
    /// side of axis the cross product falls. v1 (1,0,0), v2 (0,1,0) give +π/2 for axis (0,0,1) and
    /// -π/2 for axis (0,0,-1).
    /// </summary>
    public static float SignedAngle(float3 v1, float3 v2, float3 axis)
    {
        // Rounding can push the dot product of two unit vectors slightly past ±1, where Acos
        // returns NaN; the clamp keeps it in range.
        var angle = MathF.Acos(float.Clamp(float3.Dot(Normalized(v1), Normalized(v2)), -1f, 1.0f));
        // Sign is 0 when the cross product is zero or perpendicular to axis, so parallel, opposite
        // or zero-length inputs all return 0, even at a true angle of π.
        var sign = float.Sign(float3.Dot(axis, float3.Cross(v1, v2)));
        return angle * sign;
    }

    public static double SignedAngle(double3 v1, double3 v2, double3 axis)
    {
        var angle = Math.Acos(double.Clamp(double3.Dot(Normalized(v1), Normalized(v2)), -1d, 1.0d));
        var sign = Math.Sign(double3.Dot(axis, double3.Cross(v1, v2)));
        return angle * sign;
    }

    /// <summary>
    /// Result component i is the sum over rows j of M_ji times vector component j, which is the row
    /// vector multiplied by the matrix; with w = 1 the M41..M43 terms add translation.
    /// </summary>
    public static float4 Multiply(this float4x4 matrix, float4 vector)
    {
        return new float4(
            matrix.M11 * vector.X + matrix.M21 * vector.Y + matrix.M31 * vector.Z + matrix.M41 * vector.W,
            matrix.M12 * vector.X + matrix.M22 * vector.Y + matrix.M32 * vector.Z + matrix.M42 * vector.W,
            matrix.M13 * vector.X + matrix.M23 * vector.Y + matrix.M33 * vector.Z + matrix.M43 * vector.W,
            matrix.M14 * vector.X + matrix.M24 * vector.Y + matrix.M34 * vector.Z + matrix.M44 * vector.W);
    }

    public static double4 Multiply(this double4x4 matrix, double4 vector)
    {
        return new double4(
            matrix.M11 * vector.X + matrix.M21 * vector.Y + matrix.M31 * vector.Z + matrix.M41 * vector.W,
            matrix.M12 * vector.X + matrix.M22 * vector.Y + matrix.M32 * vector.Z + matrix.M42 * vector.W,
            matrix.M13 * vector.X + matrix.M23 * vector.Y + matrix.M33 * vector.Z + matrix.M43 * vector.W,
            matrix.M14 * vector.X + matrix.M24 * vector.Y + matrix.M34 * vector.Z + matrix.M44 * vector.W);
    }

    /// <summary>
    /// Same row-vector convention for 3x3: the result is vector.X·matrix.X + vector.Y·matrix.Y +
    /// vector.Z·matrix.Z, with X, Y and Z the three row vectors.
    /// </summary>
    public static float3 Multiply(this float3x3 matrix, float3 vector)
    {
        return new float3(
            matrix.X.X * vector.X + matrix.Y.X * vector.Y + matrix.Z.X * vector.Z,
            matrix.X.Y * vector.X + matrix.Y.Y * vector.Y + matrix.Z.Y * vector.Z,
            matrix.X.Z * vector.X + matrix.Y.Z * vector.Y + matrix.Z.Z * vector.Z);
    }

    public static double3 Multiply(this double3x3 matrix, double3 vector)
    {
        return new double3(
            matrix.X.X * vector.X + matrix.Y.X * vector.Y + matrix.Z.X * vector.Z,
            matrix.X.Y * vector.X + matrix.Y.Y * vector.Y + matrix.Z.Y * vector.Z,
            matrix.X.Z * vector.X + matrix.Y.Z * vector.Y + matrix.Z.Z * vector.Z);
    }

    /// <summary>
    /// Appends w = 1 so the translation row is applied, then keeps XYZ; the product's w is dropped
    /// without dividing by it, so perspective matrices are not handled as projections.
    /// </summary>
    public static float3 MultiplyPoint(this float4x4 matrix, float3 p)
    {
        return matrix.Multiply(p.XYZ1()).XYZ;
    }

    public static double3 MultiplyPoint(this double4x4 matrix, double3 p)
    {
        return matrix.Multiply(p.XYZ1()).XYZ;
    }

    /// <summary>
    /// Appends w = 0 so translation is ignored and only the 3x3 part (including any scale or shear)
    /// acts on v.
    /// </summary>
    public static float3 MultiplyVector(this float4x4 matrix, float3 v)
    {
        return matrix.Multiply(v.XYZ0()).XYZ;
    }

    public static double3 MultiplyVector(this double4x4 matrix, double3 v)
    {
        return matrix.Multiply(v.XYZ0()).XYZ;
    }

    /// <summary>
    /// Rotates the unit Z and unit Y axes by rotation, carries both through the matrix as
    /// directions, then rebuilds a quaternion from them; LookRotation renormalises and
    /// re-orthogonalises, so scale and shear in the matrix do not reach the result.
    /// </summary>
    public static floatQuat MultiplyRotation(this float4x4 matrix, floatQuat rotation)
    {
        var forward = rotation * float3.UnitZ;
        var up = rotation * float3.UnitY;
        forward = matrix.MultiplyVector(forward);
        up = matrix.MultiplyVector(up);
        return LookRotation(forward, up);
    }

    public static doubleQuat MultiplyRotation(this double4x4 matrix, doubleQuat rotation)
    {
        var forward = rotation * double3.UnitZ;
        var up = rotation * double3.UnitY;
        forward = matrix.MultiplyVector(forward);
        up = matrix.MultiplyVector(up);
        return LookRotation(forward, up);
    }

    /// <summary>
    /// Normalises first so a non-unit quaternion still acts as a pure rotation, then applies the
    /// expansion 2(q·v)q + (w² − q·q)v + 2w(q × v).
    /// </summary>
    [Obsolete("use floatQuat * f3 instead")]
    public static float3 Rotate(this floatQuat rotation, float3 vector)
    {
        var q = floatQuat.Normalize(rotation);
        var qv = new float3(q.X, q.Y, q.Z);
        var qw = q.W;
        return 2.0f * float3.Dot(qv, vector) * qv + (qw * qw - float3.Dot(qv, qv)) * vector + 2.0f * qw * float3.Cross(qv, vector);
    }

    public static floatQuat Inverse(this floatQuat q)
    {
        return floatQuat.Inverse(q);
    }

    public static doubleQuat Inverse(this doubleQuat q)
    {
        return doubleQuat.Inverse(q);
    }

    /// <summary>
    /// A singular matrix silently yields identity, so callers cannot tell a failed inversion from a
    /// matrix that really was identity-invertible.
    /// </summary>
    public static float4x4 Inverse(this float4x4 matrix)
    {
        return float4x4.Invert(matrix, out var inverse) ? inverse : float4x4.Identity;
    }

    public static double4x4 Inverse(this double4x4 matrix)
    {
        return double4x4.Invert(matrix, out var inverse) ? inverse : double4x4.Identity;
    }

    /// <summary>
    /// Uses TryInvert with its default 1e-8 determinant cutoff and the same identity fallback as
    /// the 4x4 overloads.
    /// </summary>
    public static double3x3 Inverse(this double3x3 matrix)
    {
        return TryInvert(matrix, out var inverse) ? inverse : double3x3.Identity;
    }

    /// <summary>
    /// Invert a 3x3 double-precision matrix.
    /// Returns false if the matrix is (nearly) singular.
    ///
    /// Implementation: build the cofactor rows from cross products and divide by determinant.
    /// </summary>
    public static bool TryInvert(in double3x3 A, out double3x3 inv, double eps = 1e-8)
    {
        // The matrix's X, Y and Z members are read as its three rows.
        var r0 = new double3(A.X.X, A.X.Y, A.X.Z);
        var r1 = new double3(A.Y.X, A.Y.Y, A.Y.Z);
        var r2 = new double3(A.Z.X, A.Z.Y, A.Z.Z);

        // Determinant as scalar triple product
        double det = double3.Dot(r0, double3.Cross(r1, r2));

        // The cutoff is absolute, not scaled by the entries, so 0.001 times the identity has
        // determinant 1e-9 and is reported singular.
        if (Math.Abs(det) < eps)
        {
            inv = default;
            return false;
        }

        double invDet = 1.0 / det;

        // Cofactor rows
        var c0 = invDet * double3.Cross(r1, r2);
        // Each cofactor row is the cross product of the other two rows in cyclic order, which also
        // makes r_i · c_j zero for i ≠ j and invDet·det for i = j.
        var c1 = invDet * double3.Cross(r2, r0);
        var c2 = invDet * double3.Cross(r0, r1);

        // The cofactor vectors must become columns of the inverse, hence the transpose. For rows
        // diag(2,4,5), det = 40 and c0 = (20,0,0)/40 = (0.5,0,0), giving diag(0.5,0.25,0.2).
        inv = new double3x3(c0, c1, c2).Transpose();

        return true;
    }

    /// <summary>
    /// Swaps rows and columns: the new row k holds component k of each old row.
    /// </summary>
    public static float3x3 Transpose(this float3x3 v)
    {
        return new float3x3(
            new float3(v.X.X, v.Y.X, v.Z.X),
            new float3(v.X.Y, v.Y.Y, v.Z.Y),
            new float3(v.X.Z, v.Y.Z, v.Z.Z)
        );
    }

    public static double3x3 Transpose(this double3x3 v)
    {
        return new double3x3(
            new double3(v.X.X, v.Y.X, v.Z.X),
            new double3(v.X.Y, v.Y.Y, v.Z.Y),
            new double3(v.X.Z, v.Y.Z, v.Z.Z)
        );
    }

    /// <summary>
    /// Widening float to double is exact; the As-float conversions below round to the nearest float
    /// and turn magnitudes beyond float range into infinity.
    /// </summary>
    public static doubleQuat AsDoubleQuat(this floatQuat v) => new(v.X, v.Y, v.Z, v.W);
    public static floatQuat AsFloatQuat(this doubleQuat v) => new((float)v.X, (float)v.Y, (float)v.Z, (float)v.W);
    public static double4 AsDouble4(this float4 v) => new(v.X, v.Y, v.Z, v.W);
    public static float4 AsFloat4(this double4 v) => new((float)v.X, (float)v.Y, (float)v.Z, (float)v.W);
    public static double3 AsDouble3(this float3 v) => new(v.X, v.Y, v.Z);
    public static float3 AsFloat3(this double3 v) => new((float)v.X, (float)v.Y, (float)v.Z);
    public static double2 AsDouble2(this float2 v) => new(v.X, v.Y);
    public static float2 AsFloat2(this double2 v) => new((float)v.X, (float)v.Y);
    public static double3x3 AsDouble3x3(this float3x3 v) => new(v.X.AsDouble3(), v.Y.AsDouble3(), v.Z.AsDouble3());

    public static float3x3 AsFloat3x3(this double3x3 v) => new(v.X.AsFloat3(), v.Y.AsFloat3(), v.Z.AsFloat3());

    /// <summary>
    /// The first argument is cast to double so the double4x4 constructor is chosen; the remaining
    /// floats widen implicitly.
    /// </summary>
    public static double4x4
        AsDouble4x4(this float4x4 v) => new((double)v.M11, v.M12, v.M13, v.M14, v.M21, v.M22, v.M23, v.M24, v.M31, v.M32, v.M33, v.M34, v.M41, v.M42, v.M43, v.M44);

    public static float4x4
        AsFloat4x4(this double4x4 v) => new((float)v.M11, (float)v.M12, (float)v.M13, (float)v.M14, (float)v.M21, (float)v.M22, (float)v.M23, (float)v.M24, (float)v.M31, (float)v.M32, (float)v.M33, (float)v.M34, (float)v.M41, (float)v.M42, (float)v.M43, (float)v.M44);

    /// <summary>
    /// Roll, pitch and yaw in radians, returned in that (X, Y, Z) order, using the atan2/asin
    /// conversion; it assumes a unit quaternion.
    /// </summary>
    public static float3 ToEuler(this floatQuat q)
    {
        var sinr_cosp = 2 * (q.W * q.X + q.Y * q.Z);
        var cosr_cosp = 1 - 2 * (q.X * q.X + q.Y * q.Y);
        var roll = (float)Math.Atan2(sinr_cosp, cosr_cosp);

        // Pitch (y-axis rotation)
        var sinp = 2 * (q.W * q.Y - q.Z * q.X);
        float pitch;
        // sinp reaches ±1 only at pitch ±90°, and rounding can exceed it, where Asin would give
        // NaN; CopySign keeps the direction of the overshoot.
        if (Math.Abs(sinp) >= 1)
        {
            pitch = (float)Math.CopySign(Math.PI / 2, sinp); // Use 90 degrees if out of range
        }
        else
        {
            pitch = (float)Math.Asin(sinp);
        }

        // Yaw (z-axis rotation)
        var siny_cosp = 2 * (q.W * q.Z + q.X * q.Y);
        // Matches the yaw term of ToEulerXYZ, which differs from this method only in clamping
        // pitch instead of branching and in returning degrees.
        var cosy_cosp = 1 - 2 * (q.Y * q.Y + q.Z * q.Z);
        var yaw = (float)Math.Atan2(siny_cosp, cosy_cosp);

        return new float3(roll, pitch, yaw);
    }

    /// <summary>
    /// Inverse of ToEuler's layout: euler.X, euler.Y and euler.Z are the roll, pitch and yaw angles
    /// in radians, halved before taking sine and cosine; the returned components are x, y, z, w.
    /// </summary>
    public static floatQuat EulerToQuaternion(this float3 euler)
    {
        // Abbreviations for the various angular functions
        var cr = (float)Math.Cos(euler.Z * 0.5);
        var sr = (float)Math.Sin(euler.Z * 0.5);
        var cp = (float)Math.Cos(euler.X * 0.5);
        var sp = (float)Math.Sin(euler.X * 0.5);
        var cy = (float)Math.Cos(euler.Y * 0.5);
        var sy = (float)Math.Sin(euler.Y * 0.5);

        return new floatQuat(
            sp * cy * cr - cp * sy * sr,
            cp * sy * cr + sp * cy * sr,
            cp * cy * sr - sp * sy * cr,
            cp * cy * cr + sp * sy * sr
        );
    }

    /// <summary>
    /// Decomposes q into three radians using the asin of 2(qw qz + qx qy) for the angle returned
    /// last, with a separate branch near ±90° where the other two angles cannot be told apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 ToXzyRadians(this floatQuat q)
    {
        var qw = q.W;
        var qx = q.X;
        var qy = q.Y;
        var qz = q.Z;

        // Squares are kept separate so the atan2 denominators below use qw² ± ... sums instead of
        // 1 − 2(...), which leaves atan2 unchanged if q is scaled; the asin term still needs a
        // unit quaternion.
        var qw2 = qw * qw;
        var qx2 = qx * qx;
        var qy2 = qy * qy;
        var qz2 = qz * qz;

        // Y-axis singularity (sp = sin(y) = ±1)
        var sp = 2.0f * (qw * qz + qx * qy); // STABLE: avoids division

        // clamp to [-1,1] to avoid NaNs from float error
        sp = sp.Clamped(-1f, 1f);

        // Y = asin(sp)
        var Y = float.Asin(sp);

        // Check for gimbal lock
        // using lower tol here because of reliability issues when working with small angles
        const float tol = 0.9999999f;

        // Near the singularity only the combined rotation of the other two axes is defined, so the
        // first output is forced to 0 and that total goes into the second.
        if (float.Abs(sp) > tol)
        {
            float my_sinp = 2.0f * (qx * qz + qw * qy);
            // Equal to 1 − 2qx² − 2qy² for a unit quaternion.
            var X_y = qz2 - qy2 - qx2 + qw2;
            var Z = float.Atan2(my_sinp, X_y);
            return new float3(0.0f, Z, Y);
        }
        else
        {
            // X = atan2(2qw qx − 2qy qz, 1 − 2qx² − 2qz²)
            float X_x = 2.0f * qw * qx - 2.0f * qy * qz;
            // Equal to 1 − 2qx² − 2qz² for a unit quaternion, which is the form in the comment
            // above.
            var X_y = (-qz2 + qy2 - qx2 + qw2);
            var X = float.Atan2(X_x, X_y);

            // Z = atan2(2qw qy − 2qx qz , 1 − 2qy² − 2qz²)
            float Z_x = 2.0f * qw * qy - 2.0f * qx * qz;
            // Equal to 1 − 2qy² − 2qz² for a unit quaternion.
            var Z_y = (-qz2 - qy2 + qx2 + qw2);
            var Z = float.Atan2(Z_x, Z_y);

            // The output order is (X, Z, Y), matching the gimbal branch, not the order the angles
            // were computed in.
            return new float3(X, Z, Y);
        }
    }

    /// <summary>
    /// Angle = 2·acos(W) in [0, 2π] and axis = XYZ / sin(angle/2); q = (0, 0, 0.7071, 0.7071) gives
    /// angle π/2 and axis (0,0,1). Requires a unit quaternion: with |W| &gt; 1 both Acos and Sqrt
    /// are NaN and, since NaN &lt; 0.001 is false, the axis is NaN as well.
    /// </summary>
    public static (float3 c, float a) ToAxisAngle(this floatQuat q)
    {
        var angle = 2 * float.Acos(q.W);
        var s = MathF.Sqrt(1 - q.W * q.W);
        // Near zero (or 2π) rotation the axis is undefined and dividing by s would blow up, so the
        // Y axis is returned as a placeholder with the small angle.
        if (s < 0.001f)
        {
            return (new float3(0, 1, 0), angle);
        }
        else
        {
            return (new float3(q.X / s, q.Y / s, q.Z / s), angle);
        }
    }

    /// <summary>
    /// Double twin of the float version, with the same 0.001 cutoff on s.
    /// </summary>
    public static (double3 c, double a) ToAxisAngle(this doubleQuat q)
    {
        var angle = 2 * double.Acos(q.W);
        var s = Math.Sqrt(1 - q.W * q.W);
        if (s < 0.001f)
        {
            return (new double3(0, 1, 0), angle);
        }
        else
        {
            return (new double3(q.X / s, q.Y / s, q.Z / s), angle);
        }
    }

    /// <summary>
    /// Taking the absolute 4D dot product treats q and −q as the same rotation, so the result lies
    /// in [0, π]; identity against 90° about Z gives dot 0.7071 and 2·acos = π/2. The clamp guards
    /// Acos against rounding above 1.
    /// </summary>
    public static float GreatCircleAngle(this floatQuat a, floatQuat b)
    {
        var dot = float.Abs(a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W);
        return 2f * float.Acos(dot.Clamped(0f, 1.0f));
    }

    public static double GreatCircleAngle(this doubleQuat a, doubleQuat b)
    {
        var dot = double.Abs(a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W);
        return 2d * double.Acos(dot.Clamped(0d, 1.0d));
    }

    /// <summary>
    /// Splits the relative rotation a⁻¹·b with ToAxisAngle; unlike GreatCircleAngle it does not
    /// fold q and −q together, so the angle can exceed π.
    /// </summary>
    public static (float3 c, float a) GreatCircleAngleAxis(this floatQuat a, floatQuat b)
    {
        return (a.Inverse() * b).ToAxisAngle();
    }

    public static (double3 c, double a) GreatCircleAngleAxis(this doubleQuat a, doubleQuat b)
    {
        return (a.Inverse() * b).ToAxisAngle();
    }

    /// <summary>
    /// Same roll/pitch/yaw formulas as ToEuler, returned in degrees.
    /// </summary>
    public static float3 ToEulerXYZ(floatQuat q)
    {
        // qx2 holds q.Y squared and is shared by the roll and yaw denominators.
        var qx2 = q.Y * q.Y;
        var sinr_cosp = 2 * (q.W * q.X + q.Y * q.Z);
        var cosr_cosp = 1 - 2 * (q.X * q.X + qx2);
        var roll = float.Atan2(sinr_cosp, cosr_cosp);

        // Pitch (y-axis rotation)
        var sinp = 2 * (q.W * q.Y - q.Z * q.X);
        // Clamping replaces ToEuler's branch; both give ±90° when sinp overshoots ±1.
        var pitch = float.Asin(float.Clamp(sinp, -1f, 1f));

        // Yaw (z-axis rotation)
        var siny_cosp = 2 * (q.W * q.Z + q.X * q.Y);
        var cosy_cosp = 1 - 2 * (qx2 + q.Z * q.Z);
        var yaw = float.Atan2(siny_cosp, cosy_cosp);

        // Radians to degrees: 180/π per component, so π/2 becomes 90.
        return new float3(roll * (180f / MathF.PI), pitch * (180f / MathF.PI), yaw * (180f / MathF.PI));
    }

    /// <summary>
    /// Double version; the float literals are promoted to double in every expression.
    /// </summary>
    public static double3 ToEulerXYZ(doubleQuat q)
    {
        var qx2 = q.Y * q.Y;
        var sinr_cosp = 2f * (q.W * q.X + q.Y * q.Z);
        var cosr_cosp = 1f - 2f * (q.X * q.X + qx2);
        var roll = Math.Atan2(sinr_cosp, cosr_cosp);

        // Pitch (y-axis rotation)
        var sinp = 2f * (q.W * q.Y - q.Z * q.X);
        var pitch = Math.Asin(double.Clamp(sinp, -1d, 1d));

        // Yaw (z-axis rotation)
        var siny_cosp = 2f * (q.W * q.Z + q.X * q.Y);
        var cosy_cosp = 1f - 2f * (qx2 + q.Z * q.Z);
        var yaw = Math.Atan2(siny_cosp, cosy_cosp);

        return new double3(roll * (180f / Math.PI), pitch * (180f / Math.PI), yaw * (180f / Math.PI));
    }

    /// <summary>
    /// NaN or infinite.
    /// </summary>
    public static bool IsInvalid(this float v) => !float.IsFinite(v);

    /// <summary>
    /// True for NaN and for either infinity.
    /// </summary>
    public static bool IsInvalid(this double v) => !double.IsFinite(v);

    /// <summary>
    /// The vector and quaternion versions return true if any component fails the scalar check,
    /// stopping at the first one that does.
    /// </summary>
    public static bool IsInvalid(this float2 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid();
    }

    public static bool IsInvalid(this double2 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid();
    }

    public static bool IsInvalid(this float3 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid();
    }

    public static bool IsInvalid(this double3 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid();
    }

    public static bool IsInvalid(this float4 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid() || q.W.IsInvalid();
    }

    public static bool IsInvalid(this double4 q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid() || q.W.IsInvalid();
    }

    public static bool IsInvalid(this floatQuat q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid() || q.W.IsInvalid();
    }

    public static bool IsInvalid(this doubleQuat q)
    {
        return q.X.IsInvalid() || q.Y.IsInvalid() || q.Z.IsInvalid() || q.W.IsInvalid();
    }

    /// <summary>
    /// Divides by the length; a zero-length input (or one whose length is NaN, since NaN &gt; 0 is
    /// false) returns the zero vector instead of NaN. (3,4) gives (0.6,0.8).
    /// </summary>
    public static float2 Normalized(this float2 v)
    {
        var m = v.Length();
        return m > 0f ? v / m : float2.Zero;
    }

    public static float3 Normalized(this float3 v)
    {
        var m = v.Length();
        return m > 0f ? v / m : float3.Zero;
    }

    public static float4 Normalized(this float4 v)
    {
        var m = v.Length();
        return m > 0f ? v / m : float4.Zero;
    }

    public static double2 Normalized(this double2 v)
    {
        var m = v.Length();
        return m > 0d ? v / m : double2.Zero;
    }

    public static double3 Normalized(this double3 v)
    {
        var m = v.Length();
        return m > 0d ? v / m : double3.Zero;
    }

    public static double4 Normalized(this double4 v)
    {
        var m = v.Length();
        return m > 0d ? v / m : double4.Zero;
    }

    /// <summary>
    /// A squared length below eps (a length below 1e-4 with the default) returns identity. With
    /// hemisphere set, W is made non-negative, since q and −q are the same rotation; (0,0,0,−2)
    /// becomes (0,0,0,1).
    /// </summary>
    public static floatQuat Normalized(this floatQuat q, float eps = 1e-8f, bool hemisphere = true)
    {
        var len2 = q.LengthSquared();
        if (len2 < eps)
            return floatQuat.Identity;

        // Optional: enforce shortest path on same hemisphere
        if (hemisphere && q.W < 0f)
            q = -q;

        // Scaling by 1/sqrt(len2) works on the possibly negated q, so the sign flip and
        // normalisation commute.
        var invLen = 1.0f / MathF.Sqrt(len2);
        return new floatQuat(q.X * invLen, q.Y * invLen, q.Z * invLen, q.W * invLen);
    }

    public static doubleQuat Normalized(this doubleQuat q, double eps = 1e-8, bool hemisphere = true)
    {
        var len2 = q.LengthSquared();
        if (len2 < eps)
            return doubleQuat.Identity;

        // Optional: enforce shortest path on same hemisphere
        if (hemisphere && q.W < 0f)
            q = -q;

        var invLen = 1.0 / Math.Sqrt(len2);
        return new doubleQuat(q.X * invLen, q.Y * invLen, q.Z * invLen, q.W * invLen);
    }

    /// <summary>
    /// Swizzles: each name spells the source component (or literal 0/1 or a supplied value) placed
    /// in each output slot.
    /// </summary>
    public static float3 XXX(this float2 v) => new(v.X, v.X, v.X);
    public static float3 YYY(this float2 v) => new(v.Y, v.Y, v.Y);
    public static float3 ZZZ(this float2 v) => new(v.X, v.X, v.X);
    public static float4 XXXX(this float4 v) => new(v.X, v.X, v.X, v.X);
    public static float4 YYYY(this float4 v) => new(v.Y, v.Y, v.Y, v.Y);
    public static float4 ZZZZ(this float4 v) => new(v.Z, v.Z, v.Z, v.Z);
    public static float4 WWWW(this float4 v) => new(v.W, v.W, v.W, v.W);
    public static float3 XY0(this float2 v) => new(v.X, v.Y, 0f);
    public static float3 XY0(this float3 v) => new(v.X, v.Y, 0f);
    public static float3 XY1(this float2 v) => new(v.X, v.Y, 1f);
    public static float3 XY1(this float3 v) => new(v.X, v.Y, 1f);
    public static float3 XYz(this float2 v, float z) => new(v.X, v.Y, z);
    public static float3 XYz(this float3 v, float z) => new(v.X, v.Y, z);
    public static double3 XY0(this double2 v) => new(v.X, v.Y, 0d);
    public static double3 XY0(this double3 v) => new(v.X, v.Y, 0d);
    public static double3 XY1(this double2 v) => new(v.X, v.Y, 1d);
    public static double3 XY1(this double3 v) => new(v.X, v.Y, 1d);
    public static double3 XYz(this double2 v, double z) => new(v.X, v.Y, z);
    public static double3 XYz(this double3 v, double z) => new(v.X, v.Y, z);
    /// <summary>
    /// XYZ1 marks a point and XYZ0 a direction for the 4x4 products; MultiplyPoint and
    /// MultiplyVector depend on exactly these.
    /// </summary>
    public static float4 XYZ1(this float3 v) => new(v.X, v.Y, v.Z, 1f);
    public static float4 XYZ1(this float4 v) => new(v.X, v.Y, v.Z, 1f);
    public static float4 XYZ0(this float3 v) => new(v.X, v.Y, v.Z, 0f);
    public static float4 XYZ0(this float4 v) => new(v.X, v.Y, v.Z, 0f);
    public static float4 XYZw(this float3 v, float w) => new(v.X, v.Y, v.Z, w);
    public static float4 XYZw(this float4 v, float w) => new(v.X, v.Y, v.Z, w);
    public static double4 XYZ1(this double3 v) => new(v.X, v.Y, v.Z, 1d);
    public static double4 XYZ1(this double4 v) => new(v.X, v.Y, v.Z, 1d);
    public static double4 XYZ0(this double3 v) => new(v.X, v.Y, v.Z, 0d);
    public static double4 XYZ0(this double4 v) => new(v.X, v.Y, v.Z, 0d);
    public static double4 XYZw(this double3 v, double w) => new(v.X, v.Y, v.Z, w);
    public static double4 XYZw(this double4 v, double w) => new(v.X, v.Y, v.Z, w);
    /// <summary>
    /// Columns of a 3x3 matrix: Cn gathers component n of the X, Y and Z rows.
    /// </summary>
    public static float3 C1(this float3x3 v) => new(v.X.X, v.Y.X, v.Z.X);
    public static float3 C2(this float3x3 v) => new(v.X.Y, v.Y.Y, v.Z.Y);
    public static float3 C3(this float3x3 v) => new(v.X.Z, v.Y.Z, v.Z.Z);
    public static double3 C1(this double3x3 v) => new(v.X.X, v.Y.X, v.Z.X);
    public static double3 C2(this double3x3 v) => new(v.X.Y, v.Y.Y, v.Z.Y);
    public static double3 C3(this double3x3 v) => new(v.X.Z, v.Y.Z, v.Z.Z);
    /// <summary>
    /// Columns of a 4x4 matrix: Cn gathers Mkn for k = 1..4.
    /// </summary>
    public static float4 C1(this float4x4 v) => new(v.M11, v.M21, v.M31, v.M41);
    public static float4 C2(this float4x4 v) => new(v.M12, v.M22, v.M32, v.M42);
    public static float4 C3(this float4x4 v) => new(v.M13, v.M23, v.M33, v.M43);
    public static float4 C4(this float4x4 v) => new(v.M14, v.M24, v.M34, v.M44);
    public static double4 C1(this double4x4 v) => new(v.M11, v.M21, v.M31, v.M41);
    public static double4 C2(this double4x4 v) => new(v.M12, v.M22, v.M32, v.M42);
    public static double4 C3(this double4x4 v) => new(v.M13, v.M23, v.M33, v.M43);
    public static double4 C4(this double4x4 v) => new(v.M14, v.M24, v.M34, v.M44);

    /// <summary>
    /// hi is each entry rounded to float and lo is the rounding remainder, itself rounded to float,
    /// so hi + lo keeps roughly twice float precision. 100000000.5 gives hi = 100000000 (floats
    /// step by 8 there) and lo = 0.5.
    /// </summary>
    public static (float4x4 hi, float4x4 lo) GetSplitHiLo(this double4x4 v)
    {
        var hi = new float4x4(
            (float)v.M11, (float)v.M12, (float)v.M13, (float)v.M14,
            (float)v.M21, (float)v.M22, (float)v.M23, (float)v.M24,
            (float)v.M31, (float)v.M32, (float)v.M33, (float)v.M34,
            (float)v.M41, (float)v.M42, (float)v.M43, (float)v.M44);
        var lo = new float4x4(
            (float)(v.M11 - hi.M11), (float)(v.M12 - hi.M12), (float)(v.M13 - hi.M13), (float)(v.M14 - hi.M14),
            (float)(v.M21 - hi.M21), (float)(v.M22 - hi.M22), (float)(v.M23 - hi.M23), (float)(v.M24 - hi.M24),
            (float)(v.M31 - hi.M31), (float)(v.M32 - hi.M32), (float)(v.M33 - hi.M33), (float)(v.M34 - hi.M34),
            (float)(v.M41 - hi.M41), (float)(v.M42 - hi.M42), (float)(v.M43 - hi.M43), (float)(v.M44 - hi.M44));

        return (hi, lo);
    }

    /// <summary>
    /// Same split for the single row exposed as X; the Y, Z and W variants below do the same for
    /// their rows.
    /// </summary>
    public static (float4 hi, float4 lo) GetSplitHiLoX(this double4x4 v)
    {
        var hi = new float4((float)v.X.X, (float)v.X.Y, (float)v.X.Z, (float)v.X.W);
        var lo = new float4(
            (float)(v.X.X - hi.X),
            (float)(v.X.Y - hi.Y),
            (float)(v.X.Z - hi.Z),
            (float)(v.X.W - hi.W)
        );
        return (hi, lo);
    }

    public static (float4 hi, float4 lo) GetSplitHiLoY(this double4x4 v)
    {
        var hi = new float4((float)v.Y.X, (float)v.Y.Y, (float)v.Y.Z, (float)v.Y.W);
        var lo = new float4(
            (float)(v.Y.X - hi.X),
            (float)(v.Y.Y - hi.Y),
            (float)(v.Y.Z - hi.Z),
            (float)(v.Y.W - hi.W)
        );
        return (hi, lo);
    }

    public static (float4 hi, float4 lo) GetSplitHiLoZ(this double4x4 v)
    {
        var hi = new float4((float)v.Z.X, (float)v.Z.Y, (float)v.Z.Z, (float)v.Z.W);
        var lo = new float4(
            (float)(v.Z.X - hi.X),
            (float)(v.Z.Y - hi.Y),
            (float)(v.Z.Z - hi.Z),
            (float)(v.Z.W - hi.W)
        );
        return (hi, lo);
    }

    public static (float4 hi, float4 lo) GetSplitHiLoW(this double4x4 v)
    {
        var hi = new float4((float)v.W.X, (float)v.W.Y, (float)v.W.Z, (float)v.W.W);
        var lo = new float4(
            (float)(v.W.X - hi.X),
            (float)(v.W.Y - hi.Y),
            (float)(v.W.Z - hi.Z),
            (float)(v.W.W - hi.W)
        );
        return (hi, lo);
    }

    public static double4x4 JoinHiLo(float4x4 hi, float4x4 lo)
    {
        // Reverses GetSplitHiLo by widening hi to double and adding the lo terms in double, so
        // 100000000 + 0.5 comes back as 100000000.5.
        var doubleMatrix = hi.AsDouble4x4();
        return new double4x4(
            doubleMatrix.M11 + lo.M11,
            doubleMatrix.M12 + lo.M12,
            doubleMatrix.M13 + lo.M13,
            doubleMatrix.M14 + lo.M14,
            doubleMatrix.M21 + lo.M21,
            doubleMatrix.M22 + lo.M22,
            doubleMatrix.M23 + lo.M23,
            doubleMatrix.M24 + lo.M24,
            doubleMatrix.M31 + lo.M31,
            doubleMatrix.M32 + lo.M32,
            doubleMatrix.M33 + lo.M33,
            doubleMatrix.M34 + lo.M34,
            doubleMatrix.M41 + lo.M41,
            doubleMatrix.M42 + lo.M42,
            doubleMatrix.M43 + lo.M43,
            hi.M44 + lo.M44);
    }

    /// <summary>
    /// Component-wise absolute value; the scalar Math.Abs overloads are chosen by component type.
    /// </summary>
    public static float2 Abs(this float2 v) => new(Math.Abs(v.X), Math.Abs(v.Y));
    public static float3 Abs(this float3 v) => new(Math.Abs(v.X), Math.Abs(v.Y), Math.Abs(v.Z));
    public static float4 Abs(this float4 v) => new(Math.Abs(v.X), Math.Abs(v.Y), Math.Abs(v.Z), Math.Abs(v.W));
    public static double2 Abs(this double2 v) => new(Math.Abs(v.X), Math.Abs(v.Y));
    public static double3 Abs(this double3 v) => new(Math.Abs(v.X), Math.Abs(v.Y), Math.Abs(v.Z));
    public static double4 Abs(this double4 v) => new(Math.Abs(v.X), Math.Abs(v.Y), Math.Abs(v.Z), Math.Abs(v.W));
    public static float2 Sign(this float2 v) => new(v.X.Sign(), v.Y.Sign());
    public static float3 Sign(this float3 v) => new(v.X.Sign(), v.Y.Sign(), v.Z.Sign());
    public static float4 Sign(this float4 v) => new(v.X.Sign(), v.Y.Sign(), v.Z.Sign(), v.W.Sign());
    public static double2 Sign(this double2 v) => new(v.X.Sign(), v.Y.Sign());
    public static double3 Sign(this double3 v) => new(v.X.Sign(), v.Y.Sign(), v.Z.Sign());
    public static double4 Sign(this double4 v) => new(v.X.Sign(), v.Y.Sign(), v.Z.Sign(), v.W.Sign());

    /// <summary>
    /// Keeps only the signed unit of the largest-magnitude component. Ties go to the earlier
    /// component because of &gt;=, so (−3, 3) gives (−1, 0).
    /// </summary>
    public static float2 Dominant(this float2 v)
    {
        var a = v.Abs();
        return (a.X >= a.Y)
            ? new float2(v.X.Sign(), 0f)
            : new float2(0f, v.Y.Sign());
    }

    /// <summary>
    /// A NaN makes every comparison with it false, so a NaN component sends the result to the later
    /// branches; (NaN, 1, 2) gives the Z slot.
    /// </summary>
    public static float3 Dominant(this float3 v)
    {
        var a = v.Abs();
        if (a.X >= a.Y && a.X >= a.Z)
            return new float3(v.X.Sign(), 0f, 0f);
        if (a.Y >= a.X && a.Y >= a.Z)
            return new float3(0f, v.Y.Sign(), 0f);
        return new float3(0f, 0f, v.Z.Sign());
    }

    /// <summary>
    /// The W slot is reached only when none of X, Y or Z is at least as large as all the others.
    /// </summary>
    public static float4 Dominant(this float4 v)
    {
        var a = v.Abs();
        if (a.X >= a.Y && a.X >= a.Z && a.X >= a.W) return new float4(v.X.Sign(), 0f, 0f, 0f);
        if (a.Y >= a.X && a.Y >= a.Z && a.Y >= a.W) return new float4(0f, v.Y.Sign(), 0f, 0f);
        if (a.Z >= a.X && a.Z >= a.Y && a.Z >= a.W) return new float4(0f, 0f, v.Z.Sign(), 0f);
        return new float4(0f, 0f, 0f, v.W.Sign());
    }

    public static double2 Dominant(this double2 v)
    {
        var a = v.Abs();
        return (a.X >= a.Y)
            ? new double2(v.X.Sign(), 0d)
            : new double2(0d, v.Y.Sign());
    }

    public static double3 Dominant(this double3 v)
    {
        var a = v.Abs();
        if (a.X >= a.Y && a.X >= a.Z)
            return new double3(v.X.Sign(), 0d, 0d);
        if (a.Y >= a.X && a.Y >= a.Z)
            return new double3(0d, v.Y.Sign(), 0d);
        return new double3(0d, 0d, v.Z.Sign());
    }

    public static double4 Dominant(this double4 v)
    {
        var a = v.Abs();
        if (a.X >= a.Y && a.X >= a.Z && a.X >= a.W) return new double4(v.X.Sign(), 0d, 0d, 0d);
        if (a.Y >= a.X && a.Y >= a.Z && a.Y >= a.W) return new double4(0d, v.Y.Sign(), 0d, 0d);
        if (a.Z >= a.X && a.Z >= a.Y && a.Z >= a.W) return new double4(0d, 0d, v.Z.Sign(), 0d);
        return new double4(0d, 0d, 0d, v.W.Sign());
    }

    /// <summary>
    /// Component-wise minimum and maximum of two vectors.
    /// </summary>
    public static float2 Min(this float2 a, float2 b) => new(float.Min(a.X, b.X), float.Min(a.Y, b.Y));
    public static float3 Min(this float3 a, float3 b) => new(float.Min(a.X, b.X), float.Min(a.Y, b.Y), float.Min(a.Z, b.Z));
    public static float4 Min(this float4 a, float4 b) => new(float.Min(a.X, b.X), float.Min(a.Y, b.Y), float.Min(a.Z, b.Z), float.Min(a.W, b.W));
    public static float2 Max(this float2 a, float2 b) => new(float.Max(a.X, b.X), float.Max(a.Y, b.Y));
    public static float3 Max(this float3 a, float3 b) => new(float.Max(a.X, b.X), float.Max(a.Y, b.Y), float.Max(a.Z, b.Z));
    public static float4 Max(this float4 a, float4 b) => new(a.X.LBound(b.X), a.Y.LBound(b.Y), a.Z.LBound(b.Z), a.W.LBound(b.W));
    public static double2 Floor(this double2 v) => new(double.Floor(v.X), double.Floor(v.Y));
    public static double3 Floor(this double3 v) => new(double.Floor(v.X), double.Floor(v.Y), double.Floor(v.Z));
    public static double4 Floor(this double4 v) => new(double.Floor(v.X), double.Floor(v.Y), double.Floor(v.Z), double.Floor(v.W));
    public static float2 Floor(this float2 v) => new(float.Floor(v.X), float.Floor(v.Y));
    public static float3 Floor(this float3 v) => new(float.Floor(v.X), float.Floor(v.Y), float.Floor(v.Z));
    public static float4 Floor(this float4 v) => new(float.Floor(v.X), float.Floor(v.Y), float.Floor(v.Z), float.Floor(v.W));
    public static float2 Ceil(this float2 v) => new(float.Ceiling(v.X), float.Ceiling(v.Y));
    public static float3 Ceil(this float3 v) => new(float.Ceiling(v.X), float.Ceiling(v.Y), float.Ceiling(v.Z));
    public static float4 Ceil(this float4 v) => new(float.Ceiling(v.X), float.Ceiling(v.Y), float.Ceiling(v.Z), float.Ceiling(v.W));
    public static float2 Clamp(this float2 v, float min, float max) => new(v.X.Clamped(min, max), v.Y.Clamped(min, max));
    public static float3 Clamp(this float3 v, float min, float max) => new(v.X.Clamped(min, max), v.Y.Clamped(min, max), v.Z.Clamped(min, max));
    public static float4 Clamp(this float4 v, float min, float max) => new(v.X.Clamped(min, max), v.Y.Clamped(min, max), v.Z.Clamped(min, max), v.W.Clamped(min, max));
    /// <summary>
    /// Linear blend with t unclamped: a = 0, b = 10 gives 2.5 at t = 0.25 and 20 at t = 2.
    /// </summary>
    public static float2 Mix(this float2 a, float2 b, float t) => a * (1f - t) + b * t;
    public static float3 Mix(this float3 a, float3 b, float t) => a * (1f - t) + b * t;
    public static float4 Mix(this float4 a, float4 b, float t) => a * (1f - t) + b * t;
    /// <summary>
    /// Floor-based modulo, so the result takes the sign of y: x = −1, y = 3 gives −1 −
    /// 3·floor(−1/3) = 2, where C#'s % operator gives −1. y = 0 produces NaN components.
    /// </summary>
    public static float2 Mod(this float2 x, float y) => x - new float2(y) * (x / new float2(y)).Floor();
    public static float3 Mod(this float3 x, float y) => x - new float3(y) * (x / new float3(y)).Floor();
    public static float4 Mod(this float4 x, float y) => x - new float4(y) * (x / new float4(y)).Floor();
    /// <summary>
    /// Component-wise reciprocal; a zero component becomes an infinity.
    /// </summary>
    public static float2 Inverse(this float2 v) => new(1.0f / v.X, 1.0f / v.Y);
    public static float3 Inverse(this float3 v) => new(1.0f / v.X, 1.0f / v.Y, 1.0f / v.Z);
    public static float4 Inverse(this float4 v) => new(1.0f / v.X, 1.0f / v.Y, 1.0f / v.Z, 1.0F / v.W);

    /// <summary>
    /// Moves v into the pivot's frame, rotates the offset, then moves it back; v (2,0,0) around
    /// (1,0,0) by 90° about Z ends at (1,1,0).
    /// </summary>
    public static float3 RotateAround(float3 v, float3 around, floatQuat rot)
    {
        var diff = v - around;
        diff = rot * diff;
        v = diff + around;
        return v;
    }

    public static double3 RotateAround(double3 v, double3 around, doubleQuat rot)
    {
        var diff = v - around;
        diff = rot * diff;
        v = diff + around;
        return v;
    }

    /// <summary>
    /// Shortest rotation taking direction v0 onto v; both are normalised first, so their lengths do
    /// not matter.
    /// </summary>
    public static floatQuat FromToRotation(float3 v0, float3 v)
    {
        // Normalise both (Unity usually does this before calling)
        v0 = v0.Normalized();
        v = v.Normalized();

        // d is the cosine of the angle and w is the rotation axis scaled by its sine.
        float d = float3.Dot(v0, v);
        float3 w = float3.Cross(v0, v);

        // A tiny cross product means the directions are parallel or opposite and w gives no usable
        // axis.
        if (w.LengthSquared() < 1e-8f)
        {
            if (d > 0f)
                return floatQuat.Identity; // no rotation

            // opposite direction => 180° about any axis ⟂ v0
            float3 ortho = float3.Cross(v0, new float3(1, 0, 0));
            // v0 along the X axis makes the first cross product vanish, so the Y axis is tried
            // instead.
            if (ortho.LengthSquared() < 1e-8f)
                ortho = float3.Cross(v0, new float3(0, 1, 0));
            ortho = ortho.Normalized();

            return floatQuat.CreateFromAxisAngle(ortho, MathF.PI);
        }

        // Standard quaternion creation (Shoemake)
        float s = float.Sqrt((1f + d) * 2f);
        // s = sqrt(2(1+d)) = 2cos(θ/2), so w/s is sin(θ/2) times the unit axis and s/2 is
        // cos(θ/2). For v0 (1,0,0) and v (0,1,0): d = 0, s = √2, result (0, 0, 0.7071, 0.7071).
        float invs = 1f / s;

        // The final Normalized only removes rounding drift; W = s/2 is already positive here, so
        // the hemisphere flip does not apply.
        return new floatQuat(
            w.X * invs,
            w.Y * invs,
            w.Z * invs,
            s * 0.5f
        ).Normalized();
    }

    public static doubleQuat FromToRotation(double3 v0, double3 v)
    {
        // Normalise both (Unity usually does this before calling)
        v0 = v0.Normalized();
        v = v.Normalized();

        double d = double3.Dot(v0, v);
        double3 w = double3.Cross(v0, v);

        // The double version uses 1e-12 for both squared-length cutoffs where the float version
        // uses 1e-8.
        if (w.LengthSquared() < 1e-12)
        {
            if (d > 0d)
                return doubleQuat.Identity; // no rotation

            // opposite direction => 180° about any axis ⟂ v0
            double3 ortho = double3.Cross(v0, new double3(1, 0, 0));
            if (ortho.LengthSquared() < 1e-12)
                ortho = double3.Cross(v0, new double3(0, 1, 0));
            ortho = ortho.Normalized();

            return doubleQuat.CreateFromAxisAngle(ortho, Math.PI);
        }

        // Standard quaternion creation (Shoemake)
        double s = double.Sqrt((1d + d) * 2d);
        double invs = 1d / s;

        return new doubleQuat(
            w.X * invs,
            w.Y * invs,
            w.Z * invs,
            s * 0.5
        ).Normalized();
    }

    // https://answers.unity.com/questions/467614/what-is-the-source-code-of-quaternionlookrotation.html
    // https://stackoverflow.com/questions/17918033/glm-quaternion-lookat-function
    public static floatQuat LookRotation(float3 fwd, float3 up) // z -> fwd | y -> 0 | up -> up
    {
        // normalize so that matrix remains affine
        fwd = fwd.Normalized();

        // fwd is kept exactly and up is rebuilt perpendicular to it, giving an orthonormal
        // right/up/fwd basis. If up is parallel to fwd, right and the rebuilt up come out as zero
        // vectors and the matrix is not a rotation.
        var right = float3.Cross(up, fwd).Normalized();
        up = float3.Cross(fwd, right).Normalized();

        // The basis vectors go in as rows, matching the row-vector convention of Multiply, so the
        // rotation carries X to right, Y to up and Z to fwd.
        floatQuat r = floatQuat.CreateFromRotationMatrix(new float4x4(
            right.X, right.Y, right.Z, 0f,
            up.X, up.Y, up.Z, 0f,
            fwd.X, fwd.Y, fwd.Z, 0f,
            0f, 0f, 0f, 1f
        ));
        return r;
    }

    /// <summary>
    /// Double twin of LookRotation, with the same basis order and the same parallel-input edge
    /// case.
    /// </summary>
    public static doubleQuat LookRotation(double3 fwd, double3 up) // z -> fwd | y -> 0 | up -> up
    {
        // normalize so that matrix remains affine
        fwd = fwd.Normalized();

        var right = double3.Cross(up, fwd).Normalized();
        up = double3.Cross(fwd, right).Normalized();

        doubleQuat r = doubleQuat.CreateFromRotationMatrix(new double4x4(
            right.X, right.Y, right.Z, 0f,
            up.X, up.Y, up.Z, 0f,
            fwd.X, fwd.Y, fwd.Z, 0f,
            0f, 0f, 0f, 1f
        ));
        return r;
    }

    /// <summary>
    /// Unlike LookRotation, up is kept exactly and fwd is flattened onto the plane perpendicular to
    /// it, so only the heading of fwd survives.
    /// </summary>
    public static floatQuat LookHeadingRotation(float3 fwd, float3 up)
    {
        // normalize so that matrix remains affine
        up = up.Normalized();
        // A fwd parallel to up projects to zero, and Normalized then returns the zero vector,
        // leaving fwd and right zero.
        fwd = ProjectOnPlane(fwd, up).Normalized();

        // up and the flattened fwd are already unit and perpendicular, so right needs no further
        // correction and up is not rebuilt.
        var right = float3.Cross(up, fwd).Normalized();

        floatQuat r = floatQuat.CreateFromRotationMatrix(new float4x4(
            right.X, right.Y, right.Z, 0f,
            up.X, up.Y, up.Z, 0f,
            fwd.X, fwd.Y, fwd.Z, 0f,
            0f, 0f, 0f, 1f
        ));
        return r;
    }

    public static doubleQuat LookHeadingRotation(double3 fwd, double3 up)
    {
        // normalize so that matrix remains affine
        up = up.Normalized();
        // Same flattening as the float version; the double basis is assembled in the same row
        // order.
        fwd = ProjectOnPlane(fwd, up).Normalized();

        var right = double3.Cross(up, fwd).Normalized();

        doubleQuat r = doubleQuat.CreateFromRotationMatrix(new double4x4(
            right.X, right.Y, right.Z, 0f,
            up.X, up.Y, up.Z, 0f,
            fwd.X, fwd.Y, fwd.Z, 0f,
            0f, 0f, 0f, 1f
        ));
        return r;
    }
}
