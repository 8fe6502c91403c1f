/*
 * Declares bindings into the native jolt library for planes, plane shapes, constraint parts,
 * ragdolls, RTTI and shapes, with each static partial method bodied by the LibraryImport source
 * generator. Handle-typed arguments such as Shape, Ragdoll and Body are passed by value, while
 * small structs such as Plane and float4x4 travel by reference through in, ref or out.
 * Variable-length data crosses either as a caller-supplied pointer plus element count or as a
 * NativeSpanView or NativeStridedView written through out. The class holds no state, so calls need
 * no ordering beyond the start-then-next triangle pair near the end.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public static partial class Jolt
{
    public static partial class PInvoke
    {
        /// <summary>
        /// Unlike the in planes elsewhere in this file, self is passed by ref, so the native side
        /// works on the caller's Plane storage and is not barred from writing to it.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial float3 Plane_ProjectPointOnPlane(ref Plane self, float3 point);

        /// <summary>
        /// Three planes are needed because each removes one degree of freedom, leaving a single
        /// point; the Bool8 result is the only success signal this signature offers.
        /// </summary>
        [LibraryImport("jolt")]
        public static partial Bool8 Plane_IntersectPlanes(in Plane p1, in Plane p2, in Plane p3, out float3 point);

        /// <summary>
        /// Takes the same arguments as PlaneShapeSettings_Create_2 below, so a change to either
        /// signature should be mirrored in the other.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial PlaneShape PlaneShape_Create_2(in Plane plane, PhysicsMaterial material, float halfExtent);

        [LibraryImport("jolt")]
        public static unsafe partial PlaneShapeSettings PlaneShapeSettings_Create_2(in Plane plane, PhysicsMaterial material, float halfExtent);

        [LibraryImport("jolt")]
        public static unsafe partial void PointConstraintPart_CalculateConstraintProperties(PointConstraintPart self, Body body1, in float4x4 rotation1, float3 r1, Body body2, in float4x4 rotation2, float3 r2);

        [LibraryImport("jolt")]
        public static unsafe partial void PolyhedronSubmergedVolumeCalculator_GetResult(PolyhedronSubmergedVolumeCalculator self, out float submergedVolume, out float3 centerOfBuoyancy);

        /// <summary>
        /// jointMatrices is a raw pointer, so the buffer must stay fixed in memory for the whole
        /// call and jointMatricesCount is counted in float4x4 elements, not bytes.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_SetPose_2(Ragdoll self, float3 rootOffset, float4x4* jointMatrices, uint jointMatricesCount, Bool8 lockBodies, out uint outBufferCheck);

        /// <summary>
        /// Mirrors SetPose_2 with the same pointer-plus-count buffer, but rootOffset comes back
        /// through out instead of going in.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_GetPose_2(Ragdoll self, out float3 rootOffset, float4x4* jointMatrices, uint jointMatricesCount, Bool8 lockBodies, out uint outBufferCheck);

        /// <summary>
        /// Adds deltaTime to the SetPose_2 argument list; the matrix buffer rules are the same.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_DriveToPoseUsingKinematics_2(Ragdoll self, float3 rootOffset, float4x4* jointMatrices, uint jointMatricesCount, float deltaTime, Bool8 lockBodies, out uint outBufferCheck);

        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_DriveToPoseUsingMotors(Ragdoll self, SkeletonPose pose, out uint outBufferCheck);

        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_DriveToPoseUsingMotors_2(Ragdoll self, SkeletonPose prevPose, SkeletonPose pose, float deltaTime, out uint outBufferCheck);

        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_GetRootTransform(Ragdoll self, out float3 position, out floatQuat rotation, Bool8 lockBodies);

        /// <summary>
        /// The body index is a signed int while the ID is returned as uint, and outInRange comes
        /// back alongside it, so the ID should be read together with that flag.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial uint Ragdoll_GetBodyID(Ragdoll self, int bodyIndex, out uint outInRange);

        /// <summary>
        /// The IDs arrive as a NativeSpanView written through out rather than as a managed array
        /// copy.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Ragdoll_GetBodyIDs(Ragdoll self, out NativeSpanView outResult);

        [LibraryImport("jolt")]
        public static unsafe partial TwoBodyConstraint Ragdoll_GetConstraint(Ragdoll self, int constraintIndex, out uint outInRange);

        [LibraryImport("jolt")]
        public static unsafe partial void RagdollSettings_DisableParentChildCollisions(RagdollSettings self, float4x4* jointMatrices, uint jointMatricesCount, float minSeparationDistance, out uint outBufferCheck);

        [LibraryImport("jolt")]
        public static unsafe partial Ragdoll RagdollSettings_CreateRagdoll(RagdollSettings self, uint collisionGroup, ulong userData, PhysicsSystem system, out uint outBufferCheck);

        [LibraryImport("jolt")]
        public static unsafe partial void RagdollSettings_GetBodyIndexToConstraintIndex(RagdollSettings self, out NativeSpanView outResult);

        [LibraryImport("jolt")]
        public static unsafe partial int RagdollSettings_GetConstraintIndexForBodyIndex(RagdollSettings self, int bodyIndex, out uint outInRange);

        [LibraryImport("jolt")]
        public static unsafe partial void RagdollSettings_GetConstraintIndexToBodyIdxPair(RagdollSettings self, out NativeSpanView outResult);

        [LibraryImport("jolt")]
        public static unsafe partial int2 RagdollSettings_GetBodyIndicesForConstraintIndex(RagdollSettings self, int constraintIndex, out uint outInRange);

        /// <summary>
        /// Parts come back as a NativeStridedView, unlike the span views used for the index tables
        /// above, so elements are reached by stride rather than by packed offset.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void RagdollSettings_GetParts(RagdollSettings self, out NativeStridedView outResult);

        [LibraryImport("jolt")]
        public static unsafe partial void RotationEulerConstraintPart_CalculateConstraintProperties(RotationEulerConstraintPart self, Body body1, in float4x4 rotation1, Body body2, in float4x4 rotation2);

        [LibraryImport("jolt")]
        public static unsafe partial void RotationQuatConstraintPart_CalculateConstraintProperties(RotationQuatConstraintPart self, Body body1, in float4x4 rotation1, Body body2, in float4x4 rotation2, floatQuat invInitialOrientation);

        [LibraryImport("jolt")]
        public static unsafe partial RTTI RTTI_GetBaseClass(RTTI self, int idx, out uint outInRange);

        /// <summary>
        /// Native exports cannot share a name, so the double4x4 overload below carries the _2
        /// suffix; both return the bounds by value.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial AABox Shape_GetWorldSpaceBounds(Shape self, in float4x4 centerOfMassTransform, float3 scale);

        [LibraryImport("jolt")]
        public static unsafe partial AABox Shape_GetWorldSpaceBounds_2(Shape self, in double4x4 centerOfMassTransform, float3 scale);

        /// <summary>
        /// remainder receives the part of subShapeID left after the leaf is reached, letting the
        /// caller continue resolving against the returned shape.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial Shape Shape_GetLeafShape(Shape self, uint subShapeID, out uint remainder);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_GetSupportingFace(Shape self, uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices);

        [LibraryImport("jolt")]
        public static unsafe partial TransformedShape Shape_GetSubShapeTransformedShape(Shape self, uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_GetSubmergedVolume(Shape self, in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_Draw(Shape self, DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, Bool8 useMaterialColors, Bool8 drawWireframe);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_DrawGetSupportFunction(Shape self, DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, Bool8 drawSupportDirection);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_DrawGetSupportingFace(Shape self, DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale);

        /// <summary>
        /// Returns Bool8 and updates hit in place by ref, so hit must be initialised before the
        /// call.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial Bool8 Shape_CastRay(Shape self, in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit);

        /// <summary>
        /// Results go into a caller buffer of capacity elements, following the same
        /// pointer-plus-count rule as the ragdoll matrices, and a uint is returned.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial uint Shape_CastRay_2(Shape self, in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, RayCastResult* buffer, uint capacity, ShapeFilter shapeFilter);

        /// <summary>
        /// Writes exactly one RayCastResult through out, where CastRay_2 needs a buffer.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial uint Shape_CastRayClosest(Shape self, in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_CollideSoftBodyVertices(Shape self, in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex);

        /// <summary>
        /// Returns a bare nint instead of a typed handle, so the caller must wrap it itself.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial nint Shape_CollectTransformedShapes(Shape self, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter);

        [LibraryImport("jolt")]
        public static unsafe partial nint Shape_TransformShape(Shape self, in float4x4 centerOfMassTransform);

        /// <summary>
        /// The context is passed by ref to both this call and GetTrianglesNext, so it must be the
        /// same variable across the sequence to carry iteration state between them.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Shape_GetTrianglesStart(Shape self, ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale);

        /// <summary>
        /// triangleVertices and materials are caller buffers sized for maxTrianglesRequested
        /// triangles; the int result is what the caller receives back from each step.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial int Shape_GetTrianglesNext(Shape self, ref Shape.GetTrianglesContext context, int maxTrianglesRequested, float3* triangleVertices, PhysicsMaterial* materials);

        /// <summary>
        /// The state comes back as a raw nint through out, with no count, so its layout has to be
        /// known from the native side.
        /// </summary>
        [LibraryImport("jolt")]
        public static unsafe partial void Shape_SaveMaterialState(Shape self, out nint materials);

        [LibraryImport("jolt")]
        public static unsafe partial void Shape_SaveSubShapeState(Shape self, out nint subShapes);
    }
}
