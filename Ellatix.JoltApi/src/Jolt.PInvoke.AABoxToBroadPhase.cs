/*
 * Declares managed entry points into the native "jolt" library for axis-aligned box math, body and
 * body-manager queries, and broad-phase ray and box casts. Each method is a static partial stub
 * that the LibraryImport source generator completes with marshalling code, which calls the export
 * named in its EntryPoint. A struct acted on is passed by ref so the native side can read or
 * update it in place, and read-only inputs are passed by in. Results come back as return values,
 * as out parameters, or in buffers the caller owns. The stubs keep no state; all state lives in
 * the structs and objects the caller passes.
 */
using JoltApi = Ellatix.JoltApi;
using Numerics = System.Numerics;
using Runtime = System.Runtime;
using Sys = System;

namespace Ellatix.JoltApi {
    public static partial class Jolt {
        public static partial class PInvoke {
            /// <summary>
            /// The result is written into the out NativeSpanView instead of being returned.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABBTreeBuilder_GetTriangles")]
            public static unsafe partial void AABBTreeBuilder_GetTriangles(Ellatix.JoltApi.AABBTreeBuilder self, out Ellatix.JoltApi.NativeSpanView outResult);

            /// <summary>
            /// The native side gets only a raw pointer and the count, so the vertex array must stay
            /// at a fixed address for the whole call, pinned if it is managed. The triangle picks
            /// its corners from that array by index, so for a three-vertex array verticesCount is
            /// 3.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_FromTriangle")]
            public static unsafe partial Ellatix.JoltApi.AABox AABox_FromTriangle(global::Ellatix.Numerics.float3* vertices, nuint verticesCount, in Ellatix.JoltApi.IndexedTriangle triangle);

            /// <summary>
            /// The box is passed by ref, so it is reset in place and the method returns nothing.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_SetEmpty")]
            public static unsafe partial void AABox_SetEmpty(ref Ellatix.JoltApi.AABox self);

            /// <summary>
            /// Even pure queries take the box by ref, so the caller must pass an assignable
            /// variable, not a readonly field or a property value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_IsValid")]
            public static unsafe partial global::Ellatix.Bool8 AABox_IsValid(ref Ellatix.JoltApi.AABox self);

            /// <summary>
            /// Grows the box in place to take in one indexed triangle. The vertex pointer and count
            /// follow the same contract as in AABox_FromTriangle.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Encapsulate")]
            public static unsafe partial void AABox_Encapsulate(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3* vertices, nuint verticesCount, in Ellatix.JoltApi.IndexedTriangle triangle);

            /// <summary>
            /// The numbered suffixes mirror distinct native export names. This overload grows the
            /// box to include a single point passed by value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Encapsulate_2")]
            public static unsafe partial void AABox_Encapsulate_2(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 pos);

            /// <summary>
            /// Grows the box to include another box, which is passed read-only by in.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Encapsulate_3")]
            public static unsafe partial void AABox_Encapsulate_3(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.AABox rhs);

            /// <summary>
            /// Grows the box to include a Triangle whose vertices are held in the struct itself, so
            /// no vertex pointer or count is needed.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Encapsulate_4")]
            public static unsafe partial void AABox_Encapsulate_4(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.Triangle rhs);

            /// <summary>
            /// The intersection comes back by value as a new box.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Intersect")]
            public static unsafe partial Ellatix.JoltApi.AABox AABox_Intersect(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.AABox other);

            /// <summary>
            /// The minimum length is a plain float passed by value, and the box is adjusted through
            /// its ref.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_EnsureMinimalEdgeLength")]
            public static unsafe partial void AABox_EnsureMinimalEdgeLength(ref Ellatix.JoltApi.AABox self, float minEdgeLength);

            /// <summary>
            /// The expansion vector is passed by value, and the box is changed in place.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_ExpandBy")]
            public static unsafe partial void AABox_ExpandBy(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 vector);

            /// <summary>
            /// The center, extent, size, area and volume getters each return a fresh value computed
            /// natively from the box passed by ref.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetCenter")]
            public static unsafe partial global::Ellatix.Numerics.float3 AABox_GetCenter(ref Ellatix.JoltApi.AABox self);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetExtent")]
            public static unsafe partial global::Ellatix.Numerics.float3 AABox_GetExtent(ref Ellatix.JoltApi.AABox self);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetSize")]
            public static unsafe partial global::Ellatix.Numerics.float3 AABox_GetSize(ref Ellatix.JoltApi.AABox self);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetSurfaceArea")]
            public static unsafe partial float AABox_GetSurfaceArea(ref Ellatix.JoltApi.AABox self);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetVolume")]
            public static unsafe partial float AABox_GetVolume(ref Ellatix.JoltApi.AABox self);

            /// <summary>
            /// Tests whether another box, passed read-only, lies inside this box.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Contains")]
            public static unsafe partial global::Ellatix.Bool8 AABox_Contains(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.AABox other);

            /// <summary>
            /// Point version of the containment test with single-precision coordinates.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Contains_2")]
            public static unsafe partial global::Ellatix.Bool8 AABox_Contains_2(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 other);

            /// <summary>
            /// Same test with a double3 point, for positions held in double precision.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Contains_3")]
            public static unsafe partial global::Ellatix.Bool8 AABox_Contains_3(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.double3 other);

            /// <summary>
            /// The overlap test has two versions: this one against another box, and the next one
            /// against a Plane.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Overlaps")]
            public static unsafe partial global::Ellatix.Bool8 AABox_Overlaps(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.AABox other);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Overlaps_2")]
            public static unsafe partial global::Ellatix.Bool8 AABox_Overlaps_2(ref Ellatix.JoltApi.AABox self, in Ellatix.JoltApi.Plane plane);

            /// <summary>
            /// Moves the box in place by a single-precision offset.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Translate")]
            public static unsafe partial void AABox_Translate(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 translation);

            /// <summary>
            /// Double-precision counterpart of the translation above.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Translate_2")]
            public static unsafe partial void AABox_Translate_2(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.double3 translation);

            /// <summary>
            /// The matrix is passed by in, so the native side reads the caller's matrix through a
            /// reference and the transformed box comes back by value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Transformed")]
            public static unsafe partial Ellatix.JoltApi.AABox AABox_Transformed(ref Ellatix.JoltApi.AABox self, in global::Ellatix.Numerics.float4x4 matrix);

            /// <summary>
            /// Same as above, but for a double4x4 matrix.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Transformed_2")]
            public static unsafe partial Ellatix.JoltApi.AABox AABox_Transformed_2(ref Ellatix.JoltApi.AABox self, in global::Ellatix.Numerics.double4x4 matrix);

            /// <summary>
            /// The scale vector is passed by value, and the scaled box is returned as a new value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_Scaled")]
            public static unsafe partial Ellatix.JoltApi.AABox AABox_Scaled(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 scale);

            /// <summary>
            /// Takes a direction vector and returns a single float3 point computed natively from
            /// the box.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetSupport")]
            public static unsafe partial global::Ellatix.Numerics.float3 AABox_GetSupport(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 direction);

            /// <summary>
            /// Returns a point computed from the box and the given point, which is passed by value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetClosestPoint")]
            public static unsafe partial global::Ellatix.Numerics.float3 AABox_GetClosestPoint(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 point);

            /// <summary>
            /// Returns a float derived from the box and the given point.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "AABox_GetSqDistanceTo")]
            public static unsafe partial float AABox_GetSqDistanceTo(ref Ellatix.JoltApi.AABox self, global::Ellatix.Numerics.float3 point);

            /// <summary>
            /// The surface is given as a position and a normal. The three out parameters are filled
            /// by the native call and can be read only after it returns.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "Body_GetSubmergedVolume")]
            public static unsafe partial void Body_GetSubmergedVolume(Ellatix.JoltApi.Body self, global::Ellatix.Numerics.float3 surfacePosition, global::Ellatix.Numerics.float3 surfaceNormal, out float totalVolume, out float submergedVolume, out global::Ellatix.Numerics.float3 relativeCenterOfBuoyancy);

            /// <summary>
            /// The box is passed by in, and both filters are handed straight to the native side to
            /// limit which bodies are affected.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyInterface_ActivateBodiesInAABox")]
            public static unsafe partial void BodyInterface_ActivateBodiesInAABox(Ellatix.JoltApi.BodyInterface self, in Ellatix.JoltApi.AABox box, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Returns position and rotation together through two out parameters, for the body
            /// chosen by its uint ID.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyInterface_GetPositionAndRotation")]
            public static unsafe partial void BodyInterface_GetPositionAndRotation(Ellatix.JoltApi.BodyInterface self, uint bodyID, out global::Ellatix.Numerics.float3 position, out global::Ellatix.Numerics.floatQuat rotation);

            /// <summary>
            /// Like the call above, two out parameters return linear and angular velocity from one
            /// native call.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyInterface_GetLinearAndAngularVelocity")]
            public static unsafe partial void BodyInterface_GetLinearAndAngularVelocity(Ellatix.JoltApi.BodyInterface self, uint bodyID, out global::Ellatix.Numerics.float3 linearVelocity, out global::Ellatix.Numerics.float3 angularVelocity);

            /// <summary>
            /// Body statistics are written into the out struct rather than returned.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyManager_GetBodyStats")]
            public static unsafe partial void BodyManager_GetBodyStats(Ellatix.JoltApi.BodyManager self, out Ellatix.JoltApi.BodyManager.BodyStats outResult);

            /// <summary>
            /// Only bodies of the given BodyType are considered, and the result arrives as a
            /// pointer-sized nint through the out parameter.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyManager_GetActiveBodies")]
            public static unsafe partial void BodyManager_GetActiveBodies(Ellatix.JoltApi.BodyManager self, Ellatix.JoltApi.BodyType type, out nint bodyIDs);

            /// <summary>
            /// Same out NativeSpanView pattern as AABBTreeBuilder_GetTriangles.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyManager_GetBodies")]
            public static unsafe partial void BodyManager_GetBodies(Ellatix.JoltApi.BodyManager self, out Ellatix.JoltApi.NativeSpanView outResult);

            /// <summary>
            /// Like BodyManager_GetActiveBodies, the result is a single pointer-sized out value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyManager_GetBodyIDs")]
            public static unsafe partial void BodyManager_GetBodyIDs(Ellatix.JoltApi.BodyManager self, out nint bodies);

            /// <summary>
            /// Both settings structs are passed read-only by in. The renderer and draw filter
            /// objects are passed by value.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BodyManager_Draw")]
            public static unsafe partial void BodyManager_Draw(Ellatix.JoltApi.BodyManager self, in Ellatix.JoltApi.BodyManager.DrawSettings settings, in Ellatix.JoltApi.PhysicsSettings physicsSettings, Ellatix.JoltApi.DebugRenderer renderer, Ellatix.JoltApi.BodyDrawFilter bodyFilter);

            /// <summary>
            /// The buffer is a raw pointer and capacity is the only length the native side
            /// receives, so the buffer must hold at least capacity elements and stay fixed in
            /// memory during the call. The uint return is the call's only other result.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhase_CastAABoxNoLock")]
            public static unsafe partial uint BroadPhase_CastAABoxNoLock(Ellatix.JoltApi.BroadPhase self, in Ellatix.JoltApi.AABoxCast box, Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// The Closest variant takes no buffer and fills a single result through out.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhase_CastAABoxNoLockClosest")]
            public static unsafe partial uint BroadPhase_CastAABoxNoLockClosest(Ellatix.JoltApi.BroadPhase self, in Ellatix.JoltApi.AABoxCast box, out Ellatix.JoltApi.BroadPhaseCastResult result, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Same buffer-and-capacity contract as BroadPhase_CastAABoxNoLock, but the query shape
            /// is a RayCast.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CastRay")]
            public static unsafe partial uint BroadPhaseBruteForce_CastRay(Ellatix.JoltApi.BroadPhaseBruteForce self, in Ellatix.JoltApi.RayCast ray, Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CastRayClosest")]
            public static unsafe partial uint BroadPhaseBruteForce_CastRayClosest(Ellatix.JoltApi.BroadPhaseBruteForce self, in Ellatix.JoltApi.RayCast ray, out Ellatix.JoltApi.BroadPhaseCastResult result, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// This box query writes plain uint values into the buffer instead of
            /// BroadPhaseCastResult entries, under the same capacity rule.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CollideAABox")]
            public static unsafe partial uint BroadPhaseBruteForce_CollideAABox(Ellatix.JoltApi.BroadPhaseBruteForce self, in Ellatix.JoltApi.AABox box, uint* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Box cast on the brute-force broad phase, with the same buffer contract as the ray
            /// cast above.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CastAABox")]
            public static unsafe partial uint BroadPhaseBruteForce_CastAABox(Ellatix.JoltApi.BroadPhaseBruteForce self, in Ellatix.JoltApi.AABoxCast box, Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Single-result variant of the box cast, returned through out.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CastAABoxClosest")]
            public static unsafe partial uint BroadPhaseBruteForce_CastAABoxClosest(Ellatix.JoltApi.BroadPhaseBruteForce self, in Ellatix.JoltApi.AABoxCast box, out Ellatix.JoltApi.BroadPhaseCastResult result, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// The cast result is passed by ref, so the caller needs an assignable variable holding
            /// it.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseCastResult_GetEarlyOutFraction")]
            public static unsafe partial float BroadPhaseCastResult_GetEarlyOutFraction(ref Ellatix.JoltApi.BroadPhaseCastResult self);

            /// <summary>
            /// Resets the cast result in place through its ref.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseCastResult_Reset")]
            public static unsafe partial void BroadPhaseCastResult_Reset(ref Ellatix.JoltApi.BroadPhaseCastResult self);

            /// <summary>
            /// The quad-tree versions use the same parameter shapes as the brute-force ones, so a
            /// caller can move between them with few changes.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CastRay")]
            public static unsafe partial uint BroadPhaseQuadTree_CastRay(Ellatix.JoltApi.BroadPhaseQuadTree self, in Ellatix.JoltApi.RayCast ray, Ellatix.JoltApi.BroadPhaseCastResult* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Single-result ray cast on the quad tree, filled through out.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CastRayClosest")]
            public static unsafe partial uint BroadPhaseQuadTree_CastRayClosest(Ellatix.JoltApi.BroadPhaseQuadTree self, in Ellatix.JoltApi.RayCast ray, out Ellatix.JoltApi.BroadPhaseCastResult result, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

            /// <summary>
            /// Same uint buffer and capacity contract as BroadPhaseBruteForce_CollideAABox.
            /// </summary>
            [Runtime.InteropServices.LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CollideAABox")]
            public static unsafe partial uint BroadPhaseQuadTree_CollideAABox(Ellatix.JoltApi.BroadPhaseQuadTree self, in Ellatix.JoltApi.AABox box, uint* buffer, uint capacity, Ellatix.JoltApi.BroadPhaseLayerFilter broadPhaseLayerFilter, Ellatix.JoltApi.ObjectLayerFilter objectLayerFilter);

        }
    }
}
