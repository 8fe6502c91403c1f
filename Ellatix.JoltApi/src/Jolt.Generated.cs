/*
 * Declares the managed entry points into a native library loaded under the name "jolt", one static
 * partial method per exported symbol, with LibraryImport generating the marshalling bodies at
 * build time. Wrapper handles such as MeshShapeSettings or NarrowPhaseQuery are passed first as
 * @self for instance-style calls. Structs passed with in, ref or out travel as pointers, so native
 * code reads or writes the caller's own storage. Multi-result queries take an unsafe buffer
 * pointer plus a capacity, while their Closest counterparts write a single result through an out
 * parameter.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public static partial class Jolt
{
    /// <summary>
    /// Contains all P/Invokes.
    /// </summary>
    public static partial class PInvoke
    {
        /// <summary>
        /// The out NativeSpanView is filled by native code, so the caller receives a view struct
        /// rather than a managed array and must read the data through that view.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetTriangleVertices")]
        public static partial void MeshShapeSettings_GetTriangleVertices(MeshShapeSettings @self, out NativeSpanView @outResult);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetIndexedTriangles")]
        public static partial void MeshShapeSettings_GetIndexedTriangles(MeshShapeSettings @self, out NativeSpanView @outResult);
        /// <summary>
        /// The vector is passed by value while the bounds box goes by readonly reference, so only a
        /// pointer to the caller's AABox crosses the boundary.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MortonCode_GetMortonCode")]
        public static partial uint MortonCode_GetMortonCode(float3 @vector, in AABox @vectorBounds);
        /// <summary>
        /// The rotation matrix is passed with in to avoid copying the whole float4x4, and the
        /// resulting matrix comes back by value.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInverseInertiaForRotation")]
        public static partial float4x4 MotionProperties_GetInverseInertiaForRotation(MotionProperties @self, in float4x4 @rotation);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_RemoveShape")]
        public static partial void MutableCompoundShape_RemoveShape(MutableCompoundShape @self, uint @index, out uint @outInRange);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_ModifyShape")]
        public static partial void MutableCompoundShape_ModifyShape(MutableCompoundShape @self, uint @index, float3 @position, floatQuat @rotation, out uint @outInRange);
        /// <summary>
        /// Differs from ModifyShape by also passing a Shape handle, so this export replaces the
        /// child shape as well as its position and rotation.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_ModifyShape_2")]
        public static partial void MutableCompoundShape_ModifyShape_2(MutableCompoundShape @self, uint @index, float3 @position, floatQuat @rotation, Shape @shape, out uint @outInRange);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastRay")]
        public static partial Bool8 NarrowPhaseQuery_CastRay(NarrowPhaseQuery @self, in RRayCast @ray, ref RayCastResult @hit, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastRay_2")]
        public static unsafe partial uint NarrowPhaseQuery_CastRay_2(NarrowPhaseQuery @self, in RRayCast @ray, RayCastSettings @rayCastSettings, RayCastResult* @buffer, uint @capacity, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        /// <summary>
        /// Unlike CastRay_2, this export writes a single RayCastResult through out instead of
        /// filling a caller-supplied buffer.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastRayClosest")]
        public static partial uint NarrowPhaseQuery_CastRayClosest(NarrowPhaseQuery @self, in RRayCast @ray, RayCastSettings @rayCastSettings, out RayCastResult @result, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollideShape")]
        public static unsafe partial uint NarrowPhaseQuery_CollideShape(NarrowPhaseQuery @self, Shape @shape, float3 @shapeScale, in float4x4 @centerOfMassTransform, CollideShapeSettings @collideShapeSettings, float3 @baseOffset, CollideShapeResult* @buffer, uint @capacity, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollideShapeClosest")]
        public static partial uint NarrowPhaseQuery_CollideShapeClosest(NarrowPhaseQuery @self, Shape @shape, float3 @shapeScale, in float4x4 @centerOfMassTransform, CollideShapeSettings @collideShapeSettings, float3 @baseOffset, out CollideShapeResult @result, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        /// <summary>
        /// Takes the same arguments as CollideShape but maps to a separate export, so both variants
        /// must keep matching signatures if the native side changes.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollideShapeWithInternalEdgeRemoval")]
        public static unsafe partial uint NarrowPhaseQuery_CollideShapeWithInternalEdgeRemoval(NarrowPhaseQuery @self, Shape @shape, float3 @shapeScale, in float4x4 @centerOfMassTransform, CollideShapeSettings @collideShapeSettings, float3 @baseOffset, CollideShapeResult* @buffer, uint @capacity, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollideShapeWithInternalEdgeRemovalClosest")]
        public static partial uint NarrowPhaseQuery_CollideShapeWithInternalEdgeRemovalClosest(NarrowPhaseQuery @self, Shape @shape, float3 @shapeScale, in float4x4 @centerOfMassTransform, CollideShapeSettings @collideShapeSettings, float3 @baseOffset, out CollideShapeResult @result, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastShape")]
        public static unsafe partial uint NarrowPhaseQuery_CastShape(NarrowPhaseQuery @self, in RShapeCast @shapeCast, ShapeCastSettings @shapeCastSettings, float3 @baseOffset, ShapeCastResult* @buffer, uint @capacity, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastShapeClosest")]
        public static partial uint NarrowPhaseQuery_CastShapeClosest(NarrowPhaseQuery @self, in RShapeCast @shapeCast, ShapeCastSettings @shapeCastSettings, float3 @baseOffset, out ShapeCastResult @result, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        /// <summary>
        /// Returns a raw pointer-sized value rather than a typed wrapper, so interpreting and
        /// releasing it is left to the caller.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollectTransformedShapes")]
        public static partial nint NarrowPhaseQuery_CollectTransformedShapes(NarrowPhaseQuery @self, in AABox @box, BroadPhaseLayerFilter @broadPhaseLayerFilter, ObjectLayerFilter @objectLayerFilter, BodyFilter @bodyFilter, ShapeFilter @shapeFilter);
        /// <summary>
        /// Builds an OrientedBox from an orientation matrix and half extents. The _3 export below
        /// takes an AABox instead, and both return the box by value.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Create_2")]
        public static partial OrientedBox OrientedBox_Create_2(in float4x4 @orientation, float3 @halfExtents);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Create_3")]
        public static partial OrientedBox OrientedBox_Create_3(in float4x4 @orientation, in AABox @box);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Overlaps")]
        public static partial Bool8 OrientedBox_Overlaps(OrientedBox @self, in AABox @box, float @epsilon);
        /// <summary>
        /// SuppressGCTransition skips the runtime's GC mode switch, so the native function must
        /// return quickly, must not block, and must never call back into managed code.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "OrientedBox_SetOrientation")]
        [SuppressGCTransition]
        public static partial void OrientedBox_SetOrientation(OrientedBox @self, in float4x4 @value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_GetPointOnPath")]
        public static partial void PathConstraintPath_GetPointOnPath(PathConstraintPath @self, float @fraction, out float3 @pathPosition, out float3 @pathTangent, out float3 @pathNormal, out float3 @pathBinormal);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_DrawPath")]
        public static partial void PathConstraintPath_DrawPath(PathConstraintPath @self, DebugRenderer @renderer, in float4x4 @baseTransform);
        /// <summary>
        /// Bodies and soft bodies come back as NativeStridedView, while constraints below use
        /// NativeSpanView, so the two kinds of view must be read differently.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetBodies")]
        public static partial void PhysicsScene_GetBodies(PhysicsScene @self, out NativeStridedView @outResult);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetConstraints")]
        public static partial void PhysicsScene_GetConstraints(PhysicsScene @self, out NativeSpanView @outResult);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetSoftBodies")]
        public static partial void PhysicsScene_GetSoftBodies(PhysicsScene @self, out NativeStridedView @outResult);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DefaultSimCollideBodyVsBody")]
        public static unsafe partial uint PhysicsSystem_DefaultSimCollideBodyVsBody(Body @body1, Body @body2, in float4x4 @centerOfMassTransform1, in float4x4 @centerOfMassTransform2, CollideShapeSettings @collideShapeSettings, CollideShapeResult* @buffer, uint @capacity, ShapeFilter @shapeFilter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DefaultSimCollideBodyVsBodyClosest")]
        public static partial uint PhysicsSystem_DefaultSimCollideBodyVsBodyClosest(Body @body1, Body @body2, in float4x4 @centerOfMassTransform1, in float4x4 @centerOfMassTransform2, CollideShapeSettings @collideShapeSettings, out CollideShapeResult @result, ShapeFilter @shapeFilter);
        /// <summary>
        /// Settings go in by readonly reference. The getter below copies the native settings out
        /// into a caller-owned PhysicsSettings.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetPhysicsSettings")]
        public static partial void PhysicsSystem_SetPhysicsSettings(PhysicsSystem @self, in PhysicsSettings @settings);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetPhysicsSettings")]
        public static partial void PhysicsSystem_GetPhysicsSettings(PhysicsSystem @self, out PhysicsSettings @outResult);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DrawBodies")]
        public static partial void PhysicsSystem_DrawBodies(PhysicsSystem @self, in BodyManager.DrawSettings @settings, DebugRenderer @renderer, BodyDrawFilter @bodyFilter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyStats")]
        public static partial void PhysicsSystem_GetBodyStats(PhysicsSystem @self, out BodyManager.BodyStats @outResult);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodies")]
        public static partial void PhysicsSystem_GetBodies(PhysicsSystem @self, out nint @bodyIDs);
        /// <summary>
        /// Same output form as GetBodies, with the result restricted by the given BodyType.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetActiveBodies")]
        public static partial void PhysicsSystem_GetActiveBodies(PhysicsSystem @self, BodyType @type, out nint @bodyIDs);
        /// <summary>
        /// Every Plane accessor takes ref, so native code works on the caller's struct in place.
        /// The caller must therefore pass an assignable variable, not a temporary value.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Plane_GetNormal")]
        public static partial float3 Plane_GetNormal(ref Plane @self);
        /// <summary>
        /// Mutates the caller's Plane directly through the ref pointer, so no returned copy needs
        /// to be assigned back.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Plane_SetNormal")]
        public static partial void Plane_SetNormal(ref Plane @self, float3 @normal);
        [LibraryImport("jolt", EntryPoint = "Plane_GetConstant")]
        public static partial float Plane_GetConstant(ref Plane @self);
        [LibraryImport("jolt", EntryPoint = "Plane_SetConstant")]
        public static partial void Plane_SetConstant(ref Plane @self, float @constant);
        [LibraryImport("jolt", EntryPoint = "Plane_StoreFloat4")]
        public static unsafe partial void Plane_StoreFloat4(ref Plane @self, float4* @v);
        /// <summary>
        /// Offset, GetTransformed and Scaled return a new Plane by value. The ref argument is only
        /// the source, so callers must use the return value.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Plane_Offset")]
        public static partial Plane Plane_Offset(ref Plane @self, float @distance);
        [LibraryImport("jolt", EntryPoint = "Plane_GetTransformed")]
        public static partial Plane Plane_GetTransformed(ref Plane @self, in float4x4 @transform);
        [LibraryImport("jolt", EntryPoint = "Plane_Scaled")]
        public static partial Plane Plane_Scaled(ref Plane @self, float3 @scale);
        /// <summary>
        /// Reads the plane through ref and returns a float for the given point, leaving the
        /// caller's Plane unchanged apart from what native code itself does.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Plane_SignedDistance")]
        public static partial float Plane_SignedDistance(ref Plane @self, float3 @point);
    }
}
