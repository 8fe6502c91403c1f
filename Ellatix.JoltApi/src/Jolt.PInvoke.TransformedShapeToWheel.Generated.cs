namespace Ellatix.JoltApi;
using Ellatix.Numerics;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
public static unsafe partial class Jolt
{
	public static partial class PInvoke
	{
		/// <param name="self">[in, out]</param>
		/// <param name="shape">[in]</param>
		/// <param name="shapeScale">[in]</param>
		/// <param name="centerOfMassTransform">[in]</param>
		/// <param name="collideShapeSettings">[in]</param>
		/// <param name="baseOffset">[in]</param>
		/// <param name="buffer">[in, out]</param>
		/// <param name="capacity"></param>
		/// <param name="shapeFilter">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_CollideShape")]
		[SkipLocalsInit]
		public static partial uint TransformedShape_CollideShape(TransformedShape self, Shape shape, float3 shapeScale, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, CollideShapeResult* buffer, uint capacity, ShapeFilter shapeFilter);
		/// <param name="self">[in, out]</param>
		/// <param name="shape">[in]</param>
		/// <param name="shapeScale">[in]</param>
		/// <param name="centerOfMassTransform">[in]</param>
		/// <param name="collideShapeSettings">[in]</param>
		/// <param name="baseOffset">[in]</param>
		/// <param name="result">[out]</param>
		/// <param name="shapeFilter">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_CollideShapeClosest")]
		[SkipLocalsInit]
		public static partial uint TransformedShape_CollideShapeClosest(TransformedShape self, Shape shape, float3 shapeScale, in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, out CollideShapeResult result, ShapeFilter shapeFilter);
		/// <param name="self">[in, out]</param>
		/// <param name="shapeCast">[in]</param>
		/// <param name="shapeCastSettings">[in]</param>
		/// <param name="baseOffset">[in]</param>
		/// <param name="buffer">[out]</param>
		/// <param name="capacity"></param>
		/// <param name="shapeFilter">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_CastShape")]
		[SkipLocalsInit]
		public static partial uint TransformedShape_CastShape(TransformedShape self, in RShapeCast shapeCast, ShapeCastSettings shapeCastSettings, float3 baseOffset, ShapeCastResult* buffer, uint capacity, ShapeFilter shapeFilter);
		/// <param name="self">[in, out]</param>
		/// <param name="shapeCast">[in]</param>
		/// <param name="shapeCastSettings">[in]</param>
		/// <param name="baseOffset">[in]</param>
		/// <param name="result">[out]</param>
		/// <param name="shapeFilter">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_CastShapeClosest")]
		[SkipLocalsInit]
		public static partial uint TransformedShape_CastShapeClosest(TransformedShape self, in RShapeCast shapeCast, ShapeCastSettings shapeCastSettings, float3 baseOffset, out ShapeCastResult result, ShapeFilter shapeFilter);
		/// <param name="self">[in, out]</param>
		/// <param name="box">[in]</param>
		/// <param name="shapeFilter">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_CollectTransformedShapes")]
		[SkipLocalsInit]
		public static partial nint TransformedShape_CollectTransformedShapes(TransformedShape self, in AABox box, ShapeFilter shapeFilter);
		/// <param name="self">[in, out]</param>
		/// <param name="context">[in, out]</param>
		/// <param name="box">[in]</param>
		/// <param name="baseOffset">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_GetTrianglesStart")]
		[SkipLocalsInit]
		public static partial void TransformedShape_GetTrianglesStart(TransformedShape self, ref Shape.GetTrianglesContext context, in AABox box, float3 baseOffset);
		/// <param name="self">[in]</param>
		/// <param name="context">[in, out]</param>
		/// <param name="maxTrianglesRequested"></param>
		/// <param name="triangleVertices">[out]</param>
		/// <param name="materials">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_GetTrianglesNext")]
		[SkipLocalsInit]
		public static partial int TransformedShape_GetTrianglesNext(TransformedShape self, ref Shape.GetTrianglesContext context, int maxTrianglesRequested, float3* triangleVertices, PhysicsMaterial* materials);
		/// <param name="self">[in, out]</param>
		/// <param name="transform">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_SetWorldTransform_2")]
		[SkipLocalsInit]
		public static partial void TransformedShape_SetWorldTransform_2(TransformedShape self, in float4x4 transform);
		/// <param name="self">[in]</param>
		/// <param name="subShapeID"></param>
		/// <param name="direction">[in]</param>
		/// <param name="baseOffset">[in]</param>
		/// <param name="vertices">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_GetSupportingFace")]
		[SkipLocalsInit]
		public static partial void TransformedShape_GetSupportingFace(TransformedShape self, uint subShapeID, float3 direction, float3 baseOffset, out StaticArrayVec3_32 vertices);
		/// <param name="self">[in]</param>
		/// <param name="subShapeID"></param>
		/// <param name="remainder">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TransformedShape_GetSubShapeTransformedShape")]
		[SkipLocalsInit]
		public static partial TransformedShape TransformedShape_GetSubShapeTransformedShape(TransformedShape self, uint subShapeID, out uint remainder);
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "Triangle_Create")]
		[SkipLocalsInit]
		public static partial void Triangle_Create(out Triangle outResult);
		/// <param name="v1">[in]</param>
		/// <param name="v2">[in]</param>
		/// <param name="v3">[in]</param>
		/// <param name="materialIndex"></param>
		/// <param name="userData"></param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "Triangle_Create_2")]
		[SkipLocalsInit]
		public static partial void Triangle_Create_2(float3 v1, float3 v2, float3 v3, uint materialIndex, uint userData, out Triangle outResult);
		/// <param name="self">[in, out]</param>
		[LibraryImport(@"jolt", EntryPoint = "Triangle_GetCentroid")]
		[SkipLocalsInit]
		public static partial float3 Triangle_GetCentroid(ref Triangle self);
		/// <param name="self">[in]</param>
		/// <param name="stats">[in, out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TriangleSplitter_GetStats")]
		[SkipLocalsInit]
		public static partial void TriangleSplitter_GetStats(TriangleSplitter self, ref TriangleSplitter.Stats stats);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TriangleSplitter_GetInitialRange")]
		[SkipLocalsInit]
		public static partial void TriangleSplitter_GetInitialRange(TriangleSplitter self, out TriangleSplitter.Range outResult);
		/// <param name="self">[in, out]</param>
		/// <param name="triangles">[in]</param>
		/// <param name="left">[in, out]</param>
		/// <param name="right">[in, out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TriangleSplitter_Split")]
		[SkipLocalsInit]
		public static partial Bool8 TriangleSplitter_Split(TriangleSplitter self, in TriangleSplitter.Range triangles, ref TriangleSplitter.Range left, ref TriangleSplitter.Range right);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TriangleSplitter_GetVertices")]
		[SkipLocalsInit]
		public static partial void TriangleSplitter_GetVertices(TriangleSplitter self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="idx"></param>
		/// <param name="outInRange">[out]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "TriangleSplitter_GetTriangle")]
		[SkipLocalsInit]
		public static partial void TriangleSplitter_GetTriangle(TriangleSplitter self, uint idx, out uint outInRange, out IndexedTriangle outResult);
		/// <param name="self">[in, out]</param>
		/// <param name="stream">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleAntiRollBar_SaveBinaryState")]
		[SkipLocalsInit]
		public static partial void VehicleAntiRollBar_SaveBinaryState(ref VehicleAntiRollBar self, StreamOut stream);
		/// <param name="self">[in, out]</param>
		/// <param name="stream">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleAntiRollBar_RestoreBinaryState")]
		[SkipLocalsInit]
		public static partial void VehicleAntiRollBar_RestoreBinaryState(ref VehicleAntiRollBar self, StreamIn stream);
		/// <param name="self">[in]</param>
		/// <param name="physicsSystem">[in, out]</param>
		/// <param name="vehicleConstraint">[in, out]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="origin">[in]</param>
		/// <param name="direction">[in]</param>
		/// <param name="vehicleBodyID"></param>
		/// <param name="body">[out]</param>
		/// <param name="subShapeID">[out]</param>
		/// <param name="contactPosition">[out]</param>
		/// <param name="contactNormal">[out]</param>
		/// <param name="suspensionLength">[out]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleCollisionTester_Collide")]
		[SkipLocalsInit]
		public static partial Bool8 VehicleCollisionTester_Collide(VehicleCollisionTester self, PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, out Body body, out uint subShapeID, out float3 contactPosition, out float3 contactNormal, out float suspensionLength, out uint outInRange);
		/// <param name="self">[in]</param>
		/// <param name="physicsSystem">[in, out]</param>
		/// <param name="vehicleConstraint">[in, out]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="origin">[in]</param>
		/// <param name="direction">[in]</param>
		/// <param name="vehicleBodyID"></param>
		/// <param name="body">[in, out]</param>
		/// <param name="subShapeID">[in, out]</param>
		/// <param name="contactPosition">[in, out]</param>
		/// <param name="contactNormal">[in, out]</param>
		/// <param name="suspensionLength">[in, out]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleCollisionTester_PredictContactProperties")]
		[SkipLocalsInit]
		public static partial void VehicleCollisionTester_PredictContactProperties(VehicleCollisionTester self, PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, ref Body body, ref uint subShapeID, ref float3 contactPosition, ref float3 contactNormal, ref float suspensionLength, out uint outInRange);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetWheels")]
		[SkipLocalsInit]
		public static partial void VehicleConstraint_GetWheels(VehicleConstraint self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="idx"></param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetWheel")]
		[SkipLocalsInit]
		public static partial Wheel VehicleConstraint_GetWheel(VehicleConstraint self, uint idx, out uint outInRange);
		/// <param name="self">[in]</param>
		/// <param name="wheel">[in, out]</param>
		/// <param name="forward">[out]</param>
		/// <param name="up">[out]</param>
		/// <param name="right">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetWheelLocalBasis")]
		[SkipLocalsInit]
		public static partial void VehicleConstraint_GetWheelLocalBasis(VehicleConstraint self, Wheel wheel, out float3 forward, out float3 up, out float3 right);
		/// <param name="self">[in, out]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="wheelRight">[in]</param>
		/// <param name="wheelUp">[in]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetWheelLocalTransform")]
		[SkipLocalsInit]
		public static partial float4x4 VehicleConstraint_GetWheelLocalTransform(VehicleConstraint self, uint wheelIndex, float3 wheelRight, float3 wheelUp, out uint outInRange);
		/// <param name="self">[in, out]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="wheelRight">[in]</param>
		/// <param name="wheelUp">[in]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetWheelWorldTransform")]
		[SkipLocalsInit]
		public static partial float4x4 VehicleConstraint_GetWheelWorldTransform(VehicleConstraint self, uint wheelIndex, float3 wheelRight, float3 wheelUp, out uint outInRange);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraint_GetAntiRollBars")]
		[SkipLocalsInit]
		public static partial void VehicleConstraint_GetAntiRollBars(VehicleConstraint self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleConstraintSettings_GetAntiRollBars")]
		[SkipLocalsInit]
		public static partial void VehicleConstraintSettings_GetAntiRollBars(VehicleConstraintSettings self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="stream">[in]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleDifferentialSettings_SaveBinaryState")]
		[SkipLocalsInit]
		public static partial void VehicleDifferentialSettings_SaveBinaryState(ref VehicleDifferentialSettings self, StreamOut stream);
		/// <param name="self">[in, out]</param>
		/// <param name="stream">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleDifferentialSettings_RestoreBinaryState")]
		[SkipLocalsInit]
		public static partial void VehicleDifferentialSettings_RestoreBinaryState(ref VehicleDifferentialSettings self, StreamIn stream);
		/// <param name="self">[in]</param>
		/// <param name="leftAngularVelocity"></param>
		/// <param name="rightAngularVelocity"></param>
		/// <param name="leftTorqueFraction">[out]</param>
		/// <param name="rightTorqueFraction">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleDifferentialSettings_CalculateTorqueRatio")]
		[SkipLocalsInit]
		public static partial void VehicleDifferentialSettings_CalculateTorqueRatio(ref VehicleDifferentialSettings self, float leftAngularVelocity, float rightAngularVelocity, out float leftTorqueFraction, out float rightTorqueFraction);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleTrackSettings_GetWheels")]
		[SkipLocalsInit]
		public static partial void VehicleTrackSettings_GetWheels(VehicleTrackSettings self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleTransmissionSettings_GetGearRatios")]
		[SkipLocalsInit]
		public static partial void VehicleTransmissionSettings_GetGearRatios(VehicleTransmissionSettings self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "VehicleTransmissionSettings_GetReverseGearRatios")]
		[SkipLocalsInit]
		public static partial void VehicleTransmissionSettings_GetReverseGearRatios(VehicleTransmissionSettings self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "WheeledVehicleController_GetDifferentials")]
		[SkipLocalsInit]
		public static partial void WheeledVehicleController_GetDifferentials(WheeledVehicleController self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="outResult">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "WheeledVehicleControllerSettings_GetDifferentials")]
		[SkipLocalsInit]
		public static partial void WheeledVehicleControllerSettings_GetDifferentials(WheeledVehicleControllerSettings self, out NativeSpanView outResult);
		/// <param name="self">[in]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="deltaTime"></param>
		/// <param name="constraint">[in]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "WheelTV_Update")]
		[SkipLocalsInit]
		public static partial void WheelTV_Update(WheelTV self, uint wheelIndex, float deltaTime, VehicleConstraint constraint, out uint outInRange);
		/// <param name="self">[in]</param>
		/// <param name="wheelIndex"></param>
		/// <param name="deltaTime"></param>
		/// <param name="constraint">[in]</param>
		/// <param name="outInRange">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "WheelWV_Update")]
		[SkipLocalsInit]
		public static partial void WheelWV_Update(WheelWV self, uint wheelIndex, float deltaTime, VehicleConstraint constraint, out uint outInRange);
		/// <param name="a">[in]</param>
		/// <param name="b">[in]</param>
		/// <param name="u">[out]</param>
		/// <param name="v">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "Jolt_ClosestPointGetBaryCentricCoordinates")]
		[SkipLocalsInit]
		public static partial Bool8 ClosestPointGetBaryCentricCoordinates(float3 a, float3 b, out float u, out float v);
		/// <param name="a">[in]</param>
		/// <param name="b">[in]</param>
		/// <param name="c">[in]</param>
		/// <param name="u">[out]</param>
		/// <param name="v">[out]</param>
		/// <param name="w">[out]</param>
		[LibraryImport(@"jolt", EntryPoint = "Jolt_ClosestPointGetBaryCentricCoordinates_2")]
		[SkipLocalsInit]
		public static partial Bool8 ClosestPointGetBaryCentricCoordinates_2(float3 a, float3 b, float3 c, out float u, out float v, out float w);
		/// <param name="a">[in]</param>
		/// <param name="b">[in]</param>
		/// <param name="set"></param>
		[LibraryImport(@"jolt", EntryPoint = "Jolt_ClosestPointGetClosestPointOnLine")]
		[SkipLocalsInit]
		public static partial float3 ClosestPointGetClosestPointOnLine(float3 a, float3 b, out uint set);
		/// <param name="a">[in]</param>
		/// <param name="b">[in]</param>
		/// <param name="c">[in]</param>
		/// <param name="set"></param>
		[LibraryImport(@"jolt", EntryPoint = "Jolt_ClosestPointGetClosestPointOnTriangle")]
		[SkipLocalsInit]
		public static partial float3 ClosestPointGetClosestPointOnTriangle(float3 a, float3 b, float3 c, out uint set);
		/// <param name="a">[in]</param>
		/// <param name="b">[in]</param>
		/// <param name="c">[in]</param>
		/// <param name="d">[in]</param>
		/// <param name="set"></param>
		[LibraryImport(@"jolt", EntryPoint = "Jolt_ClosestPointGetClosestPointOnTetrahedron")]
		[SkipLocalsInit]
		public static partial float3 ClosestPointGetClosestPointOnTetrahedron(float3 a, float3 b, float3 c, float3 d, out uint set);
	}
}
