/*
 * Defines C# mirrors of native Jolt value types, each with LayoutKind.Explicit offsets and a fixed
 * Size that pin every field's byte position and the struct's total length, plus one raw import for
 * penetration depth. Every wrapper method except ContactManifold's contact-point accessors
 * forwards to a Jolt.PInvoke entry. Mutating members pass `ref this`, so native code writes
 * straight into the caller's struct. Readonly members pass the same storage through Unsafe.AsRef.
 * Span-taking members pin the span and pass a pointer plus its length. The only logic done on the
 * managed side is ContactManifold's bounds-checked conversion of relative contact points to world
 * space.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

public static partial class Jolt
{
    public static partial class PInvoke
    {
        /// <summary>
        /// LibraryImport supplies the body of this partial method, calling the named export in the
        /// native library "jolt". v is passed by ref, so the native side can both read and
        /// overwrite it. pointA and pointB are out parameters for it to fill. The Bool8 result is
        /// left for the caller to convert.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_GetPenetrationDepth")]
        public static partial Bool8 GetPenetrationDepth(ref ConvexObject a, ref ConvexObject b,
            float collisionToleranceSq, float penetrationTolerance, ref float3 v, out float3 pointA, out float3 pointB);
    }
}

/// <summary>
/// Min at offset 0 and Max at offset 16 give each float3 a 16-byte slot, so the two corners fill
/// exactly the declared 32 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct AABox
{
    [FieldOffset(0)] public float3 Min;
    [FieldOffset(16)] public float3 Max;

    public static AABox Create() => PInvoke.AABox_Create();

    /// <summary>
    /// Each overload maps to its own export, distinguished by a suffix such as _2 or _3, so the
    /// suffix rather than the C# signature selects the native function.
    /// </summary>
    public static AABox Create(float3 min, float3 max) => PInvoke.AABox_Create_2(min, max);

    public static AABox Create(double3 min, double3 max) => PInvoke.AABox_Create_3(min, max);

    public static AABox Create(float3 center, float radius) => PInvoke.AABox_Create_4(center, radius);

    public static AABox FromTwoPoints(float3 p1, float3 p2) => PInvoke.AABox_FromTwoPoints(p1, p2);

    /// <summary>
    /// fixed keeps the span's memory from moving while native code reads it, and the vertex count
    /// travels with the pointer. For an empty span, GetPinnableReference yields a null reference,
    /// so the call receives a null pointer with length 0.
    /// </summary>
    public static unsafe AABox FromTriangle(ReadOnlySpan<float3> vertices, in IndexedTriangle triangle)
    {
        fixed (float3* verticesPtr = &vertices.GetPinnableReference())
        {
            return PInvoke.AABox_FromTriangle(verticesPtr, (nuint)vertices.Length, in triangle);
        }
    }

    public static AABox Biggest() => PInvoke.AABox_Biggest();

    /// <summary>
    /// Non-readonly members hand over `ref this`, so changes land in this instance. Calling one on
    /// a readonly field, or on a copy returned by a property, changes only a temporary copy.
    /// </summary>
    public void SetEmpty() => PInvoke.AABox_SetEmpty(ref this);

    /// <summary>
    /// Unsafe.AsRef turns the readonly `in` reference back into a ref to the same storage, so
    /// native code receives this instance's address instead of a defensive copy. The one-byte Bool8
    /// result is then cast to bool.
    /// </summary>
    public readonly bool IsValid() => (bool)PInvoke.AABox_IsValid(ref Unsafe.AsRef(in this));

    /// <summary>
    /// Uses the same pinning pattern as FromTriangle, but grows this box in place instead of
    /// returning a new one.
    /// </summary>
    public unsafe void Encapsulate(ReadOnlySpan<float3> vertices, in IndexedTriangle triangle)
    {
        fixed (float3* verticesPtr = &vertices.GetPinnableReference())
        {
            PInvoke.AABox_Encapsulate(ref this, verticesPtr, (nuint)vertices.Length, in triangle);
        }
    }

    public void Encapsulate(float3 pos) => PInvoke.AABox_Encapsulate_2(ref this, pos);

    public void Encapsulate(in AABox rhs) => PInvoke.AABox_Encapsulate_3(ref this, in rhs);

    public void Encapsulate(in Triangle rhs) => PInvoke.AABox_Encapsulate_4(ref this, in rhs);

    /// <summary>
    /// The result comes back as a new value; the other box travels by `in` reference, avoiding a
    /// 32-byte copy.
    /// </summary>
    public readonly AABox Intersect(in AABox other) => PInvoke.AABox_Intersect(ref Unsafe.AsRef(in this), in other);

    public void EnsureMinimalEdgeLength(float minEdgeLength) =>
        PInvoke.AABox_EnsureMinimalEdgeLength(ref this, minEdgeLength);

    public void ExpandBy(float3 vector) => PInvoke.AABox_ExpandBy(ref this, vector);

    public readonly float3 GetCenter() => PInvoke.AABox_GetCenter(ref Unsafe.AsRef(in this));

    public readonly float3 GetExtent() => PInvoke.AABox_GetExtent(ref Unsafe.AsRef(in this));

    public readonly float3 GetSize() => PInvoke.AABox_GetSize(ref Unsafe.AsRef(in this));

    public readonly float GetSurfaceArea() => PInvoke.AABox_GetSurfaceArea(ref Unsafe.AsRef(in this));

    public readonly float GetVolume() => PInvoke.AABox_GetVolume(ref Unsafe.AsRef(in this));

    public readonly bool Contains(in AABox other) => (bool)PInvoke.AABox_Contains(ref Unsafe.AsRef(in this), in other);

    public readonly bool Contains(float3 other) => (bool)PInvoke.AABox_Contains_2(ref Unsafe.AsRef(in this), other);

    public readonly bool Contains(double3 other) => (bool)PInvoke.AABox_Contains_3(ref Unsafe.AsRef(in this), other);

    public readonly bool Overlaps(in AABox other) => (bool)PInvoke.AABox_Overlaps(ref Unsafe.AsRef(in this), in other);

    public readonly bool Overlaps(in Plane plane) => (bool)PInvoke.AABox_Overlaps_2(ref Unsafe.AsRef(in this), in plane);

    public void Translate(float3 translation) => PInvoke.AABox_Translate(ref this, translation);

    public void Translate(double3 translation) => PInvoke.AABox_Translate_2(ref this, translation);

    public readonly AABox Transformed(in float4x4 matrix) =>
        PInvoke.AABox_Transformed(ref Unsafe.AsRef(in this), in matrix);

    public readonly AABox Transformed(in double4x4 matrix) =>
        PInvoke.AABox_Transformed_2(ref Unsafe.AsRef(in this), in matrix);

    public readonly AABox Scaled(float3 scale) => PInvoke.AABox_Scaled(ref Unsafe.AsRef(in this), scale);

    public readonly float3 GetSupport(float3 direction) => PInvoke.AABox_GetSupport(ref Unsafe.AsRef(in this), direction);

    public readonly float3 GetClosestPoint(float3 point) =>
        PInvoke.AABox_GetClosestPoint(ref Unsafe.AsRef(in this), point);

    public readonly float GetSqDistanceTo(float3 point) =>
        PInvoke.AABox_GetSqDistanceTo(ref Unsafe.AsRef(in this), point);
}

/// <summary>
/// Eight bytes: a uint body ID followed by a float fraction, with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct BroadPhaseCastResult
{
    [FieldOffset(0)] public uint BodyID;
    [FieldOffset(4)] public float Fraction;

    public readonly float GetEarlyOutFraction() =>
        PInvoke.BroadPhaseCastResult_GetEarlyOutFraction(ref Unsafe.AsRef(in this));

    /// <summary>
    /// Writes through `ref this`, so Reset on a foreach iteration variable or other copy leaves the
    /// stored value unchanged.
    /// </summary>
    public void Reset() => PInvoke.BroadPhaseCastResult_Reset(ref this);
}

/// <summary>
/// Bytes 12–15 are left unused so Position starts on a 16-byte slot. MotionTypeB at 88 and
/// IsSensorB at 89 mean MotionType occupies one byte. CharacterB spans the eight bytes 96–103, and
/// bytes 124–127 pad the struct to 128.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 128)]
public struct CharacterContact
{
    [FieldOffset(0)] public uint BodyB;
    [FieldOffset(4)] public uint CharacterIDB;
    [FieldOffset(8)] public uint SubShapeIDB;
    [FieldOffset(16)] public float3 Position;
    [FieldOffset(32)] public float3 LinearVelocity;
    [FieldOffset(48)] public float3 ContactNormal;
    [FieldOffset(64)] public float3 SurfaceNormal;
    [FieldOffset(80)] public float Distance;
    [FieldOffset(84)] public float Fraction;
    [FieldOffset(88)] public MotionType MotionTypeB;
    [FieldOffset(89)] public Bool8 IsSensorB;
    [FieldOffset(96)] public CharacterVirtual CharacterB;
    [FieldOffset(104)] public ulong UserData;
    [FieldOffset(112)] public PhysicsMaterial Material;
    [FieldOffset(120)] public Bool8 HadCollision;
    [FieldOffset(121)] public Bool8 WasDiscarded;
    [FieldOffset(122)] public Bool8 CanPushCharacter;
    [FieldOffset(123)] public Bool8 IsBackFacingContact;

    /// <summary>
    /// SaveState only reads this contact, so it is readonly. RestoreState below needs `ref this`
    /// because it overwrites the fields from the recorder.
    /// </summary>
    public readonly void SaveState(StateRecorder stream) =>
        PInvoke.CharacterContact_SaveState(ref Unsafe.AsRef(in this), stream);

    public void RestoreState(StateRecorder stream) => PInvoke.CharacterContact_RestoreState(ref this, stream);
}

/// <summary>
/// BodyB, CharacterIDB and SubShapeIDB sit at the same offsets 0, 4 and 8 as the first three fields
/// of CharacterContact.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct CharacterContactKey
{
    [FieldOffset(0)] public uint BodyB;
    [FieldOffset(4)] public uint CharacterIDB;
    [FieldOffset(8)] public uint SubShapeIDB;

    /// <summary>
    /// The native call fills result through the out parameter, which also makes the local
    /// definitely assigned before it is returned.
    /// </summary>
    public static CharacterContactKey Create()
    {
        CharacterContactKey result;
        PInvoke.CharacterContactKey_Create(out result);
        return result;
    }

    /// <summary>
    /// No character ID is passed, so CharacterIDB holds whatever the native Create_2 stores there.
    /// </summary>
    public static CharacterContactKey Create(uint bodyB, uint subShapeID)
    {
        CharacterContactKey result;
        PInvoke.CharacterContactKey_Create_2(bodyB, subShapeID, out result);
        return result;
    }

    public readonly bool IsSameBody(in CharacterContactKey other) =>
        (bool)PInvoke.CharacterContactKey_IsSameBody(ref Unsafe.AsRef(in this), in other);

    /// <summary>
    /// The struct does not override GetHashCode or Equals, so .NET collections use default
    /// value-type hashing, not this 64-bit native hash.
    /// </summary>
    public readonly ulong GetHash() => PInvoke.CharacterContactKey_GetHash(ref Unsafe.AsRef(in this));

    public readonly void SaveState(StateRecorder stream) =>
        PInvoke.CharacterContactKey_SaveState(ref Unsafe.AsRef(in this), stream);

    public void RestoreState(StateRecorder stream) => PInvoke.CharacterContactKey_RestoreState(ref this, stream);
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct CollidePointResult
{
    [FieldOffset(0)] public uint BodyID;
    [FieldOffset(4)] public uint SubShapeID2;

    public readonly float GetEarlyOutFraction() =>
        PInvoke.CollidePointResult_GetEarlyOutFraction(ref Unsafe.AsRef(in this));
}

/// <summary>
/// Each StaticArrayVec3_32 spans 528 bytes, so Shape1Face covers 64–591 and Shape2Face covers
/// 592–1119, exactly the declared 1120 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1120)]
public struct CollideShapeResult
{
    [FieldOffset(0)] public float3 ContactPointOn1;
    [FieldOffset(16)] public float3 ContactPointOn2;
    [FieldOffset(32)] public float3 PenetrationAxis;
    [FieldOffset(48)] public float PenetrationDepth;
    [FieldOffset(52)] public uint SubShapeID1;
    [FieldOffset(56)] public uint SubShapeID2;
    [FieldOffset(60)] public uint BodyID2;
    [FieldOffset(64)] public StaticArrayVec3_32 Shape1Face;
    [FieldOffset(592)] public StaticArrayVec3_32 Shape2Face;

    public static CollideShapeResult Create() => PInvoke.CollideShapeResult_Create();

    /// <summary>
    /// Only the contact, axis, depth and ID values are passed; the face arrays are left to the
    /// native Create_2.
    /// </summary>
    public static CollideShapeResult Create(float3 contactPointOn1, float3 contactPointOn2, float3 penetrationAxis,
        float penetrationDepth, uint subShapeID1, uint subShapeID2, uint bodyID2) => PInvoke.CollideShapeResult_Create_2(
        contactPointOn1, contactPointOn2, penetrationAxis, penetrationDepth, subShapeID1, subShapeID2, bodyID2);

    public readonly float GetEarlyOutFraction() =>
        PInvoke.CollideShapeResult_GetEarlyOutFraction(ref Unsafe.AsRef(in this));

    /// <summary>
    /// Returns a new value; this instance is handed over only by reference.
    /// </summary>
    public readonly CollideShapeResult Reversed() => PInvoke.CollideShapeResult_Reversed(ref Unsafe.AsRef(in this));
}

[StructLayout(LayoutKind.Explicit, Size = 2128)]
public partial struct ContactManifold
{
    /// <summary>
    /// World-space contact points are formed by adding this offset to each entry of the relative
    /// arrays below.
    /// </summary>
    [FieldOffset(0)] public float3 BaseOffset;
    [FieldOffset(16)] public float3 WorldSpaceNormal;
    [FieldOffset(32)] public float PenetrationDepth;
    [FieldOffset(36)] public uint SubShapeID1;
    [FieldOffset(40)] public uint SubShapeID2;
    /// <summary>
    /// Each StaticArrayVec3_64 occupies 1040 bytes: 48 + 1040 = 1088 for the second array, and 1088
    /// + 1040 = 2128 for the total size.
    /// </summary>
    [FieldOffset(48)] public StaticArrayVec3_64 RelativeContactPointsOn1;
    [FieldOffset(1088)] public StaticArrayVec3_64 RelativeContactPointsOn2;

    public readonly ContactManifold SwapShapes() => PInvoke.ContactManifold_SwapShapes(ref Unsafe.AsRef(in this));

    /// <summary>
    /// For example, a BaseOffset of (10, 0, 0) and a relative point of (1, 2, 3) at the given index
    /// yield (11, 2, 3).
    /// </summary>
    public readonly float3 GetWorldSpaceContactPointOn1(uint index) =>
        BaseOffset + PointAt(in RelativeContactPointsOn1, index, "contact points on shape 1");

    public readonly float3 GetWorldSpaceContactPointOn2(uint index) =>
        BaseOffset + PointAt(in RelativeContactPointsOn2, index, "contact points on shape 2");

    /// <summary>
    /// Checks the index against Size, the count of filled entries, not the array's full capacity.
    /// With Size 4, index 3 is the last valid one and index 4 throws ArgumentOutOfRangeException,
    /// with the label saying which array it was. Because index is a uint it can never be negative,
    /// and once below Size the cast to int is in range.
    /// </summary>
    private static float3 PointAt(in StaticArrayVec3_64 points, uint index, string label)
    {
        if (index >= points.Size)
            throw new ArgumentOutOfRangeException(nameof(index), index, $"Index is past the {points.Size} {label}.");
        return points.Elements[(int)index].XYZ;
    }
}

/// <summary>
/// The leading 12-byte Idx matches IndexedTriangleNoMaterial's layout, followed by MaterialIndex at
/// 12 and UserData at 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public struct IndexedTriangle
{
    [FieldOffset(0)] public uint_3 Idx;
    [FieldOffset(12)] public uint MaterialIndex;
    [FieldOffset(16)] public uint UserData;

    /// <summary>
    /// materialIndex and userData default to 0 when only the three vertex indices are given.
    /// </summary>
    public static IndexedTriangle Create(uint i1, uint i2, uint i3, uint materialIndex = 0, uint userData = 0)
    {
        IndexedTriangle result;
        PInvoke.IndexedTriangle_Create(i1, i2, i3, materialIndex, userData, out result);
        return result;
    }

    /// <summary>
    /// Returns the reordered triangle in a new value through the out parameter, while this instance
    /// is passed by reference.
    /// </summary>
    public readonly IndexedTriangle GetLowestIndexFirst()
    {
        IndexedTriangle result;
        PInvoke.IndexedTriangle_GetLowestIndexFirst(ref Unsafe.AsRef(in this), out result);
        return result;
    }

    public readonly ulong GetHash() => PInvoke.IndexedTriangle_GetHash(ref Unsafe.AsRef(in this));
}

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct IndexedTriangleNoMaterial
{
    [FieldOffset(0)] public uint_3 Idx;

    public static IndexedTriangleNoMaterial Create()
    {
        IndexedTriangleNoMaterial result;
        PInvoke.IndexedTriangleNoMaterial_Create(out result);
        return result;
    }

    public static IndexedTriangleNoMaterial Create(uint i1, uint i2, uint i3)
    {
        IndexedTriangleNoMaterial result;
        PInvoke.IndexedTriangleNoMaterial_Create_2(i1, i2, i3, out result);
        return result;
    }

    public readonly bool IsEquivalent(in IndexedTriangleNoMaterial rhs) =>
        (bool)PInvoke.IndexedTriangleNoMaterial_IsEquivalent(ref Unsafe.AsRef(in this), in rhs);

    public readonly bool IsOpposite(in IndexedTriangleNoMaterial rhs) =>
        (bool)PInvoke.IndexedTriangleNoMaterial_IsOpposite(ref Unsafe.AsRef(in this), in rhs);

    /// <summary>
    /// Pins the vertex span and passes its length along with the pointer, following the same
    /// pattern as AABox.FromTriangle.
    /// </summary>
    public readonly unsafe bool IsDegenerate(ReadOnlySpan<float3> vertices)
    {
        fixed (float3* verticesPtr = &vertices.GetPinnableReference())
        {
            return (bool)PInvoke.IndexedTriangleNoMaterial_IsDegenerate(
                ref Unsafe.AsRef(in this), verticesPtr, (nuint)vertices.Length);
        }
    }

    /// <summary>
    /// Modifies Idx in place through `ref this`.
    /// </summary>
    public void Rotate() => PInvoke.IndexedTriangleNoMaterial_Rotate(ref this);

    public readonly unsafe float3 GetCentroid(ReadOnlySpan<float3> vertices)
    {
        fixed (float3* verticesPtr = &vertices.GetPinnableReference())
        {
            return PInvoke.IndexedTriangleNoMaterial_GetCentroid(ref Unsafe.AsRef(in this),
                verticesPtr, (nuint)vertices.Length);
        }
    }

    public readonly ulong GetHash() => PInvoke.IndexedTriangleNoMaterial_GetHash(ref Unsafe.AsRef(in this));
}

/// <summary>
/// Size 16 equals the single float4 field, so the plane's normal and constant both live in
/// NormalAndConstant.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct Plane
{
    [FieldOffset(0)] public float4 NormalAndConstant;

    public static Plane Create() => PInvoke.Plane_Create();

    public static Plane Create(float4 normalAndConstant) => PInvoke.Plane_Create_2(normalAndConstant);

    public static Plane Create(float3 normal, float constant) => PInvoke.Plane_Create_3(normal, constant);

    public static Plane FromPointAndNormal(float3 point, float3 normal) => PInvoke.Plane_FromPointAndNormal(point, normal);

    public static Plane FromPointAndNormal(double3 point, float3 normal) =>
        PInvoke.Plane_FromPointAndNormal_2(point, normal);

    public static Plane FromPointsCCW(float3 v1, float3 v2, float3 v3) =>
        PInvoke.Plane_FromPointsCCW(v1, v2, v3);

    public readonly float3 GetNormal() => PInvoke.Plane_GetNormal(ref Unsafe.AsRef(in this));

    public void SetNormal(float3 normal) => PInvoke.Plane_SetNormal(ref this, normal);

    public readonly float GetConstant() => PInvoke.Plane_GetConstant(ref Unsafe.AsRef(in this));

    public void SetConstant(float constant) => PInvoke.Plane_SetConstant(ref this, constant);

    /// <summary>
    /// Converts the Ptr&lt;float4&gt; wrapper to the raw float4* the native export takes, and the
    /// plane is written through that pointer.
    /// </summary>
    public readonly unsafe void StoreFloat4(Ptr<float4> v) =>
        PInvoke.Plane_StoreFloat4(ref Unsafe.AsRef(in this), (float4*)v);

    public readonly Plane Offset(float distance) => PInvoke.Plane_Offset(ref Unsafe.AsRef(in this), distance);

    public readonly Plane GetTransformed(in float4x4 transform) =>
        PInvoke.Plane_GetTransformed(ref Unsafe.AsRef(in this), in transform);

    public readonly Plane Scaled(float3 scale) => PInvoke.Plane_Scaled(ref Unsafe.AsRef(in this), scale);

    public readonly float SignedDistance(float3 point) =>
        PInvoke.Plane_SignedDistance(ref Unsafe.AsRef(in this), point);

    public readonly float3 ProjectPointOnPlane(float3 point) =>
        PInvoke.Plane_ProjectPointOnPlane(ref Unsafe.AsRef(in this), point);

    /// <summary>
    /// The planes travel by `in` reference. point is filled through the out parameter, and the
    /// Bool8 result, cast to bool, should be checked before relying on it.
    /// </summary>
    public static bool IntersectPlanes(in Plane p1, in Plane p2, in Plane p3, out float3 point) =>
        (bool)PInvoke.Plane_IntersectPlanes(in p1, in p2, in p3, out point);
}

/// <summary>
/// The first nine fields match CollideShapeResult's offsets. Fraction at 1120 and IsBackFaceHit at
/// 1124 follow, and bytes 1125–1135 pad the struct to 1136.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1136)]
public struct ShapeCastResult
{
    [FieldOffset(0)] public float3 ContactPointOn1;
    [FieldOffset(16)] public float3 ContactPointOn2;
    [FieldOffset(32)] public float3 PenetrationAxis;
    [FieldOffset(48)] public float PenetrationDepth;
    [FieldOffset(52)] public uint SubShapeID1;
    [FieldOffset(56)] public uint SubShapeID2;
    [FieldOffset(60)] public uint BodyID2;
    [FieldOffset(64)] public StaticArrayVec3_32 Shape1Face;
    [FieldOffset(592)] public StaticArrayVec3_32 Shape2Face;
    [FieldOffset(1120)] public float Fraction;
    [FieldOffset(1124)] public Bool8 IsBackFaceHit;

    public static ShapeCastResult Create() => PInvoke.ShapeCastResult_Create();

    /// <summary>
    /// backFaceHit is converted to Bool8 so the native call receives the one-byte boolean type used
    /// throughout these structs.
    /// </summary>
    public static ShapeCastResult Create(float fraction, float3 contactPoint1, float3 contactPoint2,
        float3 contactNormalOrPenetrationDepth, bool backFaceHit, uint subShapeID1, uint subShapeID2, uint bodyID2)
        => PInvoke.ShapeCastResult_Create_2(fraction, contactPoint1, contactPoint2, contactNormalOrPenetrationDepth,
            (Bool8)backFaceHit, subShapeID1, subShapeID2, bodyID2);

    public readonly float GetEarlyOutFraction() =>
        PInvoke.ShapeCastResult_GetEarlyOutFraction(ref Unsafe.AsRef(in this));

    /// <summary>
    /// Unlike CollideShapeResult.Reversed, this variant also takes the world-space cast direction,
    /// which is forwarded to the native call.
    /// </summary>
    public readonly ShapeCastResult Reversed(float3 worldSpaceCastDirection) =>
        PInvoke.ShapeCastResult_Reversed(ref Unsafe.AsRef(in this), worldSpaceCastDirection);
}

/// <summary>
/// CollisionPlane embeds a 16-byte Plane at 48–63, and the scalar fields follow at 64, 68, 72 and
/// 76, ending at 80.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public struct SoftBodyVertex
{
    [FieldOffset(0)] public float3 PreviousPosition;
    [FieldOffset(16)] public float3 Position;
    [FieldOffset(32)] public float3 Velocity;
    [FieldOffset(48)] public Plane CollisionPlane;
    [FieldOffset(64)] public int CollidingShapeIndex;
    [FieldOffset(68)] public Bool8 HasContact;
    [FieldOffset(72)] public float LargestPenetration;
    [FieldOffset(76)] public float InvMass;

    /// <summary>
    /// Both vertex methods update this vertex in place through `ref this`, so they must be called
    /// on the stored element, not on a copy.
    /// </summary>
    public void ResetCollision() => PInvoke.SoftBodyVertex_ResetCollision(ref this);

    public void MarkCCDContact(uint bodyID, in Plane contactPlane) =>
        PInvoke.SoftBodyVertex_MarkCCDContact(ref this, bodyID, in contactPlane);
}

/// <summary>
/// Four consecutive uints with no padding; the getters below read them through native calls rather
/// than returning the fields directly.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct SubShapeIDPair
{
    [FieldOffset(0)] public uint Body1ID;
    [FieldOffset(4)] public uint SubShapeID1;
    [FieldOffset(8)] public uint Body2ID;
    [FieldOffset(12)] public uint SubShapeID2;

    public static SubShapeIDPair Create()
    {
        SubShapeIDPair result;
        PInvoke.SubShapeIDPair_Create(out result);
        return result;
    }

    public static SubShapeIDPair Create(uint body1ID, uint subShapeID1, uint body2ID, uint subShapeID2)
    {
        SubShapeIDPair result;
        PInvoke.SubShapeIDPair_Create_2(body1ID, subShapeID1, body2ID, subShapeID2, out result);
        return result;
    }

    public readonly uint GetBody1ID() => PInvoke.SubShapeIDPair_GetBody1ID(ref Unsafe.AsRef(in this));

    public readonly uint GetSubShapeID1() => PInvoke.SubShapeIDPair_GetSubShapeID1(ref Unsafe.AsRef(in this));

    public readonly uint GetBody2ID() => PInvoke.SubShapeIDPair_GetBody2ID(ref Unsafe.AsRef(in this));

    public readonly uint GetSubShapeID2() => PInvoke.SubShapeIDPair_GetSubShapeID2(ref Unsafe.AsRef(in this));

    /// <summary>
    /// A 64-bit hash from the native side. The struct does not override GetHashCode, so
    /// dictionaries keyed on this type do not use it.
    /// </summary>
    public readonly ulong GetHash() => PInvoke.SubShapeIDPair_GetHash(ref Unsafe.AsRef(in this));
}
