/*
 * Declares bindings from managed code to functions exported by the native library "jolt". Every
 * method here is a static partial whose body comes from LibraryImport and which calls the export
 * whose name matches its own. They cover shape-cast and collide dispatch, compound-shape and
 * convex-hull queries, constraint enumeration, contact-listener callbacks and debug-renderer
 * drawing. Large structs and matrices are passed with `in`, so the native side gets a read-only
 * reference instead of a copy. The methods share no state, so calls need no particular order
 * beyond what the native library itself requires.
 */
using System.Buffers;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Text;

namespace Ellatix.JoltApi
{
    public static unsafe partial class Jolt
    {
        public static partial class PInvoke
        {
            /// <summary>
            /// Casts a shape against another shape in local space and writes hits into a
            /// caller-owned buffer. The pointer and capacity travel together, so buffer must point
            /// to at least capacity writable ShapeCastResult slots.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_CastShapeVsShapeLocalSpace")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_CastShapeVsShapeLocalSpace(in ShapeCast shapeCastLocal, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, ShapeCastResult* buffer, uint capacity);
            /// <summary>
            /// Same inputs as the buffered local-space cast, but the native side fills one result
            /// through `out` instead of writing to a buffer.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_CastShapeVsShapeLocalSpaceClosest")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_CastShapeVsShapeLocalSpaceClosest(in ShapeCast shapeCastLocal, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result);
            /// <summary>
            /// World-space version of the buffered cast: shapeCastWorld replaces shapeCastLocal,
            /// and the rest of the signature is the same.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_CastShapeVsShapeWorldSpace")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_CastShapeVsShapeWorldSpace(in ShapeCast shapeCastWorld, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, ShapeCastResult* buffer, uint capacity);
            /// <summary>
            /// World-space single-result cast, written through `out`; the signature otherwise
            /// matches the buffered world-space cast.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_CastShapeVsShapeWorldSpaceClosest")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_CastShapeVsShapeWorldSpaceClosest(in ShapeCast shapeCastWorld, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result);
            /// <summary>
            /// Collides shape1 with shape2, passing one scale, center-of-mass transform and
            /// sub-shape ID creator for each side. Unlike the cast bindings, shapeFilter comes
            /// last, after the buffer and capacity.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_ReversedCollideShape")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_ReversedCollideShape(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, CollideShapeResult* buffer, uint capacity, ShapeFilter shapeFilter);
            /// <summary>
            /// Single-result form of the reversed collide. The result goes through `out` in the
            /// slot the buffered form uses for buffer and capacity, and shapeFilter stays last.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_ReversedCollideShapeClosest")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_ReversedCollideShapeClosest(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter);
            /// <summary>
            /// Buffered reversed cast; the parameter order is identical to the local and
            /// world-space casts.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_ReversedCastShape")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_ReversedCastShape(in ShapeCast shapeCast, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, ShapeCastResult* buffer, uint capacity);
            /// <summary>
            /// Single-result reversed cast, filled through `out`.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CollisionDispatch_ReversedCastShapeClosest")]
            [SkipLocalsInit]
            public static partial uint CollisionDispatch_ReversedCastShapeClosest(in ShapeCast shapeCast, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result);
            /// <summary>
            /// Writes matching sub-shape indices into subShapeIndices, which must hold at least
            /// maxSubShapeIndices entries. Both the limit and the return type are int here, while
            /// the indices themselves are uint.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetIntersectingSubShapes")]
            [SkipLocalsInit]
            public static partial int CompoundShape_GetIntersectingSubShapes(CompoundShape self, in AABox box, uint* subShapeIndices, int maxSubShapeIndices);
            /// <summary>
            /// Returns the compound's sub-shapes as a NativeSpanView through `out`, so no managed
            /// array is built.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetSubShapes")]
            [SkipLocalsInit]
            public static partial void CompoundShape_GetSubShapes(CompoundShape self, out NativeSpanView outResult);
            /// <summary>
            /// Reads one sub-shape by index. outInRange comes back alongside outResult, and callers
            /// read both.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetSubShape")]
            [SkipLocalsInit]
            public static partial void CompoundShape_GetSubShape(CompoundShape self, uint idx, out uint outInRange, out CompoundShape.SubShape outResult);
            /// <summary>
            /// Returns the user data for idx and also writes outInRange, which callers check
            /// together with the returned value.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetCompoundUserData")]
            [SkipLocalsInit]
            public static partial uint CompoundShape_GetCompoundUserData(CompoundShape self, uint idx, out uint outInRange);
            /// <summary>
            /// Writes userData for idx, and outInRange reports back through `out` even though the
            /// call returns nothing.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_SetCompoundUserData")]
            [SkipLocalsInit]
            public static partial void CompoundShape_SetCompoundUserData(CompoundShape self, uint idx, uint userData, out uint outInRange);
            /// <summary>
            /// Splits a sub-shape ID: the index is returned and the rest of the ID comes back in
            /// remainder.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetSubShapeIndexFromID")]
            [SkipLocalsInit]
            public static partial uint CompoundShape_GetSubShapeIndexFromID(CompoundShape self, uint subShapeID, out uint remainder);
            /// <summary>
            /// Builds a child SubShapeIDCreator from parentSubShapeID and idx. The index is an int
            /// here, unlike the uint indices used elsewhere in this class.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShape_GetSubShapeIDFromIndex")]
            [SkipLocalsInit]
            public static partial SubShapeIDCreator CompoundShape_GetSubShapeIDFromIndex(CompoundShape self, int idx, SubShapeIDCreator parentSubShapeID, out uint outInRange);
            /// <summary>
            /// Settings-side counterpart of CompoundShape_GetSubShapes that returns its result as a
            /// NativeSpanView.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "CompoundShapeSettings_GetSubShapes")]
            [SkipLocalsInit]
            public static partial void CompoundShapeSettings_GetSubShapes(CompoundShapeSettings self, out NativeSpanView outResult);
            /// <summary>
            /// Fills activeConstraints for the index range startConstraintIdx to endConstraintIdx
            /// and reports how many it wrote in numActiveConstraints. The caller must size the
            /// array to hold the whole range.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConstraintManager_GetActiveConstraints")]
            [SkipLocalsInit]
            public static partial void ConstraintManager_GetActiveConstraints(ConstraintManager self, uint startConstraintIdx, uint endConstraintIdx, Constraint* activeConstraints, out uint numActiveConstraints);
            /// <summary>
            /// Asks the listener to validate a contact between two bodies. collisionResult is
            /// passed by read-only reference and a ValidateResult is returned.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ContactListener_OnContactValidate")]
            [SkipLocalsInit]
            public static partial ValidateResult ContactListener_OnContactValidate(ContactListener self, Body body1, Body body2, float3 baseOffset, in CollideShapeResult collisionResult);
            /// <summary>
            /// settings is passed by `ref`, so any change the native listener makes to
            /// ContactSettings is visible to the caller after the call.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ContactListener_OnContactAdded")]
            [SkipLocalsInit]
            public static partial void ContactListener_OnContactAdded(ContactListener self, Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings);
            /// <summary>
            /// Same shape as OnContactAdded: the manifold is read-only and settings can be modified
            /// by the native side.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ContactListener_OnContactPersisted")]
            [SkipLocalsInit]
            public static partial void ContactListener_OnContactPersisted(ContactListener self, Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings);
            /// <summary>
            /// Only the sub-shape pair is passed, by read-only reference; no bodies or manifold are
            /// involved.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ContactListener_OnContactRemoved")]
            [SkipLocalsInit]
            public static partial void ContactListener_OnContactRemoved(ContactListener self, in SubShapeIDPair subShapePair);
            /// <summary>
            /// Takes the manifold by `ref` and also returns a ContactManifold, so the caller
            /// receives both the possibly updated original and the returned value.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ContactManifold_SwapShapes")]
            [SkipLocalsInit]
            public static partial ContactManifold ContactManifold_SwapShapes(ref ContactManifold self);
            /// <summary>
            /// Returns two values through `out`, the center of mass and the volume, instead of
            /// returning a struct.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder_GetCenterOfMassAndVolume")]
            [SkipLocalsInit]
            public static partial void ConvexHullBuilder_GetCenterOfMassAndVolume(ConvexHullBuilder self, out float3 centerOfMass, out float volume);
            /// <summary>
            /// Starts a 2D hull from the three seed indices idx1, idx2 and idx3, bounded by
            /// maxVertices and tolerance. edges comes back as a native-sized integer.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder2D_Initialize")]
            [SkipLocalsInit]
            public static partial ConvexHullBuilder2D.Result ConvexHullBuilder2D_Initialize(ConvexHullBuilder2D self, int idx1, int idx2, int idx3, int maxVertices, float tolerance, out nint edges);
            /// <summary>
            /// Draws through the given DebugRenderer using the center-of-mass transform and scale,
            /// and returns nothing.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullShape_DrawShrunkShape")]
            [SkipLocalsInit]
            public static partial void ConvexHullShape_DrawShrunkShape(ConvexHullShape self, DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale);
            /// <summary>
            /// Returns the hull planes as a NativeSpanView through `out`.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetPlanes")]
            [SkipLocalsInit]
            public static partial void ConvexHullShape_GetPlanes(ConvexHullShape self, out NativeSpanView outResult);
            /// <summary>
            /// Returns the vertex at index, with outInRange written alongside it.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetPoint")]
            [SkipLocalsInit]
            public static partial float3 ConvexHullShape_GetPoint(ConvexHullShape self, uint index, out uint outInRange);
            /// <summary>
            /// Returns the vertex count for faceIndex, with outInRange written alongside it; this
            /// count can be used to size the buffer for GetFaceVertices.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetNumVerticesInFace")]
            [SkipLocalsInit]
            public static partial uint ConvexHullShape_GetNumVerticesInFace(ConvexHullShape self, uint faceIndex, out uint outInRange);
            /// <summary>
            /// Writes up to maxVertices indices into vertices, so the buffer must hold at least
            /// that many uint values.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetFaceVertices")]
            [SkipLocalsInit]
            public static partial uint ConvexHullShape_GetFaceVertices(ConvexHullShape self, uint faceIndex, uint maxVertices, uint* vertices, out uint outInRange);
            /// <summary>
            /// Draws an axis-aligned wire box with no extra transform. color is a packed uint.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireBox")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawWireBox(DebugRenderer self, in AABox box, uint color);
            /// <summary>
            /// The _3 suffix gives this variant its own export name; it adds a transform matrix
            /// ahead of the box.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireBox_3")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawWireBox_3(DebugRenderer self, in float4x4 matrix, in AABox box, uint color);
            /// <summary>
            /// size is the single float argument passed along with the transform.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawCoordinateSystem")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawCoordinateSystem(DebugRenderer self, in float4x4 transform, float size);
            /// <summary>
            /// level is an int passed through unchanged, along with the matrix and color.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireUnitSphere")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawWireUnitSphere(DebugRenderer self, in float4x4 matrix, uint color, int level);
            /// <summary>
            /// Solid box, which adds shadow and draw-mode flags compared with DrawWireBox.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawBox")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawBox(DebugRenderer self, in AABox box, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Transformed variant of DrawBox, again told apart by the _2 export suffix.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawBox_2")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawBox_2(DebugRenderer self, in float4x4 matrix, in AABox box, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// The matrix alone places the unit sphere; there is no separate radius argument.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawUnitSphere")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawUnitSphere(DebugRenderer self, in float4x4 matrix, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Takes the half height of the cylinder section and a radius, plus the shared color,
            /// shadow and draw-mode arguments.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawCapsule")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawCapsule(DebugRenderer self, in float4x4 matrix, float halfHeightOfCylinder, float radius, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Cylinder with a half height and a radius, sharing the trailing color, shadow and
            /// mode arguments.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawCylinder")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawCylinder(DebugRenderer self, in float4x4 matrix, float halfHeight, float radius, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Swing cone drawn from two half angles and an edge length.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawSwingConeLimits")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawSwingConeLimits(DebugRenderer self, in float4x4 matrix, float swingYHalfAngle, float swingZHalfAngle, float edgeLength, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Pyramid limits take separate minimum and maximum angles for each swing axis, so four
            /// angles in all.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawSwingPyramidLimits")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawSwingPyramidLimits(DebugRenderer self, in float4x4 matrix, float minSwingYAngle, float maxSwingYAngle, float minSwingZAngle, float maxSwingZAngle, float edgeLength, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
            /// <summary>
            /// Separate top and bottom radii allow the ends to differ, alongside top and bottom
            /// values and the shared trailing arguments.
            /// </summary>
            [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawTaperedCylinder")]
            [SkipLocalsInit]
            public static partial void DebugRenderer_DrawTaperedCylinder(DebugRenderer self, in float4x4 matrix, float top, float bottom, float topRadius, float bottomRadius, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
        }
    }
}
