/*
 * Declares entry points of the native "jolt" library as source-generated P/Invoke stubs, grouped
 * in the nested Jolt.PInvoke class. Each method binds to the exported function named in its
 * EntryPoint, and the interop generator writes the marshalling body. SkipLocalsInit lets each
 * generated stub skip zeroing its locals. Vectors and object arguments go by value, larger structs
 * go by in or ref reference, and arrays go as a raw pointer followed by an element count. Results
 * come back as return values or through out parameters that the native function fills before
 * returning.
 */
using Ellatix.Attributes;
using Ellatix.Numerics;
using Ellatix.Strings;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.JoltApi;
public static partial class Jolt
{
    public static partial class PInvoke
    {
        /// <summary>
        /// Both rotations are passed with in, so the native side reads the caller's matrices by
        /// reference without copying them and cannot change them.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_CalculateConstraintProperties")]
        [SkipLocalsInit]
        public static unsafe partial void DualAxisConstraintPart_CalculateConstraintProperties(DualAxisConstraintPart self, Body body1, in float4x4 rotation1, float3 r1PlusU, Body body2, in float4x4 rotation2, float3 r2, float3 n1, float3 n2);

        /// <summary>
        /// The closest point comes back through outResult rather than as a return value; out means
        /// the caller's variable is treated as assigned once the call returns.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Ellipse_GetClosestPoint")]
        [SkipLocalsInit]
        public static unsafe partial void Ellipse_GetClosestPoint(Ellipse self, float2 point, out float2 outResult);

        /// <summary>
        /// Follows the same out-parameter pattern as Ellipse_GetClosestPoint, taking the same
        /// Ellipse and 2D point but writing the normal instead.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Ellipse_GetNormal")]
        [SkipLocalsInit]
        public static unsafe partial void Ellipse_GetNormal(Ellipse self, float2 point, out float2 outResult);

        /// <summary>
        /// triangleVertices is an unmanaged pointer, so memory behind it must stay pinned or native
        /// for the whole call, and numTriangleVertices must not exceed what it holds.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextMultiVertexList_AddPart")]
        [SkipLocalsInit]
        public static unsafe partial void GetTrianglesContextMultiVertexList_AddPart(GetTrianglesContextMultiVertexList self, in float4x4 localToWorld, float3* triangleVertices, nuint numTriangleVertices);

        /// <summary>
        /// The vertex buffer again travels as a pointer and a nuint count. The caller keeps that
        /// memory valid and must pass a count that matches it.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextVertexList_Create")]
        [SkipLocalsInit]
        public static unsafe partial GetTrianglesContextVertexList GetTrianglesContextVertexList_Create(float3 positionCOM, floatQuat rotation, float3 scale, in float4x4 localTransform, float3* triangleVertices, nuint numTriangleVertices, PhysicsMaterial material);

        /// <summary>
        /// Returns a Bool8 and also writes the surface position and sub-shape ID through out
        /// parameters, so callers should check the return before relying on them.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_ProjectOntoSurface")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 HeightFieldShape_ProjectOntoSurface(HeightFieldShape self, float3 localPosition, out float3 surfacePosition, out uint subShapeID);

        /// <summary>
        /// The three out values are written together in one native call. This avoids a separate
        /// crossing into native code for x, y and triangleIndex.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetSubShapeCoordinates")]
        [SkipLocalsInit]
        public static unsafe partial void HeightFieldShape_GetSubShapeCoordinates(HeightFieldShape self, uint subShapeID, out uint x, out uint y, out uint triangleIndex);

        /// <summary>
        /// Fills all three outputs in a single call. The results land directly in the caller's
        /// float variables.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_DetermineMinAndMaxSample")]
        [SkipLocalsInit]
        public static unsafe partial void HeightFieldShapeSettings_DetermineMinAndMaxSample(HeightFieldShapeSettings self, out float minValue, out float maxValue, out float quantizationScale);

        /// <summary>
        /// The samples are returned as a NativeSpanView written to outResult rather than copied
        /// into a managed array.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetHeightSamples")]
        [SkipLocalsInit]
        public static unsafe partial void HeightFieldShapeSettings_GetHeightSamples(HeightFieldShapeSettings self, out NativeSpanView outResult);

        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetMaterialIndices")]
        [SkipLocalsInit]
        public static unsafe partial void HeightFieldShapeSettings_GetMaterialIndices(HeightFieldShapeSettings self, out NativeSpanView outResult);

        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_CalculateConstraintProperties")]
        [SkipLocalsInit]
        public static unsafe partial void HingeRotationConstraintPart_CalculateConstraintProperties(HingeRotationConstraintPart self, Body body1, in float4x4 rotation1, float3 worldSpaceHingeAxis1, Body body2, in float4x4 rotation2, float3 worldSpaceHingeAxis2);

        /// <summary>
        /// Builds the struct natively and returns it through outResult, so all five indices and
        /// values are set by the native side, not by managed code.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IndexedTriangle_Create")]
        [SkipLocalsInit]
        public static unsafe partial void IndexedTriangle_Create(uint i1, uint i2, uint i3, uint materialIndex, uint userData, out IndexedTriangle outResult);

        /// <summary>
        /// self is passed by ref so the native side works on the caller's struct in place. The
        /// reordered triangle is written to a separate outResult.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IndexedTriangle_GetLowestIndexFirst")]
        [SkipLocalsInit]
        public static unsafe partial void IndexedTriangle_GetLowestIndexFirst(ref IndexedTriangle self, out IndexedTriangle outResult);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangle_GetHash")]
        [SkipLocalsInit]
        public static unsafe partial ulong IndexedTriangle_GetHash(ref IndexedTriangle self);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_Create")]
        [SkipLocalsInit]
        public static unsafe partial void IndexedTriangleNoMaterial_Create(out IndexedTriangleNoMaterial outResult);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_Create_2")]
        [SkipLocalsInit]
        public static unsafe partial void IndexedTriangleNoMaterial_Create_2(uint i1, uint i2, uint i3, out IndexedTriangleNoMaterial outResult);

        /// <summary>
        /// self goes by ref and rhs by in, so both triangles are compared where they sit without
        /// copying. rhs is read-only for the call.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_IsEquivalent")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 IndexedTriangleNoMaterial_IsEquivalent(ref IndexedTriangleNoMaterial self, in IndexedTriangleNoMaterial rhs);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_IsOpposite")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 IndexedTriangleNoMaterial_IsOpposite(ref IndexedTriangleNoMaterial self, in IndexedTriangleNoMaterial rhs);

        /// <summary>
        /// The vertex array is passed as a pointer with verticesCount. The triangle's indices refer
        /// into that array, so the array must hold every vertex they name.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_IsDegenerate")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 IndexedTriangleNoMaterial_IsDegenerate(ref IndexedTriangleNoMaterial self, float3* vertices, nuint verticesCount);

        /// <summary>
        /// Returns nothing; any change happens to the caller's struct through the ref self
        /// argument.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_Rotate")]
        [SkipLocalsInit]
        public static unsafe partial void IndexedTriangleNoMaterial_Rotate(ref IndexedTriangleNoMaterial self);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_GetCentroid")]
        [SkipLocalsInit]
        public static unsafe partial float3 IndexedTriangleNoMaterial_GetCentroid(ref IndexedTriangleNoMaterial self, float3* vertices, nuint verticesCount);

        [LibraryImport("jolt", EntryPoint = "IndexedTriangleNoMaterial_GetHash")]
        [SkipLocalsInit]
        public static unsafe partial ulong IndexedTriangleNoMaterial_GetHash(ref IndexedTriangleNoMaterial self);

        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_AddHit")]
        [SkipLocalsInit]
        public static unsafe partial void InternalEdgeRemovingCollector_AddHit(InternalEdgeRemovingCollector self, in CollideShapeResult result);

        /// <summary>
        /// Results go into a caller-supplied CollideShapeResult buffer of capacity entries. That
        /// buffer must stay fixed in memory and really hold capacity elements for the whole call.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_CollideShapeVsShape")]
        [SkipLocalsInit]
        public static unsafe partial uint InternalEdgeRemovingCollector_CollideShapeVsShape(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, CollideShapeResult* buffer, uint capacity, ShapeFilter shapeFilter);

        /// <summary>
        /// This variant takes no buffer and writes one CollideShapeResult through an out parameter,
        /// with the same shapes, transforms and filter as CollideShapeVsShape.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_CollideShapeVsShapeClosest")]
        [SkipLocalsInit]
        public static unsafe partial uint InternalEdgeRemovingCollector_CollideShapeVsShapeClosest(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter);

        /// <summary>
        /// outInRange is written by the native side alongside the setter, so callers can inspect it
        /// after setting numPositionSteps for islandIndex.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_SetNumPositionSteps")]
        [SkipLocalsInit]
        public static unsafe partial void IslandBuilder_SetNumPositionSteps(IslandBuilder self, uint islandIndex, uint numPositionSteps, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "IslandBuilder_GetNumPositionSteps")]
        [SkipLocalsInit]
        public static unsafe partial uint IslandBuilder_GetNumPositionSteps(IslandBuilder self, uint islandIndex, out uint outInRange);

        /// <summary>
        /// The second box set arrives as six float4 component vectors, one per min or max axis.
        /// Each lane describes one box, and the result is a uint4 with one lane per box.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_AABox4VsBox")]
        [SkipLocalsInit]
        public static unsafe partial uint4 AABox4VsBox(in AABox box1, float4 box2MinX, float4 box2MinY, float4 box2MinZ, float4 box2MaxX, float4 box2MaxY, float4 box2MaxZ);

        [LibraryImport("jolt", EntryPoint = "Jolt_AABox4VsBox_2")]
        [SkipLocalsInit]
        public static unsafe partial uint4 AABox4VsBox_2(in float4x4 orientation, float3 halfExtents, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ, float epsilon);

        /// <summary>
        /// Both outputs come back as raw nint values rather than typed spans, so the managed caller
        /// is responsible for reading whatever they point to.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_Indexify")]
        [SkipLocalsInit]
        public static unsafe partial void Indexify(Triangle* inTriangles, nuint inTrianglesCount, out nint outVertices, out nint outTriangles, float inVertexWeldDistance);

        [LibraryImport("jolt", EntryPoint = "Jolt_Deindexify")]
        [SkipLocalsInit]
        public static unsafe partial void Deindexify(float3* inVertices, nuint inVerticesCount, IndexedTriangle* inTriangles, nuint inTrianglesCount, out nint outTriangles);

        [LibraryImport("jolt", EntryPoint = "Jolt_RayAABox_2")]
        [SkipLocalsInit]
        public static unsafe partial void RayAABox_2(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax, out float min, out float max);

        [LibraryImport("jolt", EntryPoint = "Jolt_RaySphere_2")]
        [SkipLocalsInit]
        public static unsafe partial int RaySphere_2(float3 rayOrigin, float3 rayDirection, float3 sphereCenter, float sphereRadius, out float minFraction, out float maxFraction);

        /// <summary>
        /// result is passed by ref, so the native function reads the caller's
        /// CollisionEstimationResult and can also write its estimate back into it.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_EstimateCollisionResponse")]
        [SkipLocalsInit]
        public static unsafe partial void EstimateCollisionResponse(Body body1, Body body2, in ContactManifold manifold, ref CollisionEstimationResult result, float combinedFriction, float combinedRestitution, float minVelocityForRestitution, uint numIterations);

        /// <summary>
        /// Both contact arrays are passed by ref and may be changed in place. outBufferCheck is
        /// written by the native side after the call.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_PruneContactPoints")]
        [SkipLocalsInit]
        public static unsafe partial void PruneContactPoints(float3 penetrationAxis, ref StaticArrayVec3_64 contactPointsOn1, ref StaticArrayVec3_64 contactPointsOn2, float3 centerOfMass, out uint outBufferCheck);

        /// <summary>
        /// The face arrays each travel as a pointer and a count, and the two contact arrays are
        /// filled through out parameters.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Jolt_ManifoldBetweenTwoFaces")]
        [SkipLocalsInit]
        public static unsafe partial void ManifoldBetweenTwoFaces(float3 contactPoint1, float3 contactPoint2, float3 penetrationAxis, float maxContactDistance, float3* shape1Face, nuint shape1FaceCount, float3* shape2Face, nuint shape2FaceCount, out StaticArrayVec3_64 contactPoints1, out StaticArrayVec3_64 contactPoints2, float3 centerOfMass);

        /// <summary>
        /// begin and end are ref, so the native side sees their incoming values and may overwrite
        /// both.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "LFHMAllocator_Allocate")]
        [SkipLocalsInit]
        public static unsafe partial void LFHMAllocator_Allocate(LFHMAllocator self, uint blockSize, ref uint begin, ref uint end);

        [LibraryImport("jolt", EntryPoint = "LFHMAllocatorContext_Allocate")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 LFHMAllocatorContext_Allocate(LFHMAllocatorContext self, uint size, uint alignment, out uint writeOffset);

        /// <summary>
        /// Writes rotation and diagonal through out parameters and returns a Bool8 that callers
        /// should check before using them.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MassProperties_DecomposePrincipalMomentsOfInertia")]
        [SkipLocalsInit]
        public static unsafe partial Bool8 MassProperties_DecomposePrincipalMomentsOfInertia(MassProperties self, out float4x4 rotation, out float3 diagonal);

        [LibraryImport("jolt", EntryPoint = "MassProperties_Rotate")]
        [SkipLocalsInit]
        public static unsafe partial void MassProperties_Rotate(MassProperties self, in float4x4 rotation);

        /// <summary>
        /// SuppressGCTransition skips the switch out of managed GC mode for this call. The native
        /// function must therefore return quickly, never block, and never call back into managed
        /// code.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MassProperties_SetInertia")]
        [SuppressGCTransition]
        [SkipLocalsInit]
        public static unsafe partial void MassProperties_SetInertia(MassProperties self, in float4x4 value);
    }
}
