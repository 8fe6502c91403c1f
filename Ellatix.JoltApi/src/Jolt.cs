/*
 * Exposes native math, hashing, geometry and collision routines to managed code as static methods,
 * each forwarding its arguments to a matching PInvoke entry point and adapting the result. Spans
 * and strings are pinned with fixed for the length of a call so that the native side receives
 * stable pointers. Native strings come back either wrapped as RefString8 or copied into a managed
 * string, and native arrays come back wrapped in NativeArray. Overloads reach separate native
 * functions through suffixed names such as _2 and _3. Two methods add managed checks:
 * PruneContactPoints turns a native status code into exceptions, and GetPenetrationDepth validates
 * its tolerance before calling out.
 */
namespace Ellatix.JoltApi;

using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;

public static partial class Jolt
{
    // general/misc
    public static void RegisterDefaultAllocator()
    {
        // Takes no arguments and returns nothing, so any setup happens entirely on the native
        // side.
        PInvoke.RegisterDefaultAllocator();
    }

    public static unsafe ulong HashBytes(Ptr data, ByteSize size, ulong seed)
    {
        // The Ptr is cast to a raw void pointer and the ByteSize to uint to match the native
        // signature; the seed passes through unchanged.
        return PInvoke.HashBytes((void*) data, (uint) size, seed);
    }

    public static unsafe ulong HashString(RefString8 @string, ulong seed)
    {
        // Pinning the first byte keeps the string's memory from moving while native code reads it.
        fixed (byte* @stringPinned = &@string.GetPinnableReference())
        {
            // Only the pinned pointer and the seed are passed, with no length, and the result is
            // returned while still inside the fixed block.
            return PInvoke.HashString(@stringPinned, seed);
        }
    }

    public static ulong Hash64(ulong value)
    {
        return PInvoke.Hash64(value);
    }

    public static float DegreesToRadians(float v)
    {
        return PInvoke.DegreesToRadians(v);
    }

    public static float RadiansToDegrees(float v)
    {
        return PInvoke.RadiansToDegrees(v);
    }

    public static float CenterAngleAroundZero(float v)
    {
        return PInvoke.CenterAngleAroundZero(v);
    }

    public static float DifferenceOfProducts(float a, float b, float c, float d)
    {
        // Takes the four operands separately so the native routine computes a*b minus c*d itself,
        // rather than managed code forming the two products first.
        return PInvoke.DifferenceOfProducts(a, b, c, d);
    }

    public static float Sqrt(float v)
    {
        return PInvoke.Sqrt(v);
    }

    public static double Sqrt(double v)
    {
        // The double overload forwards to the suffixed entry point Sqrt_2 because it needs its own
        // native function, separate from the float Sqrt.
        return PInvoke.Sqrt_2(v);
    }

    public static uint CountTrailingZeros(uint value)
    {
        return PInvoke.CountTrailingZeros(value);
    }

    public static uint CountLeadingZeros(uint value)
    {
        return PInvoke.CountLeadingZeros(value);
    }

    public static uint CountBits(uint value)
    {
        return PInvoke.CountBits(value);
    }

    public static uint GetNextPowerOf2(uint value)
    {
        return PInvoke.GetNextPowerOf2(value);
    }

    // Trig.h
    public static float Sin(float x)
    {
        return PInvoke.Sin(x);
    }

    public static float Cos(float x)
    {
        return PInvoke.Cos(x);
    }

    public static float Tan(float x)
    {
        return PInvoke.Tan(x);
    }

    public static float ASin(float x)
    {
        return PInvoke.ASin(x);
    }

    public static float ACos(float x)
    {
        return PInvoke.ACos(x);
    }

    /// <summary>
    /// Sits beside ACos as a separate native entry, so callers choose between the approximate and
    /// the regular arc cosine explicitly.
    /// </summary>
    public static float ACosApproximate(float x)
    {
        return PInvoke.ACosApproximate(x);
    }

    public static float ATan(float x)
    {
        return PInvoke.ATan(x);
    }

    public static float ATan2(float y, float x)
    {
        return PInvoke.ATan2(y, x);
    }

    // RayTriangle.h
    public static float RayTriangle(
        float3 origin,
        float3 direction,
        float3 v0,
        float3 v1,
        float3 v2)
    {
        // Forwards a single ray and a single triangle; the float result comes straight from native
        // code without interpretation.
        return PInvoke.RayTriangle(origin, direction, v0, v1, v2);
    }

    /// <summary>
    /// Structure-of-arrays form: lane i of v0x, v0y and v0z together make up one vertex, and
    /// likewise for v1 and v2, so four triangles are tested against one ray in a single call, with
    /// one float per lane returned.
    /// </summary>
    public static float4 RayTriangle4(
        float3 origin,
        float3 direction,
        float4 v0x,
        float4 v0y,
        float4 v0z,
        float4 v1x,
        float4 v1y,
        float4 v1z,
        float4 v2x,
        float4 v2y,
        float4 v2z)
    {
        return PInvoke.RayTriangle4(
            origin,
            direction,
            v0x, v0y, v0z,
            v1x, v1y, v1z,
            v2x, v2y, v2z);
    }

    // general/misc
    public static unsafe RefString8 GetConfigurationString()
    {
        // The native char pointer is cast through Ptr<byte> into a RefString8, so no managed
        // string is built here, unlike ToLower.
        return (RefString8) (Ptr<byte>) PInvoke.GetConfigurationString();
    }

    // perf counter
    public static ulong GetProcessorTickCount()
    {
        return PInvoke.GetProcessorTickCount();
    }

    // string tools
    public static unsafe string ToLower(RefString8 @string)
    {
        // The input is pinned so the native lowercase routine receives a fixed address.
        fixed (byte* @stringPinned = &@string.GetPinnableReference())
        {
            // Marshal.PtrToStringUTF8 copies the native UTF-8 result into a managed string; when
            // the pointer is null it returns null, which ?? turns into an empty string.
            return Marshal.PtrToStringUTF8(PInvoke.ToLower(@stringPinned)) ?? string.Empty;
        }
    }

    public static unsafe RefString8 NibbleToBinary(uint nibble)
    {
        // Like GetConfigurationString, the returned native pointer is wrapped as a RefString8
        // rather than copied.
        return (RefString8) (Ptr<byte>) PInvoke.NibbleToBinary(nibble);
    }

    public static uint4 AABox4VsBox(in AABox box1,
        float4 box2MinX,
        float4 box2MinY,
        float4 box2MinZ,
        float4 box2MaxX,
        float4 box2MaxY,
        float4 box2MaxZ)
    {
        // box1 is passed with in, so the AABox goes to native code by reference without a copy,
        // and is tested against four boxes given as min/max lanes.
        return PInvoke.AABox4VsBox(in box1, box2MinX, box2MinY, box2MinZ, box2MaxX, box2MaxY, box2MaxZ);
    }

    public static uint4 AABox4VsBox(in float4x4 orientation,
        float3 halfExtents,
        float4 boxMinX,
        float4 boxMinY,
        float4 boxMinZ,
        float4 boxMaxX,
        float4 boxMaxY,
        float4 boxMaxZ,
        float epsilon = 1.0e-06f)
    {
        // Oriented variant: the orientation matrix and half extents describe the single box,
        // epsilon defaults to 1e-6, and the call goes to the suffixed entry AABox4VsBox_2.
        return PInvoke.AABox4VsBox_2(
            in orientation,
            halfExtents,
            boxMinX,
            boxMinY,
            boxMinZ,
            boxMaxX,
            boxMaxY,
            boxMaxZ,
            epsilon);
    }

    public static uint4 AABox4VsBox(OrientedBox box,
        float4 boxMinX,
        float4 boxMinY,
        float4 boxMinZ,
        float4 boxMaxX,
        float4 boxMaxY,
        float4 boxMaxZ,
        float epsilon = 1.0e-06f)
    {
        // Takes an OrientedBox by value instead of a matrix plus extents and forwards to
        // AABox4VsBox_3 with the same 1e-6 default epsilon.
        return PInvoke.AABox4VsBox_3(box, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ, epsilon);
    }

    public static uint4 AABox4VsPoint(float3 point, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ)
    {
        // Returns a uint4 with one result lane per box, so callers inspect each lane instead of
        // getting a single bool.
        return PInvoke.AABox4VsPoint(point, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ);
    }

    /// <summary>
    /// Four points against four boxes: lane i of the point components pairs with lane i of the box
    /// bounds.
    /// </summary>
    public static float4 AABox4DistanceSqToPoint(float4 pointX, float4 pointY, float4 pointZ, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ)
    {
        return PInvoke.AABox4DistanceSqToPoint(pointX, pointY, pointZ, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ);
    }

    public static float4 AABox4DistanceSqToPoint(float3 point, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ)
    {
        // One point shared by all four boxes, routed to the _2 entry.
        return PInvoke.AABox4DistanceSqToPoint_2(point, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ);
    }

    /// <summary>
    /// Radius is given already squared, so callers pass r*r; for a radius of 2, radiusSq is 4.
    /// </summary>
    public static uint4 AABox4VsSphere(float4 centerX,
        float4 centerY,
        float4 centerZ,
        float4 radiusSq,
        float4 boxMinX,
        float4 boxMinY,
        float4 boxMinZ,
        float4 boxMaxX,
        float4 boxMaxY,
        float4 boxMaxZ)
    {
        return PInvoke.AABox4VsSphere(centerX, centerY, centerZ, radiusSq, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ);
    }

    /// <summary>
    /// Single-sphere form of the test above; radiusSq is still the squared radius and the call goes
    /// to AABox4VsSphere_2.
    /// </summary>
    public static uint4 AABox4VsSphere(float3 center, float radiusSq, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ)
    {
        return PInvoke.AABox4VsSphere_2(center, radiusSq, boxMinX, boxMinY, boxMinZ, boxMaxX, boxMaxY, boxMaxZ);
    }

    public static unsafe void Indexify(ReadOnlySpan<Triangle> inTriangles, out NativeArray<float3> outVertices, out NativeArray<IndexedTriangle> outTriangles, float inVertexWeldDistance = 1.0e-4f)
    {
        // The triangle span stays pinned for the whole call, and its Length is passed separately
        // as nuint because native code sees only the pointer.
        fixed (Triangle* inTrianglesPinned = &inTriangles.GetPinnableReference())
        {
            // Native code fills two output pointers, one for the welded vertex list and one for
            // the indexed triangles; vertices within inVertexWeldDistance, 1e-4 by default, are
            // merged.
            PInvoke.Indexify(inTrianglesPinned, (nuint) inTriangles.Length, out nint verticesPtr, out nint trianglesPtr, inVertexWeldDistance);

            // Both native pointers are wrapped in NativeArray before returning, so callers get the
            // results only through these wrappers.
            outVertices = new NativeArray<float3>(verticesPtr);
            outTriangles = new NativeArray<IndexedTriangle>(trianglesPtr);
        }
    }

    public static unsafe NativeArray<Triangle> Deindexify(ReadOnlySpan<float3> inVertices, ReadOnlySpan<IndexedTriangle> inTriangles)
    {
        // Both input spans are pinned together, and their element counts are passed alongside the
        // pointers.
        fixed (IndexedTriangle* inTrianglesPinned = &inTriangles.GetPinnableReference())
        fixed (float3* inVerticesPinned = &inVertices.GetPinnableReference())
        {
            PInvoke.Deindexify(inVerticesPinned, (nuint) inVertices.Length, inTrianglesPinned, (nuint) inTriangles.Length, out nint outTrianglesPtr);

            // The single native output pointer becomes the returned NativeArray of triangles.
            return new NativeArray<Triangle>(outTrianglesPtr);
        }
    }

    // RayAABox.h
    public static float RayAABox(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax)
    {
        // Takes a RayInvDirection instead of a plain direction, so the inverse is computed once by
        // the caller and reused across box tests.
        return PInvoke.RayAABox(origin, invDirection, boundsMin, boundsMax);
    }

    public static void RayAABox(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax, out float min, out float max)
    {
        // Overload reporting both entry and exit values through out parameters instead of a single
        // float.
        PInvoke.RayAABox_2(origin, invDirection, boundsMin, boundsMax, out min, out max);
    }

    public static float4 RayAABox4(
        float3 origin,
        RayInvDirection invDirection,
        float4 boundsMinX,
        float4 boundsMinY,
        float4 boundsMinZ,
        float4 boundsMaxX,
        float4 boundsMaxY,
        float4 boundsMaxZ)
    {
        return PInvoke.RayAABox4(origin, invDirection, boundsMinX, boundsMinY, boundsMinZ, boundsMaxX, boundsMaxY, boundsMaxZ);
    }

    /// <summary>
    /// closest is forwarded as a limit so native code can take the nearest hit found so far into
    /// account.
    /// </summary>
    public static bool RayAABoxHits(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax, float closest)
    {
        return (bool) PInvoke.RayAABoxHits(origin, invDirection, boundsMin, boundsMax, closest);
    }

    public static bool RayAABoxHits(float3 origin, float3 direction, float3 boundsMin, float3 boundsMax)
    {
        // Takes a plain direction instead of RayInvDirection and forwards to the _2 entry.
        return (bool) PInvoke.RayAABoxHits_2(origin, direction, boundsMin, boundsMax);
    }

    // RayCylinder.h
    public static float RayCylinder(float3 rayOrigin, float3 rayDirection, float cylinderRadius)
    {
        return PInvoke.RayCylinder(rayOrigin, rayDirection, cylinderRadius);
    }

    public static float RayCylinder(float3 rayOrigin, float3 rayDirection, float cylinderHalfHeight, float cylinderRadius)
    {
        return PInvoke.RayCylinder_2(rayOrigin, rayDirection, cylinderHalfHeight, cylinderRadius);
    }

    // RaySphere.h
    public static float RaySphere(float3 rayOrigin, float3 rayDirection, float3 sphereCenter, float sphereRadius)
    {
        return PInvoke.RaySphere(rayOrigin, rayDirection, sphereCenter, sphereRadius);
    }

    public static int RaySphere(float3 rayOrigin, float3 rayDirection, float3 sphereCenter, float sphereRadius, out float minFraction, out float maxFraction)
    {
        // Returns an int from native code and writes the two fractions through out parameters.
        return PInvoke.RaySphere_2(rayOrigin, rayDirection, sphereCenter, sphereRadius, out minFraction, out maxFraction);
    }

    public static float RayCapsule(float3 rayOrigin, float3 rayDirection, float capsuleHalfHeight, float capsuleRadius)
    {
        return PInvoke.RayCapsule(rayOrigin, rayDirection, capsuleHalfHeight, capsuleRadius);
    }

    public static void EstimateCollisionResponse(
        Body body1,
        Body body2,
        in ContactManifold manifold,
        ref CollisionEstimationResult result,
        float combinedFriction,
        float combinedRestitution,
        float minVelocityForRestitution = 1.0f,
        uint numIterations = 10)
    {
        // body1 and body2 go by value, manifold by in, and result by ref, so the native routine
        // writes its estimate into the caller's CollisionEstimationResult;
        // minVelocityForRestitution defaults to 1 and numIterations to 10.
        PInvoke.EstimateCollisionResponse(
            body1,
            body2,
            in manifold,
            ref result,
            combinedFriction,
            combinedRestitution,
            minVelocityForRestitution,
            numIterations);
    }

    public static void PruneContactPoints(
        float3 penetrationAxis,
        ref StaticArrayVec3_64 contactPointsOn1,
        ref StaticArrayVec3_64 contactPointsOn2,
        float3 centerOfMass)
    {
        // Both point arrays are passed by ref and may be changed in place; failures are reported
        // through exceptionCode instead of native exceptions.
        PInvoke.PruneContactPoints(
            penetrationAxis,
            ref contactPointsOn1,
            ref contactPointsOn2,
            centerOfMass,
            out uint exceptionCode);

        // Code 1 means the first array holds too few points to prune. Any code other than 1 or 2,
        // including 0, returns normally.
        if (exceptionCode == 1)
        {
            throw new ArgumentException("contactPointsOn1 must hold more than 4 points (at most 64); with 4 or fewer there's nothing to prune.", nameof(contactPointsOn1));
        }
        else if (exceptionCode == 2)
        {
            // Code 2 means the two arrays differ in point count.
            throw new ArgumentException("contactPointsOn2 must hold as many points as contactPointsOn1.", nameof(contactPointsOn2));
        }
    }

    public static unsafe void ManifoldBetweenTwoFaces(
        float3 contactPoint1,
        float3 contactPoint2,
        float3 penetrationAxis,
        float maxContactDistance,
        ReadOnlySpan<float3> shape1Face,
        ReadOnlySpan<float3> shape2Face,
        out StaticArrayVec3_64 contactPoints1,
        out StaticArrayVec3_64 contactPoints2,
        float3 centerOfMass)
    {
        // Both face spans are pinned for the call, and each Length is passed next to its pointer
        // as nuint.
        fixed (float3* shape1FacePinned = &shape1Face.GetPinnableReference())
        fixed (float3* shape2FacePinned = &shape2Face.GetPinnableReference())
        {
            // The two contact arrays are filled by native code through out, so their earlier
            // contents, if any, are not read.
            PInvoke.ManifoldBetweenTwoFaces(
                contactPoint1,
                contactPoint2,
                penetrationAxis,
                maxContactDistance,
                shape1FacePinned,
                (nuint) shape1Face.Length,
                shape2FacePinned,
                (nuint) shape2Face.Length,
                out contactPoints1,
                out contactPoints2,
                centerOfMass);
        }
    }

    public static bool IsVelocityMotor(MotorState motorState)
    {
        return (bool) PInvoke.IsVelocityMotor(motorState);
    }

    public static bool IsPositionMotor(MotorState motorState)
    {
        return (bool) PInvoke.IsPositionMotor(motorState);
    }

    public static bool VerifyJoltVersionIDInternal(ulong versionID)
    {
        // Takes an explicit version ID, while VerifyJoltVersionID below takes none and leaves the
        // comparison to native code.
        return (bool) PInvoke.VerifyJoltVersionIDInternal(versionID);
    }

    public static bool VerifyJoltVersionID()
    {
        return (bool) PInvoke.VerifyJoltVersionID();
    }

    public static void RegisterTypesInternal(ulong versionID)
    {
        // Explicit-version counterpart of RegisterTypes, which passes no ID.
        PInvoke.RegisterTypesInternal(versionID);
    }

    public static void RegisterTypes()
    {
        PInvoke.RegisterTypes();
    }

    public static void UnregisterTypes()
    {
        // Counterpart to the two registration methods above.
        PInvoke.UnregisterTypes();
    }

    public static string GetLastError()
    {
        // The native error text is copied into a managed string; a null pointer yields an empty
        // string.
        return Marshal.PtrToStringUTF8(PInvoke.GetLastError()) ?? string.Empty;
    }

    /// <summary>
    /// The handler must be an unmanaged Cdecl function pointer taking three byte pointers and a
    /// uint and returning Bool8; the native bool result is converted back to bool.
    /// </summary>
    public static unsafe bool SetAssertHandler(delegate* unmanaged[Cdecl]<byte*, byte*, byte*, uint, Bool8> handler)
    {
        return (bool) PInvoke.SetAssertHandler(handler);
    }

    public static unsafe void SetTraceHandler(delegate* unmanaged[Cdecl]<byte*, void> handler)
    {
        // Takes an unmanaged Cdecl function pointer that receives a single byte pointer and
        // returns nothing.
        PInvoke.SetTraceHandler(handler);
    }

    // ClosestPoint.h
    public static bool GetBaryCentricCoordinates(float3 a, float3 b, out float u, out float v)
    {
        // The two-point form writes u and v; the three-point overload below adds w and goes to the
        // _2 entry.
        return (bool) PInvoke.ClosestPointGetBaryCentricCoordinates(a, b, out u, out v);
    }

    public static bool GetBaryCentricCoordinates(float3 a, float3 b, float3 c, out float u, out float v, out float w)
    {
        return (bool) PInvoke.ClosestPointGetBaryCentricCoordinates_2(a, b, c, out u, out v, out w);
    }

    public static float3 GetClosestPointOnLine(float3 a, float3 b, out uint set)
    {
        // set is written by native code alongside the returned point.
        return PInvoke.ClosestPointGetClosestPointOnLine(a, b, out set);
    }

    public static float3 GetClosestPointOnTriangle(float3 a, float3 b, float3 c, out uint set)
    {
        return PInvoke.ClosestPointGetClosestPointOnTriangle(a, b, c, out set);
    }

    public static float3 GetClosestPointOnTetrahedron(float3 a, float3 b, float3 c, float3 d, out uint set)
    {
        return PInvoke.ClosestPointGetClosestPointOnTetrahedron(a, b, c, d, out set);
    }

    public static bool GetPenetrationDepth(ConvexObject a, ConvexObject b, float collisionToleranceSq, float penetrationTolerance, ref float3 v, out float3 pointA, out float3 pointB)
    {
        // Written as a negated >= so that NaN is rejected too: NaN >= 1.19209290e-7f is false, so
        // it throws, as does any value below FLT_EPSILON.
        if (!(penetrationTolerance >= 1.19209290e-7f))
        {
            throw new ArgumentOutOfRangeException(
                nameof(penetrationTolerance),
                penetrationTolerance,
                "Expected at least FLT_EPSILON (1.1920929E-07) - float.Epsilon is far smaller.");
        }

        // a and b are the method's own parameter variables passed by ref, so the caller's
        // variables are never reassigned; v is ref and may be changed, while pointA and pointB are
        // written through out.
        return (bool) PInvoke.GetPenetrationDepth(ref a, ref b, collisionToleranceSq, penetrationTolerance, ref v, out pointA, out pointB);
    }
}
