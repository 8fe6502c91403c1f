namespace Ellatix.JoltApi;

public static unsafe partial class Jolt
{
    /// <summary>
    /// The native entry points the wrappers call that the other PInvoke files do not declare. Each
    /// signature follows its call site: handles pass as their pointer, bool as Bool8, and in/out/ref
    /// structs by pointer.
    /// </summary>
    public static partial class PInvoke
    {
        [LibraryImport("jolt", EntryPoint = "AABBTreeBuilder_Create")]
        public static partial AABBTreeBuilder AABBTreeBuilder_Create(TriangleSplitter splitter, uint maxTrianglesPerLeaf);
        [LibraryImport("jolt", EntryPoint = "AABBTreeBuilder_Destroy")]
        public static partial void AABBTreeBuilder_Destroy(AABBTreeBuilder self);
        [LibraryImport("jolt", EntryPoint = "AABox4DistanceSqToPoint")]
        public static partial float4 AABox4DistanceSqToPoint(float4 pointX, float4 pointY, float4 pointZ, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ);
        [LibraryImport("jolt", EntryPoint = "AABox4DistanceSqToPoint_2")]
        public static partial float4 AABox4DistanceSqToPoint_2(float3 point, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ);
        [LibraryImport("jolt", EntryPoint = "AABox4VsBox_3")]
        public static partial uint4 AABox4VsBox_3(OrientedBox box, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ, float epsilon);
        [LibraryImport("jolt", EntryPoint = "AABox4VsPoint")]
        public static partial uint4 AABox4VsPoint(float3 point, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ);
        [LibraryImport("jolt", EntryPoint = "AABox4VsSphere")]
        public static partial uint4 AABox4VsSphere(float4 centerX, float4 centerY, float4 centerZ, float4 radiusSq, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ);
        [LibraryImport("jolt", EntryPoint = "AABox4VsSphere_2")]
        public static partial uint4 AABox4VsSphere_2(float3 center, float radiusSq, float4 boxMinX, float4 boxMinY, float4 boxMinZ, float4 boxMaxX, float4 boxMaxY, float4 boxMaxZ);
        [LibraryImport("jolt", EntryPoint = "AABox_Biggest")]
        public static partial AABox AABox_Biggest();
        [LibraryImport("jolt", EntryPoint = "AABox_Create")]
        public static partial AABox AABox_Create();
        [LibraryImport("jolt", EntryPoint = "AABox_Create_2")]
        public static partial AABox AABox_Create_2(float3 min, float3 max);
        [LibraryImport("jolt", EntryPoint = "AABox_Create_3")]
        public static partial AABox AABox_Create_3(double3 min, double3 max);
        [LibraryImport("jolt", EntryPoint = "AABox_Create_4")]
        public static partial AABox AABox_Create_4(float3 center, float radius);
        [LibraryImport("jolt", EntryPoint = "AABox_FromTwoPoints")]
        public static partial AABox AABox_FromTwoPoints(float3 p1, float3 p2);
        [LibraryImport("jolt", EntryPoint = "ACos")]
        public static partial float ACos(float x);
        [LibraryImport("jolt", EntryPoint = "ACosApproximate")]
        public static partial float ACosApproximate(float x);
        [LibraryImport("jolt", EntryPoint = "ASin")]
        public static partial float ASin(float x);
        [LibraryImport("jolt", EntryPoint = "ATan")]
        public static partial float ATan(float x);
        [LibraryImport("jolt", EntryPoint = "ATan2")]
        public static partial float ATan2(float y, float x);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_CalculateConstraintProperties")]
        public static partial void AngleConstraintPart_CalculateConstraintProperties(AngleConstraintPart self, Body body1, Body body2, float3 worldSpaceAxis, float bias);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping")]
        public static partial void AngleConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping(AngleConstraintPart self, float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, float frequency, float damping);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit")]
        public static partial void AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit(AngleConstraintPart self, float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor")]
        public static partial void AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor(AngleConstraintPart self, float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping")]
        public static partial void AngleConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping(AngleConstraintPart self, float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, float stiffness, float damping);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_Create")]
        public static partial AngleConstraintPart AngleConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_Deactivate")]
        public static partial void AngleConstraintPart_Deactivate(AngleConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_Destroy")]
        public static partial void AngleConstraintPart_Destroy(AngleConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_GetTotalLambda")]
        public static partial float AngleConstraintPart_GetTotalLambda(AngleConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_IsActive")]
        public static partial Bool8 AngleConstraintPart_IsActive(AngleConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 AngleConstraintPart_SolvePositionConstraint(AngleConstraintPart self, Body body1, Body body2, float c, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 AngleConstraintPart_SolveVelocityConstraint(AngleConstraintPart self, Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda);
        [LibraryImport("jolt", EntryPoint = "AngleConstraintPart_WarmStart")]
        public static partial void AngleConstraintPart_WarmStart(AngleConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_CalculateConstraintProperties")]
        public static partial void AxisConstraintPart_CalculateConstraintProperties(AxisConstraintPart self, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping")]
        public static partial void AxisConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping(AxisConstraintPart self, float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, float frequency, float damping);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit")]
        public static partial void AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit(AxisConstraintPart self, float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor")]
        public static partial void AxisConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor(AxisConstraintPart self, float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping")]
        public static partial void AxisConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping(AxisConstraintPart self, float deltaTime, Body body1, float3 r1PlusU, Body body2, float3 r2, float3 worldSpaceAxis, float bias, float c, float stiffness, float damping);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_Create")]
        public static partial AxisConstraintPart AxisConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_Deactivate")]
        public static partial void AxisConstraintPart_Deactivate(AxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_Destroy")]
        public static partial void AxisConstraintPart_Destroy(AxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_GetTotalLambda")]
        public static partial float AxisConstraintPart_GetTotalLambda(AxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_IsActive")]
        public static partial Bool8 AxisConstraintPart_IsActive(AxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 AxisConstraintPart_SolvePositionConstraint(AxisConstraintPart self, Body body1, Body body2, float3 worldSpaceAxis, float c, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 AxisConstraintPart_SolveVelocityConstraint(AxisConstraintPart self, Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda);
        [LibraryImport("jolt", EntryPoint = "AxisConstraintPart_WarmStart")]
        public static partial void AxisConstraintPart_WarmStart(AxisConstraintPart self, Body body1, Body body2, float3 worldSpaceAxis, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "BodyActivationListener_DestroyProxy")]
        public static partial void BodyActivationListener_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "BodyActivationListener_OnBodyActivated")]
        public static partial void BodyActivationListener_OnBodyActivated(BodyActivationListener self, uint bodyID, ulong bodyUserData);
        [LibraryImport("jolt", EntryPoint = "BodyActivationListener_OnBodyDeactivated")]
        public static partial void BodyActivationListener_OnBodyDeactivated(BodyActivationListener self, uint bodyID, ulong bodyUserData);
        [LibraryImport("jolt", EntryPoint = "BodyAddBatchCommit")]
        public static partial void BodyAddBatchCommit(nint batch, Activation activation);
        [LibraryImport("jolt", EntryPoint = "BodyAddBatchDestroy")]
        public static partial void BodyAddBatchDestroy(nint batch);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_Create_3")]
        public static partial BodyCreationSettings BodyCreationSettings_Create_3(Shape shape, float3 position, floatQuat rotation, MotionType motionType, ushort objectLayer);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_Destroy")]
        public static partial void BodyCreationSettings_Destroy(BodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetAllowSleeping")]
        public static partial void BodyCreationSettings_SetAllowSleeping(BodyCreationSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetAngularDamping")]
        public static partial void BodyCreationSettings_SetAngularDamping(BodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetFriction")]
        public static partial void BodyCreationSettings_SetFriction(BodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetLinearDamping")]
        public static partial void BodyCreationSettings_SetLinearDamping(BodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetMassPropertiesOverride")]
        public static partial void BodyCreationSettings_SetMassPropertiesOverride(BodyCreationSettings self, MassProperties value);
        [LibraryImport("jolt", EntryPoint = "BodyCreationSettings_SetOverrideMassProperties")]
        public static partial void BodyCreationSettings_SetOverrideMassProperties(BodyCreationSettings self, OverrideMassProperties value);
        [LibraryImport("jolt", EntryPoint = "BodyDrawFilter_DestroyProxy")]
        public static partial void BodyDrawFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "BodyFilter_DestroyProxy")]
        public static partial void BodyFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "BodyFilter_ShouldCollide")]
        public static partial Bool8 BodyFilter_ShouldCollide(BodyFilter self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyFilter_ShouldCollideLocked")]
        public static partial Bool8 BodyFilter_ShouldCollideLocked(BodyFilter self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_ActivateBodies")]
        public static partial void BodyInterface_ActivateBodies(BodyInterface self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_ActivateBody")]
        public static partial void BodyInterface_ActivateBody(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_ActivateConstraint")]
        public static partial void BodyInterface_ActivateConstraint(BodyInterface self, TwoBodyConstraint constraint);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddAngularImpulse")]
        public static partial void BodyInterface_AddAngularImpulse(BodyInterface self, uint bodyID, float3 angularImpulse);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddBody")]
        public static partial void BodyInterface_AddBody(BodyInterface self, uint bodyID, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddForce")]
        public static partial void BodyInterface_AddForce(BodyInterface self, uint bodyID, float3 force, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddForceAndTorque")]
        public static partial void BodyInterface_AddForceAndTorque(BodyInterface self, uint bodyID, float3 force, float3 torque, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddForce_2")]
        public static partial void BodyInterface_AddForce_2(BodyInterface self, uint bodyID, float3 force, float3 point, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddForces")]
        public static partial void BodyInterface_AddForces(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* forces, nuint forcesLength, Activation activation);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddImpulse")]
        public static partial void BodyInterface_AddImpulse(BodyInterface self, uint bodyID, float3 impulse);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddImpulse_2")]
        public static partial void BodyInterface_AddImpulse_2(BodyInterface self, uint bodyID, float3 impulse, float3 point);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddImpulses")]
        public static partial void BodyInterface_AddImpulses(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* impulses, nuint impulsesLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddLinearAndAngularVelocity")]
        public static partial void BodyInterface_AddLinearAndAngularVelocity(BodyInterface self, uint bodyID, float3 linearVelocity, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddLinearVelocity")]
        public static partial void BodyInterface_AddLinearVelocity(BodyInterface self, uint bodyID, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AddTorque")]
        public static partial void BodyInterface_AddTorque(BodyInterface self, uint bodyID, float3 torque, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_ApplyBuoyancyImpulse")]
        public static partial Bool8 BodyInterface_ApplyBuoyancyImpulse(BodyInterface self, uint bodyID, float3 surfacePosition, float3 surfaceNormal, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AssignBodyID")]
        public static partial Bool8 BodyInterface_AssignBodyID(BodyInterface self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_AssignBodyID_2")]
        public static partial Bool8 BodyInterface_AssignBodyID_2(BodyInterface self, Body body, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateAndAddBody")]
        public static partial uint BodyInterface_CreateAndAddBody(BodyInterface self, BodyCreationSettings settings, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateAndAddSoftBody")]
        public static partial uint BodyInterface_CreateAndAddSoftBody(BodyInterface self, SoftBodyCreationSettings settings, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateBody")]
        public static partial Body BodyInterface_CreateBody(BodyInterface self, BodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateBodyWithID")]
        public static partial Body BodyInterface_CreateBodyWithID(BodyInterface self, uint bodyID, BodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateBodyWithoutID")]
        public static partial Body BodyInterface_CreateBodyWithoutID(BodyInterface self, BodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateConstraint")]
        public static partial TwoBodyConstraint BodyInterface_CreateConstraint(BodyInterface self, TwoBodyConstraintSettings settings, uint bodyID1, uint bodyID2);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateSoftBody")]
        public static partial Body BodyInterface_CreateSoftBody(BodyInterface self, SoftBodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateSoftBodyWithID")]
        public static partial Body BodyInterface_CreateSoftBodyWithID(BodyInterface self, uint bodyID, SoftBodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_CreateSoftBodyWithoutID")]
        public static partial Body BodyInterface_CreateSoftBodyWithoutID(BodyInterface self, SoftBodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_DeactivateBodies")]
        public static partial void BodyInterface_DeactivateBodies(BodyInterface self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_DeactivateBody")]
        public static partial void BodyInterface_DeactivateBody(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_DestroyBodies")]
        public static partial void BodyInterface_DestroyBodies(BodyInterface self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_DestroyBody")]
        public static partial void BodyInterface_DestroyBody(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_DestroyBodyWithoutID")]
        public static partial void BodyInterface_DestroyBodyWithoutID(BodyInterface self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetAngularVelocity")]
        public static partial float3 BodyInterface_GetAngularVelocity(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetBodyType")]
        public static partial BodyType BodyInterface_GetBodyType(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetCenterOfMassPosition")]
        public static partial float3 BodyInterface_GetCenterOfMassPosition(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetCenterOfMassTransform")]
        public static partial float4x4 BodyInterface_GetCenterOfMassTransform(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetCollisionGroup")]
        public static partial CollisionGroup BodyInterface_GetCollisionGroup(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetFriction")]
        public static partial float BodyInterface_GetFriction(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetGravityFactor")]
        public static partial float BodyInterface_GetGravityFactor(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetInverseInertia")]
        public static partial float4x4 BodyInterface_GetInverseInertia(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetLinearVelocity")]
        public static partial float3 BodyInterface_GetLinearVelocity(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetMaterial")]
        public static partial PhysicsMaterial BodyInterface_GetMaterial(BodyInterface self, uint bodyID, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetMaxAngularVelocity")]
        public static partial float BodyInterface_GetMaxAngularVelocity(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetMaxLinearVelocity")]
        public static partial float BodyInterface_GetMaxLinearVelocity(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetMotionQuality")]
        public static partial MotionQuality BodyInterface_GetMotionQuality(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetMotionType")]
        public static partial MotionType BodyInterface_GetMotionType(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetObjectLayer")]
        public static partial ushort BodyInterface_GetObjectLayer(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetPointVelocity")]
        public static partial float3 BodyInterface_GetPointVelocity(BodyInterface self, uint bodyID, float3 point);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetPosition")]
        public static partial float3 BodyInterface_GetPosition(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetRestitution")]
        public static partial float BodyInterface_GetRestitution(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetRotation")]
        public static partial floatQuat BodyInterface_GetRotation(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetShape")]
        public static partial Shape BodyInterface_GetShape(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetTransformedShape")]
        public static partial TransformedShape BodyInterface_GetTransformedShape(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetUseManifoldReduction")]
        public static partial Bool8 BodyInterface_GetUseManifoldReduction(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetUserData")]
        public static partial ulong BodyInterface_GetUserData(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_GetWorldTransform")]
        public static partial float4x4 BodyInterface_GetWorldTransform(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_Init")]
        public static partial void BodyInterface_Init(BodyInterface self, BodyLockInterface bodyLockInterface, BodyManager bodyManager, BroadPhase broadPhase);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_InvalidateContactCache")]
        public static partial void BodyInterface_InvalidateContactCache(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_IsActive")]
        public static partial Bool8 BodyInterface_IsActive(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_IsAdded")]
        public static partial Bool8 BodyInterface_IsAdded(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_IsSensor")]
        public static partial Bool8 BodyInterface_IsSensor(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_MoveKinematic")]
        public static partial void BodyInterface_MoveKinematic(BodyInterface self, uint bodyID, float3 targetPosition, floatQuat targetRotation, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_MoveKinematics")]
        public static partial void BodyInterface_MoveKinematics(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_NotifyShapeChanged")]
        public static partial void BodyInterface_NotifyShapeChanged(BodyInterface self, uint bodyID, float3 previousCenterOfMass, Bool8 updateMassProperties, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_PrepareAddBodies")]
        public static partial nint BodyInterface_PrepareAddBodies(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_RemoveBodies")]
        public static partial void BodyInterface_RemoveBodies(BodyInterface self, uint* bodies, int bodiesLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_RemoveBody")]
        public static partial void BodyInterface_RemoveBody(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_ResetSleepTimer")]
        public static partial void BodyInterface_ResetSleepTimer(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetAngularVelocity")]
        public static partial void BodyInterface_SetAngularVelocity(BodyInterface self, uint bodyID, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetCollisionGroup")]
        public static partial void BodyInterface_SetCollisionGroup(BodyInterface self, uint bodyID, CollisionGroup collisionGroup);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetFriction")]
        public static partial void BodyInterface_SetFriction(BodyInterface self, uint bodyID, float friction);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetGravityFactor")]
        public static partial void BodyInterface_SetGravityFactor(BodyInterface self, uint bodyID, float gravityFactor);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetIsSensor")]
        public static partial void BodyInterface_SetIsSensor(BodyInterface self, uint bodyID, Bool8 isSensor);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetLinearAndAngularVelocities")]
        public static partial void BodyInterface_SetLinearAndAngularVelocities(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* linearVelocities, nuint linearVelocitiesLength, float3* angularVelocities, nuint angularVelocitiesLength);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetLinearAndAngularVelocity")]
        public static partial void BodyInterface_SetLinearAndAngularVelocity(BodyInterface self, uint bodyID, float3 linearVelocity, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetLinearVelocity")]
        public static partial void BodyInterface_SetLinearVelocity(BodyInterface self, uint bodyID, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetMaxAngularVelocity")]
        public static partial void BodyInterface_SetMaxAngularVelocity(BodyInterface self, uint bodyID, float angularVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetMaxLinearVelocity")]
        public static partial void BodyInterface_SetMaxLinearVelocity(BodyInterface self, uint bodyID, float linearVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetMotionQuality")]
        public static partial void BodyInterface_SetMotionQuality(BodyInterface self, uint bodyID, MotionQuality motionQuality);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetMotionType")]
        public static partial void BodyInterface_SetMotionType(BodyInterface self, uint bodyID, MotionType motionType, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetObjectLayer")]
        public static partial void BodyInterface_SetObjectLayer(BodyInterface self, uint bodyID, ushort layer);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPosition")]
        public static partial void BodyInterface_SetPosition(BodyInterface self, uint bodyID, float3 position, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPositionAndRotation")]
        public static partial void BodyInterface_SetPositionAndRotation(BodyInterface self, uint bodyID, float3 position, floatQuat rotation, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPositionAndRotationWhenChanged")]
        public static partial void BodyInterface_SetPositionAndRotationWhenChanged(BodyInterface self, uint bodyID, float3 position, floatQuat rotation, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPositionRotationAndVelocity")]
        public static partial void BodyInterface_SetPositionRotationAndVelocity(BodyInterface self, uint bodyID, float3 position, floatQuat rotation, float3 linearVelocity, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPositionsAndRotations")]
        public static partial void BodyInterface_SetPositionsAndRotations(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength, Activation activation);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetPositionsAndRotationsWhenChanged")]
        public static partial void BodyInterface_SetPositionsAndRotationsWhenChanged(BodyInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength, Activation activation);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetRestitution")]
        public static partial void BodyInterface_SetRestitution(BodyInterface self, uint bodyID, float restitution);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetRotation")]
        public static partial void BodyInterface_SetRotation(BodyInterface self, uint bodyID, floatQuat rotation, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetShape")]
        public static partial void BodyInterface_SetShape(BodyInterface self, uint bodyID, Shape shape, Bool8 updateMassProperties, Activation activationMode);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetUseManifoldReduction")]
        public static partial void BodyInterface_SetUseManifoldReduction(BodyInterface self, uint bodyID, Bool8 useReduction);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_SetUserData")]
        public static partial void BodyInterface_SetUserData(BodyInterface self, uint bodyID, ulong userData);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_UnassignBodyID")]
        public static partial Body BodyInterface_UnassignBodyID(BodyInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyInterface_UnassignBodyIDs")]
        public static partial void BodyInterface_UnassignBodyIDs(BodyInterface self, uint* bodyIDs, int bodyIDsLength, Body* bodies);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceLocking_GetBodyStates")]
        public static partial void BodyLockInterfaceLocking_GetBodyStates(BodyLockInterfaceLocking self, uint* bodyIDs, nuint bodyIDsLength, BodyState* states, nuint statesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceLocking_GetLinearAndAngularVelocities")]
        public static partial void BodyLockInterfaceLocking_GetLinearAndAngularVelocities(BodyLockInterfaceLocking self, uint* bodyIDs, nuint bodyIDsLength, float3* linearVelocities, nuint linearVelocitiesLength, float3* angularVelocities, nuint angularVelocitiesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceLocking_GetPositionsAndRotations")]
        public static partial void BodyLockInterfaceLocking_GetPositionsAndRotations(BodyLockInterfaceLocking self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceLocking_GetWorldTransforms")]
        public static partial void BodyLockInterfaceLocking_GetWorldTransforms(BodyLockInterfaceLocking self, uint* bodyIDs, nuint bodyIDsLength, float4x4* transforms, nuint transformsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceNoLock_GetBodyStates")]
        public static partial void BodyLockInterfaceNoLock_GetBodyStates(BodyLockInterfaceNoLock self, uint* bodyIDs, nuint bodyIDsLength, BodyState* states, nuint statesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceNoLock_GetLinearAndAngularVelocities")]
        public static partial void BodyLockInterfaceNoLock_GetLinearAndAngularVelocities(BodyLockInterfaceNoLock self, uint* bodyIDs, nuint bodyIDsLength, float3* linearVelocities, nuint linearVelocitiesLength, float3* angularVelocities, nuint angularVelocitiesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceNoLock_GetPositionsAndRotations")]
        public static partial void BodyLockInterfaceNoLock_GetPositionsAndRotations(BodyLockInterfaceNoLock self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterfaceNoLock_GetWorldTransforms")]
        public static partial void BodyLockInterfaceNoLock_GetWorldTransforms(BodyLockInterfaceNoLock self, uint* bodyIDs, nuint bodyIDsLength, float4x4* transforms, nuint transformsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterface_GetBodyStates")]
        public static partial void BodyLockInterface_GetBodyStates(BodyLockInterface self, uint* bodyIDs, nuint bodyIDsLength, BodyState* states, nuint statesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterface_GetLinearAndAngularVelocities")]
        public static partial void BodyLockInterface_GetLinearAndAngularVelocities(BodyLockInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* linearVelocities, nuint linearVelocitiesLength, float3* angularVelocities, nuint angularVelocitiesLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterface_GetPositionsAndRotations")]
        public static partial void BodyLockInterface_GetPositionsAndRotations(BodyLockInterface self, uint* bodyIDs, nuint bodyIDsLength, float3* positions, nuint positionsLength, floatQuat* rotations, nuint rotationsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterface_GetWorldTransforms")]
        public static partial void BodyLockInterface_GetWorldTransforms(BodyLockInterface self, uint* bodyIDs, nuint bodyIDsLength, float4x4* transforms, nuint transformsLength);
        [LibraryImport("jolt", EntryPoint = "BodyLockInterface_TryGetBody")]
        public static partial Body BodyLockInterface_TryGetBody(BodyLockInterface self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_Create")]
        public static partial BodyLockRead BodyLockRead_Create(BodyLockInterface lockInterface, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_Destroy")]
        public static partial void BodyLockRead_Destroy(BodyLockRead self);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_GetBody")]
        public static partial Body BodyLockRead_GetBody(BodyLockRead self);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_ReleaseLock")]
        public static partial void BodyLockRead_ReleaseLock(BodyLockRead self);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_Succeeded")]
        public static partial Bool8 BodyLockRead_Succeeded(BodyLockRead self);
        [LibraryImport("jolt", EntryPoint = "BodyLockRead_SucceededAndIsInBroadPhase")]
        public static partial Bool8 BodyLockRead_SucceededAndIsInBroadPhase(BodyLockRead self);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_Create")]
        public static partial BodyLockWrite BodyLockWrite_Create(BodyLockInterface lockInterface, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_Destroy")]
        public static partial void BodyLockWrite_Destroy(BodyLockWrite self);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_GetBody")]
        public static partial Body BodyLockWrite_GetBody(BodyLockWrite self);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_ReleaseLock")]
        public static partial void BodyLockWrite_ReleaseLock(BodyLockWrite self);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_Succeeded")]
        public static partial Bool8 BodyLockWrite_Succeeded(BodyLockWrite self);
        [LibraryImport("jolt", EntryPoint = "BodyLockWrite_SucceededAndIsInBroadPhase")]
        public static partial Bool8 BodyLockWrite_SucceededAndIsInBroadPhase(BodyLockWrite self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_ActivateBodies")]
        public static partial void BodyManager_ActivateBodies(BodyManager self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyManager_AddBody")]
        public static partial Bool8 BodyManager_AddBody(BodyManager self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyManager_AddBodyWithCustomID")]
        public static partial Bool8 BodyManager_AddBodyWithCustomID(BodyManager self, Body body, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "BodyManager_AllocateBody")]
        public static partial Body BodyManager_AllocateBody(BodyManager self, BodyCreationSettings bodyCreationSettings);
        [LibraryImport("jolt", EntryPoint = "BodyManager_AllocateSoftBody")]
        public static partial Body BodyManager_AllocateSoftBody(BodyManager self, SoftBodyCreationSettings softBodyCreationSettings);
        [LibraryImport("jolt", EntryPoint = "BodyManager_DeactivateBodies")]
        public static partial void BodyManager_DeactivateBodies(BodyManager self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyManager_DestroyBodies")]
        public static partial void BodyManager_DestroyBodies(BodyManager self, uint* bodyIDs, int bodyIDsLength);
        [LibraryImport("jolt", EntryPoint = "BodyManager_FreeBody")]
        public static partial void BodyManager_FreeBody(BodyManager self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetActiveBodies_2")]
        public static partial uint BodyManager_GetActiveBodies_2(BodyManager self, BodyType type, uint* results, uint resultsLength);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetBody")]
        public static partial Body BodyManager_GetBody(BodyManager self, uint id);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetBodyActivationListener")]
        public static partial BodyActivationListener BodyManager_GetBodyActivationListener(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetBodyIDs_2")]
        public static partial uint BodyManager_GetBodyIDs_2(BodyManager self, uint* results, uint resultsLength);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetBroadPhaseLayerInterface")]
        public static partial BroadPhaseLayerInterface BodyManager_GetBroadPhaseLayerInterface(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetMaxBodies")]
        public static partial uint BodyManager_GetMaxBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetNumActiveBodies")]
        public static partial uint BodyManager_GetNumActiveBodies(BodyManager self, BodyType type);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetNumActiveCCDBodies")]
        public static partial uint BodyManager_GetNumActiveCCDBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_GetNumBodies")]
        public static partial uint BodyManager_GetNumBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_Init")]
        public static partial void BodyManager_Init(BodyManager self, uint maxBodies, uint numBodyMutexes, BroadPhaseLayerInterface layerInterface);
        [LibraryImport("jolt", EntryPoint = "BodyManager_InvalidateContactCacheForBody")]
        public static partial void BodyManager_InvalidateContactCacheForBody(BodyManager self, Body body);
        [LibraryImport("jolt", EntryPoint = "BodyManager_IsValidBodyPointer")]
        public static partial Bool8 BodyManager_IsValidBodyPointer(Body body);
        [LibraryImport("jolt", EntryPoint = "BodyManager_LockAllBodies")]
        public static partial void BodyManager_LockAllBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_RemoveBodies")]
        public static partial void BodyManager_RemoveBodies(BodyManager self, uint* bodyIDs, int bodyIDsLength, Body* bodies);
        [LibraryImport("jolt", EntryPoint = "BodyManager_RestoreBodyState")]
        public static partial void BodyManager_RestoreBodyState(BodyManager self, Body body, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "BodyManager_SaveBodyState")]
        public static partial void BodyManager_SaveBodyState(BodyManager self, Body body, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "BodyManager_SetBodyActivationListener")]
        public static partial void BodyManager_SetBodyActivationListener(BodyManager self, BodyActivationListener listener);
        [LibraryImport("jolt", EntryPoint = "BodyManager_SetMotionQuality")]
        public static partial void BodyManager_SetMotionQuality(BodyManager self, Body body, MotionQuality motionQuality);
        [LibraryImport("jolt", EntryPoint = "BodyManager_TryGetBody")]
        public static partial Body BodyManager_TryGetBody(BodyManager self, uint id);
        [LibraryImport("jolt", EntryPoint = "BodyManager_UnlockAllBodies")]
        public static partial void BodyManager_UnlockAllBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "BodyManager_ValidateContactCacheForAllBodies")]
        public static partial void BodyManager_ValidateContactCacheForAllBodies(BodyManager self);
        [LibraryImport("jolt", EntryPoint = "Body_AddAngularImpulse")]
        public static partial void Body_AddAngularImpulse(Body self, float3 angularImpulse);
        [LibraryImport("jolt", EntryPoint = "Body_AddForce")]
        public static partial void Body_AddForce(Body self, float3 force);
        [LibraryImport("jolt", EntryPoint = "Body_AddForce_2")]
        public static partial void Body_AddForce_2(Body self, float3 force, float3 position);
        [LibraryImport("jolt", EntryPoint = "Body_AddImpulse")]
        public static partial void Body_AddImpulse(Body self, float3 impulse);
        [LibraryImport("jolt", EntryPoint = "Body_AddImpulse_2")]
        public static partial void Body_AddImpulse_2(Body self, float3 impulse, float3 position);
        [LibraryImport("jolt", EntryPoint = "Body_AddPositionStep")]
        public static partial void Body_AddPositionStep(Body self, float3 linearVelocityTimesDeltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_AddRotationStep")]
        public static partial void Body_AddRotationStep(Body self, float3 angularVelocityTimesDeltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_AddTorque")]
        public static partial void Body_AddTorque(Body self, float3 torque);
        [LibraryImport("jolt", EntryPoint = "Body_ApplyBodyCreationSettings")]
        public static partial void Body_ApplyBodyCreationSettings(Body self, BodyCreationSettings bodyCreationSettings, BroadPhaseLayerInterface bPLInterface);
        [LibraryImport("jolt", EntryPoint = "Body_ApplyBuoyancyImpulse")]
        public static partial Bool8 Body_ApplyBuoyancyImpulse(Body self, float3 surfacePosition, float3 surfaceNormal, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_ApplyBuoyancyImpulse_2")]
        public static partial Bool8 Body_ApplyBuoyancyImpulse_2(Body self, float totalVolume, float submergedVolume, float3 relativeCenterOfBuoyancy, float buoyancy, float linearDrag, float angularDrag, float3 fluidVelocity, float3 gravity, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_ApplySoftBodyCreationSettings")]
        public static partial void Body_ApplySoftBodyCreationSettings(Body self, SoftBodyCreationSettings softBodyCreationSettings, BroadPhaseLayerInterface bPLInterface);
        [LibraryImport("jolt", EntryPoint = "Body_CalculateWorldSpaceBoundsInternal")]
        public static partial void Body_CalculateWorldSpaceBoundsInternal(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_CanBeKinematicOrDynamic")]
        public static partial Bool8 Body_CanBeKinematicOrDynamic(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_FindCollidingPairsCanCollide")]
        public static partial Bool8 Body_FindCollidingPairsCanCollide(Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "Body_GetAccumulatedForce")]
        public static partial float3 Body_GetAccumulatedForce(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetAccumulatedTorque")]
        public static partial float3 Body_GetAccumulatedTorque(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetAllowSleeping")]
        public static partial Bool8 Body_GetAllowSleeping(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetAngularVelocity")]
        public static partial float3 Body_GetAngularVelocity(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetApplyGyroscopicForce")]
        public static partial Bool8 Body_GetApplyGyroscopicForce(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetBodyCreationSettings")]
        public static partial BodyCreationSettings Body_GetBodyCreationSettings(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetBodyType")]
        public static partial BodyType Body_GetBodyType(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetBroadPhaseLayer")]
        public static partial byte Body_GetBroadPhaseLayer(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetCenterOfMassPosition")]
        public static partial float3 Body_GetCenterOfMassPosition(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetCenterOfMassTransform")]
        public static partial float4x4 Body_GetCenterOfMassTransform(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetCollideKinematicVsNonDynamic")]
        public static partial Bool8 Body_GetCollideKinematicVsNonDynamic(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetCollisionGroup")]
        public static partial CollisionGroup Body_GetCollisionGroup(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetEnhancedInternalEdgeRemoval")]
        public static partial Bool8 Body_GetEnhancedInternalEdgeRemoval(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetEnhancedInternalEdgeRemovalWithBody")]
        public static partial Bool8 Body_GetEnhancedInternalEdgeRemovalWithBody(Body self, Body body2);
        [LibraryImport("jolt", EntryPoint = "Body_GetFixedToWorld")]
        public static partial Body Body_GetFixedToWorld();
        [LibraryImport("jolt", EntryPoint = "Body_GetFriction")]
        public static partial float Body_GetFriction(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetID")]
        public static partial uint Body_GetID(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetInactiveIndex")]
        public static partial uint Body_GetInactiveIndex();
        [LibraryImport("jolt", EntryPoint = "Body_GetIndexInActiveBodiesInternal")]
        public static partial uint Body_GetIndexInActiveBodiesInternal(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetInverseCenterOfMassTransform")]
        public static partial float4x4 Body_GetInverseCenterOfMassTransform(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetInverseInertia")]
        public static partial float4x4 Body_GetInverseInertia(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetLinearVelocity")]
        public static partial float3 Body_GetLinearVelocity(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetMotionProperties")]
        public static partial MotionProperties Body_GetMotionProperties(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetMotionPropertiesUnchecked")]
        public static partial MotionProperties Body_GetMotionPropertiesUnchecked(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetMotionType")]
        public static partial MotionType Body_GetMotionType(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetObjectLayer")]
        public static partial ushort Body_GetObjectLayer(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetPointVelocity")]
        public static partial float3 Body_GetPointVelocity(Body self, float3 point);
        [LibraryImport("jolt", EntryPoint = "Body_GetPointVelocityCOM")]
        public static partial float3 Body_GetPointVelocityCOM(Body self, float3 pointRelativeToCOM);
        [LibraryImport("jolt", EntryPoint = "Body_GetPosition")]
        public static partial float3 Body_GetPosition(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetRestitution")]
        public static partial float Body_GetRestitution(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetRotation")]
        public static partial floatQuat Body_GetRotation(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetShape")]
        public static partial Shape Body_GetShape(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetSoftBodyCreationSettings")]
        public static partial SoftBodyCreationSettings Body_GetSoftBodyCreationSettings(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetTransformedShape")]
        public static partial TransformedShape Body_GetTransformedShape(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetUseManifoldReduction")]
        public static partial Bool8 Body_GetUseManifoldReduction(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetUseManifoldReductionWithBody")]
        public static partial Bool8 Body_GetUseManifoldReductionWithBody(Body self, Body body2);
        [LibraryImport("jolt", EntryPoint = "Body_GetUserData")]
        public static partial ulong Body_GetUserData(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetWorldSpaceBounds")]
        public static partial AABox Body_GetWorldSpaceBounds(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_GetWorldSpaceSurfaceNormal")]
        public static partial float3 Body_GetWorldSpaceSurfaceNormal(Body self, uint subShapeID, float3 position);
        [LibraryImport("jolt", EntryPoint = "Body_GetWorldTransform")]
        public static partial float4x4 Body_GetWorldTransform(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_InvalidateContactCacheInternal")]
        public static partial Bool8 Body_InvalidateContactCacheInternal(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsActive")]
        public static partial Bool8 Body_IsActive(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsCollisionCacheInvalid")]
        public static partial Bool8 Body_IsCollisionCacheInvalid(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsDynamic")]
        public static partial Bool8 Body_IsDynamic(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsInBroadPhase")]
        public static partial Bool8 Body_IsInBroadPhase(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsKinematic")]
        public static partial Bool8 Body_IsKinematic(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsRigidBody")]
        public static partial Bool8 Body_IsRigidBody(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsSensor")]
        public static partial Bool8 Body_IsSensor(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsSoftBody")]
        public static partial Bool8 Body_IsSoftBody(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_IsStatic")]
        public static partial Bool8 Body_IsStatic(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_MoveKinematic")]
        public static partial void Body_MoveKinematic(Body self, float3 targetPosition, floatQuat targetRotation, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_ResetForce")]
        public static partial void Body_ResetForce(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_ResetMotion")]
        public static partial void Body_ResetMotion(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_ResetSleepTimer")]
        public static partial void Body_ResetSleepTimer(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_ResetTorque")]
        public static partial void Body_ResetTorque(Body self);
        [LibraryImport("jolt", EntryPoint = "Body_SetAllowSleeping")]
        public static partial void Body_SetAllowSleeping(Body self, Bool8 allow);
        [LibraryImport("jolt", EntryPoint = "Body_SetAngularVelocity")]
        public static partial void Body_SetAngularVelocity(Body self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "Body_SetAngularVelocityClamped")]
        public static partial void Body_SetAngularVelocityClamped(Body self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "Body_SetApplyGyroscopicForce")]
        public static partial void Body_SetApplyGyroscopicForce(Body self, Bool8 apply);
        [LibraryImport("jolt", EntryPoint = "Body_SetCollideKinematicVsNonDynamic")]
        public static partial void Body_SetCollideKinematicVsNonDynamic(Body self, Bool8 collide);
        [LibraryImport("jolt", EntryPoint = "Body_SetCollisionGroup")]
        public static partial void Body_SetCollisionGroup(Body self, CollisionGroup group);
        [LibraryImport("jolt", EntryPoint = "Body_SetEnhancedInternalEdgeRemoval")]
        public static partial void Body_SetEnhancedInternalEdgeRemoval(Body self, Bool8 apply);
        [LibraryImport("jolt", EntryPoint = "Body_SetFriction")]
        public static partial void Body_SetFriction(Body self, float friction);
        [LibraryImport("jolt", EntryPoint = "Body_SetInBroadPhaseInternal")]
        public static partial void Body_SetInBroadPhaseInternal(Body self, Bool8 inBroadPhase);
        [LibraryImport("jolt", EntryPoint = "Body_SetIsSensor")]
        public static partial void Body_SetIsSensor(Body self, Bool8 isSensor);
        [LibraryImport("jolt", EntryPoint = "Body_SetLinearVelocity")]
        public static partial void Body_SetLinearVelocity(Body self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "Body_SetLinearVelocityClamped")]
        public static partial void Body_SetLinearVelocityClamped(Body self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "Body_SetMotionType")]
        public static partial void Body_SetMotionType(Body self, MotionType motionType);
        [LibraryImport("jolt", EntryPoint = "Body_SetObjectLayerInternal")]
        public static partial void Body_SetObjectLayerInternal(Body self, ushort layer, BroadPhaseLayerInterface bPLInterface);
        [LibraryImport("jolt", EntryPoint = "Body_SetPositionAndRotationInternal")]
        public static partial void Body_SetPositionAndRotationInternal(Body self, float3 position, floatQuat rotation, Bool8 resetSleepTimer);
        [LibraryImport("jolt", EntryPoint = "Body_SetRestitution")]
        public static partial void Body_SetRestitution(Body self, float restitution);
        [LibraryImport("jolt", EntryPoint = "Body_SetShapeInternal")]
        public static partial void Body_SetShapeInternal(Body self, Shape shape, Bool8 updateMassProperties);
        [LibraryImport("jolt", EntryPoint = "Body_SetUseManifoldReduction")]
        public static partial void Body_SetUseManifoldReduction(Body self, Bool8 useReduction);
        [LibraryImport("jolt", EntryPoint = "Body_SetUserData")]
        public static partial void Body_SetUserData(Body self, ulong userData);
        [LibraryImport("jolt", EntryPoint = "Body_SubPositionStep")]
        public static partial void Body_SubPositionStep(Body self, float3 linearVelocityTimesDeltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_SubRotationStep")]
        public static partial void Body_SubRotationStep(Body self, float3 angularVelocityTimesDeltaTime);
        [LibraryImport("jolt", EntryPoint = "Body_UpdateCenterOfMassInternal")]
        public static partial void Body_UpdateCenterOfMassInternal(Body self, float3 previousCenterOfMass, Bool8 updateMassProperties);
        [LibraryImport("jolt", EntryPoint = "Body_UpdateSleepStateInternal")]
        public static partial CanSleep Body_UpdateSleepStateInternal(Body self, float deltaTime, float maxMovement, float timeBeforeSleep);
        [LibraryImport("jolt", EntryPoint = "Body_ValidateContactCacheInternal")]
        public static partial void Body_ValidateContactCacheInternal(Body self);
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_Create")]
        public static partial BoxShapeSettings BoxShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_Create_2")]
        public static partial BoxShapeSettings BoxShapeSettings_Create_2(float3 halfExtent, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_GetConvexRadius")]
        public static partial float BoxShapeSettings_GetConvexRadius(BoxShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_GetHalfExtent")]
        public static partial float3 BoxShapeSettings_GetHalfExtent(BoxShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_SetConvexRadius")]
        public static partial void BoxShapeSettings_SetConvexRadius(BoxShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "BoxShapeSettings_SetHalfExtent")]
        public static partial void BoxShapeSettings_SetHalfExtent(BoxShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "BoxShape_Create")]
        public static partial BoxShape BoxShape_Create();
        [LibraryImport("jolt", EntryPoint = "BoxShape_Create_2")]
        public static partial BoxShape BoxShape_Create_2(BoxShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "BoxShape_Create_3")]
        public static partial BoxShape BoxShape_Create_3(float3 halfExtent, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "BoxShape_GetConvexRadius")]
        public static partial float BoxShape_GetConvexRadius(BoxShape self);
        [LibraryImport("jolt", EntryPoint = "BoxShape_GetHalfExtent")]
        public static partial float3 BoxShape_GetHalfExtent(BoxShape self);
        [LibraryImport("jolt", EntryPoint = "BoxShape_Register")]
        public static partial void BoxShape_Register();
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CollideOrientedBox")]
        public static partial uint BroadPhaseBruteForce_CollideOrientedBox(BroadPhaseBruteForce self, OrientedBox box, uint* results, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CollidePoint")]
        public static partial uint BroadPhaseBruteForce_CollidePoint(BroadPhaseBruteForce self, float3 point, uint* results, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_CollideSphere")]
        public static partial uint BroadPhaseBruteForce_CollideSphere(BroadPhaseBruteForce self, float3 center, float radius, uint* results, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_Create")]
        public static partial BroadPhaseBruteForce BroadPhaseBruteForce_Create();
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_Destroy")]
        public static partial void BroadPhaseBruteForce_Destroy(BroadPhaseBruteForce self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseBruteForce_NotifyBodiesAABBChanged")]
        public static partial void BroadPhaseBruteForce_NotifyBodiesAABBChanged(BroadPhaseBruteForce self, uint* bodies, int bodiesLength, Bool8 takeLock);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerFilter_Create")]
        public static partial BroadPhaseLayerFilter BroadPhaseLayerFilter_Create();
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerFilter_Destroy")]
        public static partial void BroadPhaseLayerFilter_Destroy(BroadPhaseLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerFilter_DestroyProxy")]
        public static partial void BroadPhaseLayerFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerFilter_ShouldCollide")]
        public static partial Bool8 BroadPhaseLayerFilter_ShouldCollide(BroadPhaseLayerFilter self, byte layer);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceMask_ConfigureLayer")]
        public static partial void BroadPhaseLayerInterfaceMask_ConfigureLayer(BroadPhaseLayerInterfaceMask self, byte broadPhaseLayer, uint groupsToInclude, uint groupsToExclude);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceMask_Create")]
        public static partial BroadPhaseLayerInterfaceMask BroadPhaseLayerInterfaceMask_Create(uint numBroadPhaseLayers);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceMask_Destroy")]
        public static partial void BroadPhaseLayerInterfaceMask_Destroy(BroadPhaseLayerInterfaceMask self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceMask_ShouldCollide")]
        public static partial Bool8 BroadPhaseLayerInterfaceMask_ShouldCollide(BroadPhaseLayerInterfaceMask self, ushort layer1, byte layer2);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceTable_Create")]
        public static partial BroadPhaseLayerInterfaceTable BroadPhaseLayerInterfaceTable_Create(uint numObjectLayers, uint numBroadPhaseLayers);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceTable_Destroy")]
        public static partial void BroadPhaseLayerInterfaceTable_Destroy(BroadPhaseLayerInterfaceTable self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterfaceTable_MapObjectToBroadPhaseLayer")]
        public static partial void BroadPhaseLayerInterfaceTable_MapObjectToBroadPhaseLayer(BroadPhaseLayerInterfaceTable self, ushort objectLayer, byte broadPhaseLayer);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterface_GetBroadPhaseLayer")]
        public static partial byte BroadPhaseLayerInterface_GetBroadPhaseLayer(BroadPhaseLayerInterface self, ushort layer);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseLayerInterface_GetNumBroadPhaseLayers")]
        public static partial uint BroadPhaseLayerInterface_GetNumBroadPhaseLayers(BroadPhaseLayerInterface self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CollideOrientedBox")]
        public static partial uint BroadPhaseQuadTree_CollideOrientedBox(BroadPhaseQuadTree self, OrientedBox box, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CollidePoint")]
        public static partial uint BroadPhaseQuadTree_CollidePoint(BroadPhaseQuadTree self, float3 point, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_CollideSphere")]
        public static partial uint BroadPhaseQuadTree_CollideSphere(BroadPhaseQuadTree self, float3 center, float radius, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_Create")]
        public static partial BroadPhaseQuadTree BroadPhaseQuadTree_Create();
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_Destroy")]
        public static partial void BroadPhaseQuadTree_Destroy(BroadPhaseQuadTree self);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuadTree_NotifyBodiesAABBChanged")]
        public static partial void BroadPhaseQuadTree_NotifyBodiesAABBChanged(BroadPhaseQuadTree self, uint* b, int bodiesLength, Bool8 takeLock);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CollideOrientedBox")]
        public static partial uint BroadPhaseQuery_CollideOrientedBox(BroadPhaseQuery self, OrientedBox box, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CollidePoint")]
        public static partial uint BroadPhaseQuery_CollidePoint(BroadPhaseQuery self, float3 point, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_CollideSphere")]
        public static partial uint BroadPhaseQuery_CollideSphere(BroadPhaseQuery self, float3 center, float radius, uint* r, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter);
        [LibraryImport("jolt", EntryPoint = "BroadPhaseQuery_GetBounds")]
        public static partial AABox BroadPhaseQuery_GetBounds(BroadPhaseQuery self);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_FindCollidingPairs")]
        public static partial uint BroadPhase_FindCollidingPairs(BroadPhase self, uint* activeBodies, int activeBodiesLength, float speculativeContactDistance, ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ObjectLayerPairFilter objectLayerPairFilter, BodyPair* results, uint resultsLength);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_FrameSync")]
        public static partial void BroadPhase_FrameSync(BroadPhase self);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_Init")]
        public static partial void BroadPhase_Init(BroadPhase self, BodyManager bodyManager, BroadPhaseLayerInterface layerInterface);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_LockModifications")]
        public static partial void BroadPhase_LockModifications(BroadPhase self);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_NotifyBodiesAABBChanged")]
        public static partial void BroadPhase_NotifyBodiesAABBChanged(BroadPhase self, uint* bodies, int bodiesLength, Bool8 takeLock);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_NotifyBodiesLayerChanged")]
        public static partial void BroadPhase_NotifyBodiesLayerChanged(BroadPhase self, uint* bodies, int bodiesLength);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_Optimize")]
        public static partial void BroadPhase_Optimize(BroadPhase self);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_RemoveBodies")]
        public static partial void BroadPhase_RemoveBodies(BroadPhase self, uint* bodies, int bodiesLength);
        [LibraryImport("jolt", EntryPoint = "BroadPhase_UnlockModifications")]
        public static partial void BroadPhase_UnlockModifications(BroadPhase self);
        [LibraryImport("jolt", EntryPoint = "ByteBuffer_Align")]
        public static partial nuint ByteBuffer_Align(ByteBuffer self, ByteSize size);
        [LibraryImport("jolt", EntryPoint = "ByteBuffer_Create")]
        public static partial ByteBuffer ByteBuffer_Create();
        [LibraryImport("jolt", EntryPoint = "ByteBuffer_Destroy")]
        public static partial void ByteBuffer_Destroy(ByteBuffer self);
        [LibraryImport("jolt", EntryPoint = "CalculateSolverSteps_Complete")]
        public static partial void CalculateSolverSteps_Complete(CalculateSolverSteps self);
        [LibraryImport("jolt", EntryPoint = "CalculateSolverSteps_Destroy")]
        public static partial void CalculateSolverSteps_Destroy(CalculateSolverSteps self);
        [LibraryImport("jolt", EntryPoint = "CalculateSolverSteps_GetNumPositionSteps")]
        public static partial uint CalculateSolverSteps_GetNumPositionSteps(CalculateSolverSteps self);
        [LibraryImport("jolt", EntryPoint = "CalculateSolverSteps_GetNumVelocitySteps")]
        public static partial uint CalculateSolverSteps_GetNumVelocitySteps(CalculateSolverSteps self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_Create")]
        public static partial CapsuleShapeSettings CapsuleShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_Create_2")]
        public static partial CapsuleShapeSettings CapsuleShapeSettings_Create_2(float halfHeightOfCylinder, float radius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_GetHalfHeightOfCylinder")]
        public static partial float CapsuleShapeSettings_GetHalfHeightOfCylinder(CapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_GetRadius")]
        public static partial float CapsuleShapeSettings_GetRadius(CapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_IsSphere")]
        public static partial Bool8 CapsuleShapeSettings_IsSphere(CapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_IsValid")]
        public static partial Bool8 CapsuleShapeSettings_IsValid(CapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_SetHalfHeightOfCylinder")]
        public static partial void CapsuleShapeSettings_SetHalfHeightOfCylinder(CapsuleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CapsuleShapeSettings_SetRadius")]
        public static partial void CapsuleShapeSettings_SetRadius(CapsuleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_Create")]
        public static partial CapsuleShape CapsuleShape_Create();
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_Create_2")]
        public static partial CapsuleShape CapsuleShape_Create_2(CapsuleShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_Create_3")]
        public static partial CapsuleShape CapsuleShape_Create_3(float halfHeightOfCylinder, float radius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_GetHalfHeightOfCylinder")]
        public static partial float CapsuleShape_GetHalfHeightOfCylinder(CapsuleShape self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_GetRadius")]
        public static partial float CapsuleShape_GetRadius(CapsuleShape self);
        [LibraryImport("jolt", EntryPoint = "CapsuleShape_Register")]
        public static partial void CapsuleShape_Register();
        [LibraryImport("jolt", EntryPoint = "CastConvexVsTriangles_Cast")]
        public static partial void CastConvexVsTriangles_Cast(CastConvexVsTriangles self, float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CastSphereVsTriangles_Cast")]
        public static partial void CastSphereVsTriangles_Cast(CastSphereVsTriangles self, float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CenterAngleAroundZero")]
        public static partial float CenterAngleAroundZero(float v);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_AddRef")]
        public static partial void CharacterBaseSettings_AddRef(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_Create")]
        public static partial CharacterBaseSettings CharacterBaseSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetEnhancedInternalEdgeRemoval")]
        public static partial Bool8 CharacterBaseSettings_GetEnhancedInternalEdgeRemoval(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetMaxSlopeAngle")]
        public static partial float CharacterBaseSettings_GetMaxSlopeAngle(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetRefCount")]
        public static partial uint CharacterBaseSettings_GetRefCount(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetShape")]
        public static partial Shape CharacterBaseSettings_GetShape(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetSupportingVolume")]
        public static partial Plane CharacterBaseSettings_GetSupportingVolume(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_GetUp")]
        public static partial float3 CharacterBaseSettings_GetUp(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_Release")]
        public static partial void CharacterBaseSettings_Release(CharacterBaseSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_SetEnhancedInternalEdgeRemoval")]
        public static partial void CharacterBaseSettings_SetEnhancedInternalEdgeRemoval(CharacterBaseSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_SetMaxSlopeAngle")]
        public static partial void CharacterBaseSettings_SetMaxSlopeAngle(CharacterBaseSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_SetShape")]
        public static partial void CharacterBaseSettings_SetShape(CharacterBaseSettings self, Shape value);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_SetSupportingVolume")]
        public static partial void CharacterBaseSettings_SetSupportingVolume(CharacterBaseSettings self, Plane value);
        [LibraryImport("jolt", EntryPoint = "CharacterBaseSettings_SetUp")]
        public static partial void CharacterBaseSettings_SetUp(CharacterBaseSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_AddRef")]
        public static partial void CharacterBase_AddRef(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_Create")]
        public static partial CharacterBase CharacterBase_Create(CharacterBaseSettings settings, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetCosMaxSlopeAngle")]
        public static partial float CharacterBase_GetCosMaxSlopeAngle(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundBodyID")]
        public static partial uint CharacterBase_GetGroundBodyID(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundMaterial")]
        public static partial PhysicsMaterial CharacterBase_GetGroundMaterial(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundNormal")]
        public static partial float3 CharacterBase_GetGroundNormal(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundPosition")]
        public static partial float3 CharacterBase_GetGroundPosition(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundState")]
        public static partial CharacterBase.GroundState CharacterBase_GetGroundState(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundSubShapeID")]
        public static partial uint CharacterBase_GetGroundSubShapeID(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundUserData")]
        public static partial ulong CharacterBase_GetGroundUserData(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetGroundVelocity")]
        public static partial float3 CharacterBase_GetGroundVelocity(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetRefCount")]
        public static partial uint CharacterBase_GetRefCount(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetShape")]
        public static partial Shape CharacterBase_GetShape(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetSupportingVolume")]
        public static partial Plane CharacterBase_GetSupportingVolume(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_GetUp")]
        public static partial float3 CharacterBase_GetUp(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_IsSlopeTooSteep")]
        public static partial Bool8 CharacterBase_IsSlopeTooSteep(CharacterBase self, float3 normal);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_IsSupported")]
        public static partial Bool8 CharacterBase_IsSupported(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_Release")]
        public static partial void CharacterBase_Release(CharacterBase self);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_RestoreState")]
        public static partial void CharacterBase_RestoreState(CharacterBase self, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_SaveState")]
        public static partial void CharacterBase_SaveState(CharacterBase self, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_SetMaxSlopeAngle")]
        public static partial void CharacterBase_SetMaxSlopeAngle(CharacterBase self, float maxSlopeAngle);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_SetUp")]
        public static partial void CharacterBase_SetUp(CharacterBase self, float3 up);
        [LibraryImport("jolt", EntryPoint = "CharacterBase_ToDisplayString")]
        public static partial byte* CharacterBase_ToDisplayString(CharacterBase.GroundState state);
        [LibraryImport("jolt", EntryPoint = "CharacterContactListener_Create")]
        public static partial CharacterContactListener CharacterContactListener_Create();
        [LibraryImport("jolt", EntryPoint = "CharacterContactListener_Destroy")]
        public static partial void CharacterContactListener_Destroy(CharacterContactListener self);
        [LibraryImport("jolt", EntryPoint = "CharacterContactListener_DestroyProxy")]
        public static partial void CharacterContactListener_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnCharacterContactRemoved")]
        public static partial void CharacterContactListener_OnCharacterContactRemoved(CharacterContactListener self, CharacterVirtual character, uint otherCharacterID, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CharacterContactListener_OnContactRemoved")]
        public static partial void CharacterContactListener_OnContactRemoved(CharacterContactListener self, CharacterVirtual character, uint bodyID2, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_Create")]
        public static partial CharacterSettings CharacterSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_GetAllowedDOFs")]
        public static partial AllowedDOFs CharacterSettings_GetAllowedDOFs(CharacterSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_GetFriction")]
        public static partial float CharacterSettings_GetFriction(CharacterSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_GetGravityFactor")]
        public static partial float CharacterSettings_GetGravityFactor(CharacterSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_GetLayer")]
        public static partial ushort CharacterSettings_GetLayer(CharacterSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_GetMass")]
        public static partial float CharacterSettings_GetMass(CharacterSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_SetAllowedDOFs")]
        public static partial void CharacterSettings_SetAllowedDOFs(CharacterSettings self, AllowedDOFs value);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_SetFriction")]
        public static partial void CharacterSettings_SetFriction(CharacterSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_SetGravityFactor")]
        public static partial void CharacterSettings_SetGravityFactor(CharacterSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_SetLayer")]
        public static partial void CharacterSettings_SetLayer(CharacterSettings self, ushort value);
        [LibraryImport("jolt", EntryPoint = "CharacterSettings_SetMass")]
        public static partial void CharacterSettings_SetMass(CharacterSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_Create")]
        public static partial CharacterVirtualSettings CharacterVirtualSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetBackFaceMode")]
        public static partial BackFaceMode CharacterVirtualSettings_GetBackFaceMode(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetCharacterPadding")]
        public static partial float CharacterVirtualSettings_GetCharacterPadding(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetCollisionTolerance")]
        public static partial float CharacterVirtualSettings_GetCollisionTolerance(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetHitReductionCosMaxAngle")]
        public static partial float CharacterVirtualSettings_GetHitReductionCosMaxAngle(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetID")]
        public static partial uint CharacterVirtualSettings_GetID(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetInnerBodyIDOverride")]
        public static partial uint CharacterVirtualSettings_GetInnerBodyIDOverride(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetInnerBodyLayer")]
        public static partial ushort CharacterVirtualSettings_GetInnerBodyLayer(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetInnerBodyShape")]
        public static partial Shape CharacterVirtualSettings_GetInnerBodyShape(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMass")]
        public static partial float CharacterVirtualSettings_GetMass(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMaxCollisionIterations")]
        public static partial uint CharacterVirtualSettings_GetMaxCollisionIterations(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMaxConstraintIterations")]
        public static partial uint CharacterVirtualSettings_GetMaxConstraintIterations(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMaxNumHits")]
        public static partial uint CharacterVirtualSettings_GetMaxNumHits(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMaxStrength")]
        public static partial float CharacterVirtualSettings_GetMaxStrength(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetMinTimeRemaining")]
        public static partial float CharacterVirtualSettings_GetMinTimeRemaining(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetPenetrationRecoverySpeed")]
        public static partial float CharacterVirtualSettings_GetPenetrationRecoverySpeed(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetPredictiveContactDistance")]
        public static partial float CharacterVirtualSettings_GetPredictiveContactDistance(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_GetShapeOffset")]
        public static partial float3 CharacterVirtualSettings_GetShapeOffset(CharacterVirtualSettings self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetBackFaceMode")]
        public static partial void CharacterVirtualSettings_SetBackFaceMode(CharacterVirtualSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetCharacterPadding")]
        public static partial void CharacterVirtualSettings_SetCharacterPadding(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetCollisionTolerance")]
        public static partial void CharacterVirtualSettings_SetCollisionTolerance(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetHitReductionCosMaxAngle")]
        public static partial void CharacterVirtualSettings_SetHitReductionCosMaxAngle(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetID")]
        public static partial void CharacterVirtualSettings_SetID(CharacterVirtualSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetInnerBodyIDOverride")]
        public static partial void CharacterVirtualSettings_SetInnerBodyIDOverride(CharacterVirtualSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetInnerBodyLayer")]
        public static partial void CharacterVirtualSettings_SetInnerBodyLayer(CharacterVirtualSettings self, ushort value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetInnerBodyShape")]
        public static partial void CharacterVirtualSettings_SetInnerBodyShape(CharacterVirtualSettings self, Shape value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMass")]
        public static partial void CharacterVirtualSettings_SetMass(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMaxCollisionIterations")]
        public static partial void CharacterVirtualSettings_SetMaxCollisionIterations(CharacterVirtualSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMaxConstraintIterations")]
        public static partial void CharacterVirtualSettings_SetMaxConstraintIterations(CharacterVirtualSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMaxNumHits")]
        public static partial void CharacterVirtualSettings_SetMaxNumHits(CharacterVirtualSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMaxStrength")]
        public static partial void CharacterVirtualSettings_SetMaxStrength(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetMinTimeRemaining")]
        public static partial void CharacterVirtualSettings_SetMinTimeRemaining(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetPenetrationRecoverySpeed")]
        public static partial void CharacterVirtualSettings_SetPenetrationRecoverySpeed(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetPredictiveContactDistance")]
        public static partial void CharacterVirtualSettings_SetPredictiveContactDistance(CharacterVirtualSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtualSettings_SetShapeOffset")]
        public static partial void CharacterVirtualSettings_SetShapeOffset(CharacterVirtualSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_CanWalkStairs")]
        public static partial Bool8 CharacterVirtual_CanWalkStairs(CharacterVirtual self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_CancelVelocityTowardsSteepSlopes")]
        public static partial float3 CharacterVirtual_CancelVelocityTowardsSteepSlopes(CharacterVirtual self, float3 desiredVelocity);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_CheckCollision")]
        public static partial uint CharacterVirtual_CheckCollision(CharacterVirtual self, float3 position, floatQuat rotation, float3 movementDirection, float maxSeparationDistance, Shape shape, float3 baseOffset, CollideShapeResult* results, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_Create")]
        public static partial CharacterVirtual CharacterVirtual_Create(CharacterVirtualSettings settings, float3 position, floatQuat rotation, ulong userData, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_Create_2")]
        public static partial CharacterVirtual CharacterVirtual_Create_2(CharacterVirtualSettings settings, float3 position, floatQuat rotation, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_FinishTrackingContactChanges")]
        public static partial void CharacterVirtual_FinishTrackingContactChanges(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetCenterOfMassPosition")]
        public static partial float3 CharacterVirtual_GetCenterOfMassPosition(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetCenterOfMassTransform")]
        public static partial float4x4 CharacterVirtual_GetCenterOfMassTransform(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetCharacterPadding")]
        public static partial float CharacterVirtual_GetCharacterPadding(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetCharacterVirtualSettings")]
        public static partial CharacterVirtualSettings CharacterVirtual_GetCharacterVirtualSettings(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetDrawConstraints")]
        public static partial Bool8 CharacterVirtual_GetDrawConstraints();
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetDrawStickToFloor")]
        public static partial Bool8 CharacterVirtual_GetDrawStickToFloor();
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetDrawSupportingVolume")]
        public static partial Bool8 CharacterVirtual_GetDrawSupportingVolume();
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetDrawWalkStairs")]
        public static partial Bool8 CharacterVirtual_GetDrawWalkStairs();
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetEnhancedInternalEdgeRemoval")]
        public static partial Bool8 CharacterVirtual_GetEnhancedInternalEdgeRemoval(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetHitReductionCosMaxAngle")]
        public static partial float CharacterVirtual_GetHitReductionCosMaxAngle(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetID")]
        public static partial uint CharacterVirtual_GetID(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetInnerBodyID")]
        public static partial uint CharacterVirtual_GetInnerBodyID(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetLinearVelocity")]
        public static partial float3 CharacterVirtual_GetLinearVelocity(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetListener")]
        public static partial CharacterContactListener CharacterVirtual_GetListener(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetMass")]
        public static partial float CharacterVirtual_GetMass(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetMaxHitsExceeded")]
        public static partial Bool8 CharacterVirtual_GetMaxHitsExceeded(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetMaxNumHits")]
        public static partial uint CharacterVirtual_GetMaxNumHits(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetMaxStrength")]
        public static partial float CharacterVirtual_GetMaxStrength(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetPenetrationRecoverySpeed")]
        public static partial float CharacterVirtual_GetPenetrationRecoverySpeed(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetPosition")]
        public static partial float3 CharacterVirtual_GetPosition(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetRotation")]
        public static partial floatQuat CharacterVirtual_GetRotation(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetShapeOffset")]
        public static partial float3 CharacterVirtual_GetShapeOffset(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetTransformedShape")]
        public static partial TransformedShape CharacterVirtual_GetTransformedShape(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetUserData")]
        public static partial ulong CharacterVirtual_GetUserData(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_GetWorldTransform")]
        public static partial float4x4 CharacterVirtual_GetWorldTransform(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_HasCollidedWith")]
        public static partial Bool8 CharacterVirtual_HasCollidedWith(CharacterVirtual self, uint body);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_HasCollidedWith_2")]
        public static partial Bool8 CharacterVirtual_HasCollidedWith_2(CharacterVirtual self, CharacterVirtual character);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_RefreshContacts")]
        public static partial void CharacterVirtual_RefreshContacts(CharacterVirtual self, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetCharacterVsCharacterCollision")]
        public static partial void CharacterVirtual_SetCharacterVsCharacterCollision(CharacterVirtual self, CharacterVsCharacterCollision characterVsCharacterCollision);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetDrawConstraints")]
        public static partial void CharacterVirtual_SetDrawConstraints(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetDrawStickToFloor")]
        public static partial void CharacterVirtual_SetDrawStickToFloor(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetDrawSupportingVolume")]
        public static partial void CharacterVirtual_SetDrawSupportingVolume(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetDrawWalkStairs")]
        public static partial void CharacterVirtual_SetDrawWalkStairs(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetEnhancedInternalEdgeRemoval")]
        public static partial void CharacterVirtual_SetEnhancedInternalEdgeRemoval(CharacterVirtual self, Bool8 apply);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetHitReductionCosMaxAngle")]
        public static partial void CharacterVirtual_SetHitReductionCosMaxAngle(CharacterVirtual self, float cosMaxAngle);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetInnerBodyShape")]
        public static partial void CharacterVirtual_SetInnerBodyShape(CharacterVirtual self, Shape shape);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetLinearVelocity")]
        public static partial void CharacterVirtual_SetLinearVelocity(CharacterVirtual self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetListener")]
        public static partial void CharacterVirtual_SetListener(CharacterVirtual self, CharacterContactListener listener);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetMass")]
        public static partial void CharacterVirtual_SetMass(CharacterVirtual self, float mass);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetMaxNumHits")]
        public static partial void CharacterVirtual_SetMaxNumHits(CharacterVirtual self, uint maxHits);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetMaxStrength")]
        public static partial void CharacterVirtual_SetMaxStrength(CharacterVirtual self, float maxStrength);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetPenetrationRecoverySpeed")]
        public static partial void CharacterVirtual_SetPenetrationRecoverySpeed(CharacterVirtual self, float speed);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetPosition")]
        public static partial void CharacterVirtual_SetPosition(CharacterVirtual self, float3 position);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetRotation")]
        public static partial void CharacterVirtual_SetRotation(CharacterVirtual self, floatQuat rotation);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetShape")]
        public static partial Bool8 CharacterVirtual_SetShape(CharacterVirtual self, Shape shape, float maxPenetrationDepth, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetShapeOffset")]
        public static partial void CharacterVirtual_SetShapeOffset(CharacterVirtual self, float3 shapeOffset);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_SetUserData")]
        public static partial void CharacterVirtual_SetUserData(CharacterVirtual self, ulong userData);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_StartTrackingContactChanges")]
        public static partial void CharacterVirtual_StartTrackingContactChanges(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_StickToFloor")]
        public static partial Bool8 CharacterVirtual_StickToFloor(CharacterVirtual self, float3 stepDown, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_Update")]
        public static partial void CharacterVirtual_Update(CharacterVirtual self, float deltaTime, float3 gravity, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_UpdateGroundVelocity")]
        public static partial void CharacterVirtual_UpdateGroundVelocity(CharacterVirtual self);
        [LibraryImport("jolt", EntryPoint = "CharacterVirtual_WalkStairs")]
        public static partial Bool8 CharacterVirtual_WalkStairs(CharacterVirtual self, float deltaTime, float3 stepUp, float3 stepForward, float3 stepForwardTest, float3 stepDownExtra, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollisionSimple_Add")]
        public static partial void CharacterVsCharacterCollisionSimple_Add(CharacterVsCharacterCollisionSimple self, CharacterVirtual character);
        [LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollisionSimple_Create")]
        public static partial CharacterVsCharacterCollisionSimple CharacterVsCharacterCollisionSimple_Create();
        [LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollisionSimple_Destroy")]
        public static partial void CharacterVsCharacterCollisionSimple_Destroy(CharacterVsCharacterCollisionSimple self);
        [LibraryImport("jolt", EntryPoint = "CharacterVsCharacterCollisionSimple_Remove")]
        public static partial void CharacterVsCharacterCollisionSimple_Remove(CharacterVsCharacterCollisionSimple self, CharacterVirtual character);
        [LibraryImport("jolt", EntryPoint = "Character_Activate")]
        public static partial void Character_Activate(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_AddImpulse")]
        public static partial void Character_AddImpulse(Character self, float3 impulse, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_AddLinearVelocity")]
        public static partial void Character_AddLinearVelocity(Character self, float3 linearVelocity, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_AddToPhysicsSystem")]
        public static partial void Character_AddToPhysicsSystem(Character self, Activation activationMode, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_CheckCollision")]
        public static partial uint Character_CheckCollision(Character self, float3 position, floatQuat rotation, float3 movementDirection, float maxSeparationDistance, Shape shape, float3 baseOffset, CollideShapeResult* results, uint resultsLength, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_Create")]
        public static partial Character Character_Create(CharacterSettings settings, float3 position, floatQuat rotation, ulong userData, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "Character_GetBodyID")]
        public static partial uint Character_GetBodyID(Character self);
        [LibraryImport("jolt", EntryPoint = "Character_GetCenterOfMassPosition")]
        public static partial float3 Character_GetCenterOfMassPosition(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetCharacterSettings")]
        public static partial CharacterSettings Character_GetCharacterSettings(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetLayer")]
        public static partial ushort Character_GetLayer(Character self);
        [LibraryImport("jolt", EntryPoint = "Character_GetLinearVelocity")]
        public static partial float3 Character_GetLinearVelocity(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetPosition")]
        public static partial float3 Character_GetPosition(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetRotation")]
        public static partial floatQuat Character_GetRotation(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetTransformedShape")]
        public static partial TransformedShape Character_GetTransformedShape(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_GetWorldTransform")]
        public static partial float4x4 Character_GetWorldTransform(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_PostSimulation")]
        public static partial void Character_PostSimulation(Character self, float maxSeparationDistance, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_RemoveFromPhysicsSystem")]
        public static partial void Character_RemoveFromPhysicsSystem(Character self, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetLayer")]
        public static partial void Character_SetLayer(Character self, ushort layer, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetLinearAndAngularVelocity")]
        public static partial void Character_SetLinearAndAngularVelocity(Character self, float3 linearVelocity, float3 angularVelocity, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetLinearVelocity")]
        public static partial void Character_SetLinearVelocity(Character self, float3 linearVelocity, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetPosition")]
        public static partial void Character_SetPosition(Character self, float3 position, Activation activationMode, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetPositionAndRotation")]
        public static partial void Character_SetPositionAndRotation(Character self, float3 position, floatQuat rotation, Activation activationMode, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetRotation")]
        public static partial void Character_SetRotation(Character self, floatQuat rotation, Activation activationMode, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "Character_SetShape")]
        public static partial Bool8 Character_SetShape(Character self, Shape shape, float maxPenetrationDepth, Bool8 lockBodies);
        [LibraryImport("jolt", EntryPoint = "CollideConvexVsTriangles_Collide")]
        public static partial void CollideConvexVsTriangles_Collide(CollideConvexVsTriangles self, float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_Create")]
        public static partial CollideSettingsBase CollideSettingsBase_Create();
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_Destroy")]
        public static partial void CollideSettingsBase_Destroy(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_GetActiveEdgeMode")]
        public static partial ActiveEdgeMode CollideSettingsBase_GetActiveEdgeMode(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_GetActiveEdgeMovementDirection")]
        public static partial float3 CollideSettingsBase_GetActiveEdgeMovementDirection(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_GetCollectFacesMode")]
        public static partial CollectFacesMode CollideSettingsBase_GetCollectFacesMode(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_GetCollisionTolerance")]
        public static partial float CollideSettingsBase_GetCollisionTolerance(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_GetPenetrationTolerance")]
        public static partial float CollideSettingsBase_GetPenetrationTolerance(CollideSettingsBase self);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_SetActiveEdgeMode")]
        public static partial void CollideSettingsBase_SetActiveEdgeMode(CollideSettingsBase self, ActiveEdgeMode value);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_SetActiveEdgeMovementDirection")]
        public static partial void CollideSettingsBase_SetActiveEdgeMovementDirection(CollideSettingsBase self, float3 value);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_SetCollectFacesMode")]
        public static partial void CollideSettingsBase_SetCollectFacesMode(CollideSettingsBase self, CollectFacesMode value);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_SetCollisionTolerance")]
        public static partial void CollideSettingsBase_SetCollisionTolerance(CollideSettingsBase self, float value);
        [LibraryImport("jolt", EntryPoint = "CollideSettingsBase_SetPenetrationTolerance")]
        public static partial void CollideSettingsBase_SetPenetrationTolerance(CollideSettingsBase self, float value);
        [LibraryImport("jolt", EntryPoint = "CollideShapeResult_Create")]
        public static partial CollideShapeResult CollideShapeResult_Create();
        [LibraryImport("jolt", EntryPoint = "CollideShapeResult_Create_2")]
        public static partial CollideShapeResult CollideShapeResult_Create_2(float3 contactPointOn1, float3 contactPointOn2, float3 penetrationAxis, float penetrationDepth, uint subShapeID1, uint subShapeID2, uint bodyID2);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_Create")]
        public static partial CollideShapeSettings CollideShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_Destroy")]
        public static partial void CollideShapeSettings_Destroy(CollideShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_GetBackFaceMode")]
        public static partial BackFaceMode CollideShapeSettings_GetBackFaceMode(CollideShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_GetInternalEdgeRemovalVertexToleranceSq")]
        public static partial float CollideShapeSettings_GetInternalEdgeRemovalVertexToleranceSq(CollideShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_GetMaxSeparationDistance")]
        public static partial float CollideShapeSettings_GetMaxSeparationDistance(CollideShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_SetBackFaceMode")]
        public static partial void CollideShapeSettings_SetBackFaceMode(CollideShapeSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_SetInternalEdgeRemovalVertexToleranceSq")]
        public static partial void CollideShapeSettings_SetInternalEdgeRemovalVertexToleranceSq(CollideShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CollideShapeSettings_SetMaxSeparationDistance")]
        public static partial void CollideShapeSettings_SetMaxSeparationDistance(CollideShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_Create")]
        public static partial CollideSoftBodyVertexIterator CollideSoftBodyVertexIterator_Create();
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_Create_2")]
        public static partial CollideSoftBodyVertexIterator CollideSoftBodyVertexIterator_Create_2(SoftBodyVertex* vertices);
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_Destroy")]
        public static partial void CollideSoftBodyVertexIterator_Destroy(CollideSoftBodyVertexIterator self);
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_GetInvMass")]
        public static partial float CollideSoftBodyVertexIterator_GetInvMass(CollideSoftBodyVertexIterator self);
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_GetPosition")]
        public static partial float3 CollideSoftBodyVertexIterator_GetPosition(CollideSoftBodyVertexIterator self);
        [LibraryImport("jolt", EntryPoint = "CollideSoftBodyVertexIterator_UpdatePenetration")]
        public static partial Bool8 CollideSoftBodyVertexIterator_UpdatePenetration(CollideSoftBodyVertexIterator self, float largestPenetration);
        [LibraryImport("jolt", EntryPoint = "CollideSphereVsTriangles_Collide")]
        public static partial void CollideSphereVsTriangles_Collide(CollideSphereVsTriangles self, float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2);
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastRay_Create")]
        public static partial CollisionCollectorTraitsCastRay CollisionCollectorTraitsCastRay_Create();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastRay_Destroy")]
        public static partial void CollisionCollectorTraitsCastRay_Destroy(CollisionCollectorTraitsCastRay self);
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastRay_GetInitialEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCastRay_GetInitialEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastRay_GetShouldEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCastRay_GetShouldEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastShape_Create")]
        public static partial CollisionCollectorTraitsCastShape CollisionCollectorTraitsCastShape_Create();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastShape_Destroy")]
        public static partial void CollisionCollectorTraitsCastShape_Destroy(CollisionCollectorTraitsCastShape self);
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastShape_GetInitialEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCastShape_GetInitialEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCastShape_GetShouldEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCastShape_GetShouldEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCollideShape_Create")]
        public static partial CollisionCollectorTraitsCollideShape CollisionCollectorTraitsCollideShape_Create();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCollideShape_Destroy")]
        public static partial void CollisionCollectorTraitsCollideShape_Destroy(CollisionCollectorTraitsCollideShape self);
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCollideShape_GetInitialEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCollideShape_GetInitialEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionCollectorTraitsCollideShape_GetShouldEarlyOutFraction")]
        public static partial float CollisionCollectorTraitsCollideShape_GetShouldEarlyOutFraction();
        [LibraryImport("jolt", EntryPoint = "CollisionDispatch_Create")]
        public static partial CollisionDispatch CollisionDispatch_Create();
        [LibraryImport("jolt", EntryPoint = "CollisionDispatch_Destroy")]
        public static partial void CollisionDispatch_Destroy(CollisionDispatch self);
        [LibraryImport("jolt", EntryPoint = "CollisionDispatch_Init")]
        public static partial void CollisionDispatch_Init();
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_CanCollide")]
        public static partial Bool8 CollisionGroup_CanCollide(CollisionGroup self, CollisionGroup other);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_Create")]
        public static partial CollisionGroup CollisionGroup_Create();
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_Create_2")]
        public static partial CollisionGroup CollisionGroup_Create_2(GroupFilter filter, uint groupID, uint subGroupID);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_Destroy")]
        public static partial void CollisionGroup_Destroy(CollisionGroup self);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetGroupFilter")]
        public static partial GroupFilter CollisionGroup_GetGroupFilter(CollisionGroup self);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetGroupID")]
        public static partial uint CollisionGroup_GetGroupID(CollisionGroup self);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetInvalid")]
        public static partial CollisionGroup CollisionGroup_GetInvalid();
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetInvalidGroup")]
        public static partial uint CollisionGroup_GetInvalidGroup();
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetInvalidSubGroup")]
        public static partial uint CollisionGroup_GetInvalidSubGroup();
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_GetSubGroupID")]
        public static partial uint CollisionGroup_GetSubGroupID(CollisionGroup self);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_RestoreBinaryState")]
        public static partial void CollisionGroup_RestoreBinaryState(CollisionGroup self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_SaveBinaryState")]
        public static partial void CollisionGroup_SaveBinaryState(CollisionGroup self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_SetGroupFilter")]
        public static partial void CollisionGroup_SetGroupFilter(CollisionGroup self, GroupFilter filter);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_SetGroupID")]
        public static partial void CollisionGroup_SetGroupID(CollisionGroup self, uint id);
        [LibraryImport("jolt", EntryPoint = "CollisionGroup_SetSubGroupID")]
        public static partial void CollisionGroup_SetSubGroupID(CollisionGroup self, uint id);
        [LibraryImport("jolt", EntryPoint = "CompoundShapeSettings_AddShape")]
        public static partial void CompoundShapeSettings_AddShape(CompoundShapeSettings self, float3 position, floatQuat rotation, ShapeSettings shape, uint userData);
        [LibraryImport("jolt", EntryPoint = "CompoundShapeSettings_AddShape_2")]
        public static partial void CompoundShapeSettings_AddShape_2(CompoundShapeSettings self, float3 position, floatQuat rotation, Shape shape, uint userData);
        [LibraryImport("jolt", EntryPoint = "CompoundShape_GetIntersectingSubShapes_2")]
        public static partial int CompoundShape_GetIntersectingSubShapes_2(CompoundShape self, OrientedBox box, uint* subShapeIndices_native, int subShapeIndicesLength);
        [LibraryImport("jolt", EntryPoint = "CompoundShape_GetNumSubShapes")]
        public static partial uint CompoundShape_GetNumSubShapes(CompoundShape self);
        [LibraryImport("jolt", EntryPoint = "CompoundShape_IsSubShapeIDValid")]
        public static partial Bool8 CompoundShape_IsSubShapeIDValid(CompoundShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "CompoundShape_Register")]
        public static partial void CompoundShape_Register();
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_Create")]
        public static partial ConeConstraintSettings ConeConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetHalfConeAngle")]
        public static partial float ConeConstraintSettings_GetHalfConeAngle(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetPoint1")]
        public static partial float3 ConeConstraintSettings_GetPoint1(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetPoint2")]
        public static partial float3 ConeConstraintSettings_GetPoint2(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetSpace")]
        public static partial ConstraintSpace ConeConstraintSettings_GetSpace(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetTwistAxis1")]
        public static partial float3 ConeConstraintSettings_GetTwistAxis1(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_GetTwistAxis2")]
        public static partial float3 ConeConstraintSettings_GetTwistAxis2(ConeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetHalfConeAngle")]
        public static partial void ConeConstraintSettings_SetHalfConeAngle(ConeConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetPoint1")]
        public static partial void ConeConstraintSettings_SetPoint1(ConeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetPoint2")]
        public static partial void ConeConstraintSettings_SetPoint2(ConeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetSpace")]
        public static partial void ConeConstraintSettings_SetSpace(ConeConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetTwistAxis1")]
        public static partial void ConeConstraintSettings_SetTwistAxis1(ConeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraintSettings_SetTwistAxis2")]
        public static partial void ConeConstraintSettings_SetTwistAxis2(ConeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "ConeConstraint_Create")]
        public static partial ConeConstraint ConeConstraint_Create(Body body1, Body body2, ConeConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "ConeConstraint_GetCosHalfConeAngle")]
        public static partial float ConeConstraint_GetCosHalfConeAngle(ConeConstraint self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraint_GetTotalLambdaPosition")]
        public static partial float3 ConeConstraint_GetTotalLambdaPosition(ConeConstraint self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraint_GetTotalLambdaRotation")]
        public static partial float ConeConstraint_GetTotalLambdaRotation(ConeConstraint self);
        [LibraryImport("jolt", EntryPoint = "ConeConstraint_SetHalfConeAngle")]
        public static partial void ConeConstraint_SetHalfConeAngle(ConeConstraint self, float halfConeAngle);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_Add")]
        public static partial void ConstraintManager_Add(ConstraintManager self, Constraint* constraints, int number);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_BuildIslands")]
        public static partial void ConstraintManager_BuildIslands(Constraint* activeConstraints, uint numActiveConstraints, IslandBuilder builder, BodyManager bodyManager);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_DrawConstraintLimits")]
        public static partial void ConstraintManager_DrawConstraintLimits(ConstraintManager self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_DrawConstraintReferenceFrame")]
        public static partial void ConstraintManager_DrawConstraintReferenceFrame(ConstraintManager self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_DrawConstraints")]
        public static partial void ConstraintManager_DrawConstraints(ConstraintManager self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_GetConstraints")]
        public static partial nint ConstraintManager_GetConstraints(ConstraintManager self);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_GetNumConstraints")]
        public static partial uint ConstraintManager_GetNumConstraints(ConstraintManager self);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_LockAllConstraints")]
        public static partial void ConstraintManager_LockAllConstraints(ConstraintManager self);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_Remove")]
        public static partial void ConstraintManager_Remove(ConstraintManager self, Constraint* constraint, int number);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_SetupVelocityConstraints")]
        public static partial void ConstraintManager_SetupVelocityConstraints(Constraint* activeConstraints, uint numActiveConstraints, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_SolvePositionConstraints")]
        public static partial Bool8 ConstraintManager_SolvePositionConstraints(Constraint* activeConstraints, uint* constraintIdxBegin, uint* constraintIdxEnd, float deltaTime, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_SolveVelocityConstraints")]
        public static partial Bool8 ConstraintManager_SolveVelocityConstraints(Constraint* activeConstraints, uint* constraintIdxBegin, uint* constraintIdxEnd, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_SortConstraints")]
        public static partial void ConstraintManager_SortConstraints(Constraint* activeConstraints, uint* constraintIdxBegin, uint* constraintIdxEnd);
        [LibraryImport("jolt", EntryPoint = "ConstraintManager_UnlockAllConstraints")]
        public static partial void ConstraintManager_UnlockAllConstraints(ConstraintManager self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_AddRef")]
        public static partial void ConstraintSettings_AddRef(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_AsSwingTwistConstraintSettings")]
        public static partial SwingTwistConstraintSettings ConstraintSettings_AsSwingTwistConstraintSettings(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_CastTo")]
        public static partial Ptr ConstraintSettings_CastTo(ConstraintSettings self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetConstraintPriority")]
        public static partial uint ConstraintSettings_GetConstraintPriority(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetDrawConstraintSize")]
        public static partial float ConstraintSettings_GetDrawConstraintSize(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetEnabled")]
        public static partial Bool8 ConstraintSettings_GetEnabled(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetNumPositionStepsOverride")]
        public static partial uint ConstraintSettings_GetNumPositionStepsOverride(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetNumVelocityStepsOverride")]
        public static partial uint ConstraintSettings_GetNumVelocityStepsOverride(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetRTTI")]
        public static partial RTTI ConstraintSettings_GetRTTI(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetRefCount")]
        public static partial uint ConstraintSettings_GetRefCount(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_GetUserData")]
        public static partial ulong ConstraintSettings_GetUserData(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_Release")]
        public static partial void ConstraintSettings_Release(ConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_RestoreFromBinaryState")]
        public static partial ConstraintSettings ConstraintSettings_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SaveBinaryState")]
        public static partial void ConstraintSettings_SaveBinaryState(ConstraintSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetConstraintPriority")]
        public static partial void ConstraintSettings_SetConstraintPriority(ConstraintSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetDrawConstraintSize")]
        public static partial void ConstraintSettings_SetDrawConstraintSize(ConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetEnabled")]
        public static partial void ConstraintSettings_SetEnabled(ConstraintSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetNumPositionStepsOverride")]
        public static partial void ConstraintSettings_SetNumPositionStepsOverride(ConstraintSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetNumVelocityStepsOverride")]
        public static partial void ConstraintSettings_SetNumVelocityStepsOverride(ConstraintSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "ConstraintSettings_SetUserData")]
        public static partial void ConstraintSettings_SetUserData(ConstraintSettings self, ulong value);
        [LibraryImport("jolt", EntryPoint = "Constraint_AddRef")]
        public static partial void Constraint_AddRef(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsConeConstraint")]
        public static partial ConeConstraint Constraint_AsConeConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsDistanceConstraint")]
        public static partial DistanceConstraint Constraint_AsDistanceConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsFixedConstraint")]
        public static partial FixedConstraint Constraint_AsFixedConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsGearConstraint")]
        public static partial GearConstraint Constraint_AsGearConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsHingeConstraint")]
        public static partial HingeConstraint Constraint_AsHingeConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsPathConstraint")]
        public static partial PathConstraint Constraint_AsPathConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsPointConstraint")]
        public static partial PointConstraint Constraint_AsPointConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsPulleyConstraint")]
        public static partial PulleyConstraint Constraint_AsPulleyConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsRackAndPinionConstraint")]
        public static partial RackAndPinionConstraint Constraint_AsRackAndPinionConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsSixDOFConstraint")]
        public static partial SixDOFConstraint Constraint_AsSixDOFConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsSliderConstraint")]
        public static partial SliderConstraint Constraint_AsSliderConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsSwingTwistConstraint")]
        public static partial SwingTwistConstraint Constraint_AsSwingTwistConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsTwoBodyConstraint")]
        public static partial TwoBodyConstraint Constraint_AsTwoBodyConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_AsVehicleConstraint")]
        public static partial VehicleConstraint Constraint_AsVehicleConstraint(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_BuildIslandSplits")]
        public static partial uint Constraint_BuildIslandSplits(Constraint self, LargeIslandSplitter splitter);
        [LibraryImport("jolt", EntryPoint = "Constraint_BuildIslands")]
        public static partial void Constraint_BuildIslands(Constraint self, uint constraintIndex, IslandBuilder builder, BodyManager bodyManager);
        [LibraryImport("jolt", EntryPoint = "Constraint_DrawConstraint")]
        public static partial void Constraint_DrawConstraint(Constraint self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "Constraint_DrawConstraintLimits")]
        public static partial void Constraint_DrawConstraintLimits(Constraint self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "Constraint_DrawConstraintReferenceFrame")]
        public static partial void Constraint_DrawConstraintReferenceFrame(Constraint self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetConstraintPriority")]
        public static partial uint Constraint_GetConstraintPriority(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetConstraintSettings")]
        public static partial ConstraintSettings Constraint_GetConstraintSettings(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetConstraintType")]
        public static partial ConstraintType Constraint_GetConstraintType(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetDrawConstraintSize")]
        public static partial float Constraint_GetDrawConstraintSize(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetEnabled")]
        public static partial Bool8 Constraint_GetEnabled(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetNumPositionStepsOverride")]
        public static partial uint Constraint_GetNumPositionStepsOverride(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetNumVelocityStepsOverride")]
        public static partial uint Constraint_GetNumVelocityStepsOverride(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetRefCount")]
        public static partial uint Constraint_GetRefCount(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetSubType")]
        public static partial ConstraintSubType Constraint_GetSubType(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_GetUserData")]
        public static partial ulong Constraint_GetUserData(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_IsActive")]
        public static partial Bool8 Constraint_IsActive(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_NotifyShapeChanged")]
        public static partial void Constraint_NotifyShapeChanged(Constraint self, uint bodyID, float3 deltaCOM);
        [LibraryImport("jolt", EntryPoint = "Constraint_Release")]
        public static partial void Constraint_Release(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_ResetWarmStart")]
        public static partial void Constraint_ResetWarmStart(Constraint self);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetConstraintPriority")]
        public static partial void Constraint_SetConstraintPriority(Constraint self, uint priority);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetDrawConstraintSize")]
        public static partial void Constraint_SetDrawConstraintSize(Constraint self, float size);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetEnabled")]
        public static partial void Constraint_SetEnabled(Constraint self, Bool8 enabled);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetNumPositionStepsOverride")]
        public static partial void Constraint_SetNumPositionStepsOverride(Constraint self, uint n);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetNumVelocityStepsOverride")]
        public static partial void Constraint_SetNumVelocityStepsOverride(Constraint self, uint n);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetUserData")]
        public static partial void Constraint_SetUserData(Constraint self, ulong userData);
        [LibraryImport("jolt", EntryPoint = "Constraint_SetupVelocityConstraint")]
        public static partial void Constraint_SetupVelocityConstraint(Constraint self, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "Constraint_SolvePositionConstraint")]
        public static partial Bool8 Constraint_SolvePositionConstraint(Constraint self, float deltaTime, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "Constraint_SolveVelocityConstraint")]
        public static partial Bool8 Constraint_SolveVelocityConstraint(Constraint self, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "Constraint_WarmStartVelocityConstraint")]
        public static partial void Constraint_WarmStartVelocityConstraint(Constraint self, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerClear")]
        public static partial void ContactEventListenerClear(nint arg0);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerCreate")]
        public static partial nint ContactEventListenerCreate(uint capacity, uint mask);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerDestroy")]
        public static partial void ContactEventListenerDestroy(nint native);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerDrain")]
        public static partial uint ContactEventListenerDrain(nint native, ContactEvent* destination, uint eventsLength, uint* remainingCount);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerGetBase")]
        public static partial ContactListener ContactEventListenerGetBase(nint listener);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerGetCapacity")]
        public static partial uint ContactEventListenerGetCapacity(nint arg0);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerGetDropped")]
        public static partial uint ContactEventListenerGetDropped(nint arg0);
        [LibraryImport("jolt", EntryPoint = "ContactEventListenerGetPending")]
        public static partial uint ContactEventListenerGetPending(nint arg0);
        [LibraryImport("jolt", EntryPoint = "ContactListener_Create")]
        public static partial ContactListener ContactListener_Create();
        [LibraryImport("jolt", EntryPoint = "ContactListener_Destroy")]
        public static partial void ContactListener_Destroy(ContactListener self);
        [LibraryImport("jolt", EntryPoint = "ContactListener_DestroyProxy")]
        public static partial void ContactListener_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder2D_Create")]
        public static partial ConvexHullBuilder2D ConvexHullBuilder2D_Create(float3* positions, nuint positionsLength);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder2D_Destroy")]
        public static partial void ConvexHullBuilder2D_Destroy(ConvexHullBuilder2D self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder_ContainsFace")]
        public static partial Bool8 ConvexHullBuilder_ContainsFace(ConvexHullBuilder self, int* indices, nuint indicesLength);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder_Create")]
        public static partial ConvexHullBuilder ConvexHullBuilder_Create(float3* positions, nuint positionsLength);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder_Destroy")]
        public static partial void ConvexHullBuilder_Destroy(ConvexHullBuilder self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullBuilder_GetNumVerticesUsed")]
        public static partial int ConvexHullBuilder_GetNumVerticesUsed(ConvexHullBuilder self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_Create")]
        public static partial ConvexHullShapeSettings ConvexHullShapeSettings_Create(float3* points, nuint pointsLength, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_Create_2")]
        public static partial ConvexHullShapeSettings ConvexHullShapeSettings_Create_2();
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_GetHullTolerance")]
        public static partial float ConvexHullShapeSettings_GetHullTolerance(ConvexHullShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_GetMaxConvexRadius")]
        public static partial float ConvexHullShapeSettings_GetMaxConvexRadius(ConvexHullShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_GetMaxErrorConvexRadius")]
        public static partial float ConvexHullShapeSettings_GetMaxErrorConvexRadius(ConvexHullShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_GetPoints")]
        public static partial nint ConvexHullShapeSettings_GetPoints(ConvexHullShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_SetHullTolerance")]
        public static partial void ConvexHullShapeSettings_SetHullTolerance(ConvexHullShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_SetMaxConvexRadius")]
        public static partial void ConvexHullShapeSettings_SetMaxConvexRadius(ConvexHullShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_SetMaxErrorConvexRadius")]
        public static partial void ConvexHullShapeSettings_SetMaxErrorConvexRadius(ConvexHullShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShapeSettings_SetPoints")]
        public static partial void ConvexHullShapeSettings_SetPoints(ConvexHullShapeSettings self, float3* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_Create")]
        public static partial ConvexHullShape ConvexHullShape_Create();
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_Create_2")]
        public static partial ConvexHullShape ConvexHullShape_Create_2(ConvexHullShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetConvexRadius")]
        public static partial float ConvexHullShape_GetConvexRadius(ConvexHullShape self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetDrawFaceOutlines")]
        public static partial Bool8 ConvexHullShape_GetDrawFaceOutlines();
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetMaxPointsInHull")]
        public static partial int ConvexHullShape_GetMaxPointsInHull();
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetNumFaces")]
        public static partial uint ConvexHullShape_GetNumFaces(ConvexHullShape self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_GetNumPoints")]
        public static partial uint ConvexHullShape_GetNumPoints(ConvexHullShape self);
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_Register")]
        public static partial void ConvexHullShape_Register();
        [LibraryImport("jolt", EntryPoint = "ConvexHullShape_SetDrawFaceOutlines")]
        public static partial void ConvexHullShape_SetDrawFaceOutlines(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "ConvexShapeSettings_GetDensity")]
        public static partial float ConvexShapeSettings_GetDensity(ConvexShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexShapeSettings_GetMaterial")]
        public static partial PhysicsMaterial ConvexShapeSettings_GetMaterial(ConvexShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ConvexShapeSettings_SetDensity")]
        public static partial void ConvexShapeSettings_SetDensity(ConvexShapeSettings self, float density);
        [LibraryImport("jolt", EntryPoint = "ConvexShapeSettings_SetMaterial")]
        public static partial void ConvexShapeSettings_SetMaterial(ConvexShapeSettings self, PhysicsMaterial value);
        [LibraryImport("jolt", EntryPoint = "ConvexShape_GetDensity")]
        public static partial float ConvexShape_GetDensity(ConvexShape self);
        [LibraryImport("jolt", EntryPoint = "ConvexShape_GetMaterial")]
        public static partial PhysicsMaterial ConvexShape_GetMaterial(ConvexShape self);
        [LibraryImport("jolt", EntryPoint = "ConvexShape_Register")]
        public static partial void ConvexShape_Register();
        [LibraryImport("jolt", EntryPoint = "ConvexShape_SetDensity")]
        public static partial void ConvexShape_SetDensity(ConvexShape self, float density);
        [LibraryImport("jolt", EntryPoint = "ConvexShape_SetMaterial")]
        public static partial void ConvexShape_SetMaterial(ConvexShape self, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "Cos")]
        public static partial float Cos(float x);
        [LibraryImport("jolt", EntryPoint = "CountBits")]
        public static partial uint CountBits(uint value);
        [LibraryImport("jolt", EntryPoint = "CountLeadingZeros")]
        public static partial uint CountLeadingZeros(uint value);
        [LibraryImport("jolt", EntryPoint = "CountTrailingZeros")]
        public static partial uint CountTrailingZeros(uint value);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_Create")]
        public static partial CylinderShapeSettings CylinderShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_Create_2")]
        public static partial CylinderShapeSettings CylinderShapeSettings_Create_2(float halfHeight, float radius, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_GetConvexRadius")]
        public static partial float CylinderShapeSettings_GetConvexRadius(CylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_GetHalfHeight")]
        public static partial float CylinderShapeSettings_GetHalfHeight(CylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_GetRadius")]
        public static partial float CylinderShapeSettings_GetRadius(CylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_SetConvexRadius")]
        public static partial void CylinderShapeSettings_SetConvexRadius(CylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_SetHalfHeight")]
        public static partial void CylinderShapeSettings_SetHalfHeight(CylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CylinderShapeSettings_SetRadius")]
        public static partial void CylinderShapeSettings_SetRadius(CylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_Create")]
        public static partial CylinderShape CylinderShape_Create();
        [LibraryImport("jolt", EntryPoint = "CylinderShape_Create_2")]
        public static partial CylinderShape CylinderShape_Create_2(CylinderShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_Create_3")]
        public static partial CylinderShape CylinderShape_Create_3(float halfHeight, float radius, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_GetConvexRadius")]
        public static partial float CylinderShape_GetConvexRadius(CylinderShape self);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_GetHalfHeight")]
        public static partial float CylinderShape_GetHalfHeight(CylinderShape self);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_GetRadius")]
        public static partial float CylinderShape_GetRadius(CylinderShape self);
        [LibraryImport("jolt", EntryPoint = "CylinderShape_Register")]
        public static partial void CylinderShape_Register();
        [LibraryImport("jolt", EntryPoint = "DebugRendererPlayback_Create")]
        public static partial DebugRendererPlayback DebugRendererPlayback_Create(DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "DebugRendererPlayback_Destroy")]
        public static partial void DebugRendererPlayback_Destroy(DebugRendererPlayback self);
        [LibraryImport("jolt", EntryPoint = "DebugRendererPlayback_DrawFrame")]
        public static partial void DebugRendererPlayback_DrawFrame(DebugRendererPlayback self, uint frameNumber);
        [LibraryImport("jolt", EntryPoint = "DebugRendererPlayback_GetNumFrames")]
        public static partial uint DebugRendererPlayback_GetNumFrames(DebugRendererPlayback self);
        [LibraryImport("jolt", EntryPoint = "DebugRendererPlayback_Parse")]
        public static partial void DebugRendererPlayback_Parse(DebugRendererPlayback self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "DebugRendererRecorder_Create")]
        public static partial DebugRendererRecorder DebugRendererRecorder_Create(StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "DebugRendererRecorder_Destroy")]
        public static partial void DebugRendererRecorder_Destroy(DebugRendererRecorder self);
        [LibraryImport("jolt", EntryPoint = "DebugRendererRecorder_DrawText3D")]
        public static partial void DebugRendererRecorder_DrawText3D(DebugRendererRecorder self, float3 position, byte* str, uint color, float height);
        [LibraryImport("jolt", EntryPoint = "DebugRendererRecorder_DrawTriangle")]
        public static partial void DebugRendererRecorder_DrawTriangle(DebugRendererRecorder self, float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow);
        [LibraryImport("jolt", EntryPoint = "DebugRendererRecorder_EndFrame")]
        public static partial void DebugRendererRecorder_EndFrame(DebugRendererRecorder self);
        [LibraryImport("jolt", EntryPoint = "DebugRendererSimple_DestroyProxy")]
        public static partial void DebugRendererSimple_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "DebugRendererSimple_DrawTriangle")]
        public static partial void DebugRendererSimple_DrawTriangle(DebugRendererSimple self, float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow);
        [LibraryImport("jolt", EntryPoint = "DebugRendererSimple_SetCameraPos")]
        public static partial void DebugRendererSimple_SetCameraPos(DebugRendererSimple self, float3 cameraPos);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawArrow")]
        public static partial void DebugRenderer_DrawArrow(DebugRenderer self, float3 from, float3 to, uint color, float size);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawLine")]
        public static partial void DebugRenderer_DrawLine(DebugRenderer self, float3 from, float3 to, uint color);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawMarker")]
        public static partial void DebugRenderer_DrawMarker(DebugRenderer self, float3 position, uint color, float size);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawOpenCone")]
        public static partial void DebugRenderer_DrawOpenCone(DebugRenderer self, float3 top, float3 axis, float3 perpendicular, float halfAngle, float length, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawPie")]
        public static partial void DebugRenderer_DrawPie(DebugRenderer self, float3 center, float radius, float3 normal, float3 axis, float minAngle, float maxAngle, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawPlane")]
        public static partial void DebugRenderer_DrawPlane(DebugRenderer self, float3 point, float3 normal, uint color, float size);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawSphere")]
        public static partial void DebugRenderer_DrawSphere(DebugRenderer self, float3 center, float radius, uint color, DebugRenderer.CastShadow castShadow, DebugRenderer.DrawMode drawMode);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawText3D")]
        public static partial void DebugRenderer_DrawText3D(DebugRenderer self, float3 position, byte* str, uint color, float height);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawTriangle")]
        public static partial void DebugRenderer_DrawTriangle(DebugRenderer self, float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireBox_2")]
        public static partial void DebugRenderer_DrawWireBox_2(DebugRenderer self, OrientedBox box, uint color);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireSphere")]
        public static partial void DebugRenderer_DrawWireSphere(DebugRenderer self, float3 center, float radius, uint color, int level);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_DrawWireTriangle")]
        public static partial void DebugRenderer_DrawWireTriangle(DebugRenderer self, float3 v1, float3 v2, float3 v3, uint color);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_GetInstance")]
        public static partial DebugRenderer DebugRenderer_GetInstance();
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_NextFrame")]
        public static partial void DebugRenderer_NextFrame(DebugRenderer self);
        [LibraryImport("jolt", EntryPoint = "DebugRenderer_SetInstance")]
        public static partial void DebugRenderer_SetInstance(DebugRenderer value);
        [LibraryImport("jolt", EntryPoint = "DecoratedShapeSettings_GetInnerShape")]
        public static partial ShapeSettings DecoratedShapeSettings_GetInnerShape(DecoratedShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "DecoratedShapeSettings_GetInnerShapePtr")]
        public static partial Shape DecoratedShapeSettings_GetInnerShapePtr(DecoratedShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "DecoratedShapeSettings_SetInnerShape")]
        public static partial void DecoratedShapeSettings_SetInnerShape(DecoratedShapeSettings self, ShapeSettings value);
        [LibraryImport("jolt", EntryPoint = "DecoratedShapeSettings_SetInnerShapePtr")]
        public static partial void DecoratedShapeSettings_SetInnerShapePtr(DecoratedShapeSettings self, Shape value);
        [LibraryImport("jolt", EntryPoint = "DecoratedShape_GetInnerShape")]
        public static partial Shape DecoratedShape_GetInnerShape(DecoratedShape self);
        [LibraryImport("jolt", EntryPoint = "DefaultBroadPhaseLayerFilter_Create")]
        public static partial DefaultBroadPhaseLayerFilter DefaultBroadPhaseLayerFilter_Create(ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ushort layer);
        [LibraryImport("jolt", EntryPoint = "DefaultBroadPhaseLayerFilter_Destroy")]
        public static partial void DefaultBroadPhaseLayerFilter_Destroy(DefaultBroadPhaseLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "DefaultObjectLayerFilter_Create")]
        public static partial DefaultObjectLayerFilter DefaultObjectLayerFilter_Create(ObjectLayerPairFilter objectLayerPairFilter, ushort layer);
        [LibraryImport("jolt", EntryPoint = "DefaultObjectLayerFilter_Destroy")]
        public static partial void DefaultObjectLayerFilter_Destroy(DefaultObjectLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "DegreesToRadians")]
        public static partial float DegreesToRadians(float v);
        [LibraryImport("jolt", EntryPoint = "DifferenceOfProducts")]
        public static partial float DifferenceOfProducts(float a, float b, float c, float d);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_Create")]
        public static partial DistanceConstraintSettings DistanceConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetLimitsSpringSettings")]
        public static partial SpringSettings DistanceConstraintSettings_GetLimitsSpringSettings(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetMaxDistance")]
        public static partial float DistanceConstraintSettings_GetMaxDistance(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetMinDistance")]
        public static partial float DistanceConstraintSettings_GetMinDistance(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetPoint1")]
        public static partial float3 DistanceConstraintSettings_GetPoint1(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetPoint2")]
        public static partial float3 DistanceConstraintSettings_GetPoint2(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_GetSpace")]
        public static partial ConstraintSpace DistanceConstraintSettings_GetSpace(DistanceConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetLimitsSpringSettings")]
        public static partial void DistanceConstraintSettings_SetLimitsSpringSettings(DistanceConstraintSettings self, SpringSettings value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetMaxDistance")]
        public static partial void DistanceConstraintSettings_SetMaxDistance(DistanceConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetMinDistance")]
        public static partial void DistanceConstraintSettings_SetMinDistance(DistanceConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetPoint1")]
        public static partial void DistanceConstraintSettings_SetPoint1(DistanceConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetPoint2")]
        public static partial void DistanceConstraintSettings_SetPoint2(DistanceConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraintSettings_SetSpace")]
        public static partial void DistanceConstraintSettings_SetSpace(DistanceConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_Create")]
        public static partial DistanceConstraint DistanceConstraint_Create(Body body1, Body body2, DistanceConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_GetLimitsSpringSettings")]
        public static partial SpringSettings DistanceConstraint_GetLimitsSpringSettings(DistanceConstraint self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_GetMaxDistance")]
        public static partial float DistanceConstraint_GetMaxDistance(DistanceConstraint self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_GetMinDistance")]
        public static partial float DistanceConstraint_GetMinDistance(DistanceConstraint self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_GetTotalLambdaPosition")]
        public static partial float DistanceConstraint_GetTotalLambdaPosition(DistanceConstraint self);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_SetDistance")]
        public static partial void DistanceConstraint_SetDistance(DistanceConstraint self, float minDistance, float maxDistance);
        [LibraryImport("jolt", EntryPoint = "DistanceConstraint_SetLimitsSpringSettings")]
        public static partial void DistanceConstraint_SetLimitsSpringSettings(DistanceConstraint self, SpringSettings limitsSpringSettings);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_Create")]
        public static partial DualAxisConstraintPart DualAxisConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_Deactivate")]
        public static partial void DualAxisConstraintPart_Deactivate(DualAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_Destroy")]
        public static partial void DualAxisConstraintPart_Destroy(DualAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_IsActive")]
        public static partial Bool8 DualAxisConstraintPart_IsActive(DualAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 DualAxisConstraintPart_SolvePositionConstraint(DualAxisConstraintPart self, Body body1, Body body2, float3 u, float3 n1, float3 n2, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 DualAxisConstraintPart_SolveVelocityConstraint(DualAxisConstraintPart self, Body body1, Body body2, float3 n1, float3 n2);
        [LibraryImport("jolt", EntryPoint = "DualAxisConstraintPart_WarmStart")]
        public static partial void DualAxisConstraintPart_WarmStart(DualAxisConstraintPart self, Body body1, Body body2, float3 n1, float3 n2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "DummyCalculateSolverSteps_Create")]
        public static partial DummyCalculateSolverSteps DummyCalculateSolverSteps_Create();
        [LibraryImport("jolt", EntryPoint = "DummyCalculateSolverSteps_Destroy")]
        public static partial void DummyCalculateSolverSteps_Destroy(DummyCalculateSolverSteps self);
        [LibraryImport("jolt", EntryPoint = "DynMatrix_Create")]
        public static partial DynMatrix DynMatrix_Create(uint rows, uint cols);
        [LibraryImport("jolt", EntryPoint = "DynMatrix_Destroy")]
        public static partial void DynMatrix_Destroy(DynMatrix self);
        [LibraryImport("jolt", EntryPoint = "DynMatrix_GetCols")]
        public static partial uint DynMatrix_GetCols(DynMatrix self);
        [LibraryImport("jolt", EntryPoint = "DynMatrix_GetRows")]
        public static partial uint DynMatrix_GetRows(DynMatrix self);
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_GetBarycentricEpsilon")]
        public static partial float EPAConvexHullBuilder_GetBarycentricEpsilon();
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_GetMaxEdgeLength")]
        public static partial int EPAConvexHullBuilder_GetMaxEdgeLength();
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_GetMaxPoints")]
        public static partial int EPAConvexHullBuilder_GetMaxPoints();
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_GetMaxTriangles")]
        public static partial int EPAConvexHullBuilder_GetMaxTriangles();
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_GetMinTriangleArea")]
        public static partial float EPAConvexHullBuilder_GetMinTriangleArea();
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_HasNextTriangle")]
        public static partial Bool8 EPAConvexHullBuilder_HasNextTriangle(EPAConvexHullBuilder self);
        [LibraryImport("jolt", EntryPoint = "EPAConvexHullBuilder_Initialize")]
        public static partial void EPAConvexHullBuilder_Initialize(EPAConvexHullBuilder self, int idx1, int idx2, int idx3);
        [LibraryImport("jolt", EntryPoint = "EPAPenetrationDepth_Create")]
        public static partial EPAPenetrationDepth EPAPenetrationDepth_Create();
        [LibraryImport("jolt", EntryPoint = "EPAPenetrationDepth_Destroy")]
        public static partial void EPAPenetrationDepth_Destroy(EPAPenetrationDepth self);
        [LibraryImport("jolt", EntryPoint = "Ellipse_Create")]
        public static partial Ellipse Ellipse_Create(float a, float b);
        [LibraryImport("jolt", EntryPoint = "Ellipse_Destroy")]
        public static partial void Ellipse_Destroy(Ellipse self);
        [LibraryImport("jolt", EntryPoint = "Ellipse_IsInside")]
        public static partial Bool8 Ellipse_IsInside(Ellipse self, float2 point);
        [LibraryImport("jolt", EntryPoint = "EmptyShapeSettings_Create")]
        public static partial EmptyShapeSettings EmptyShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "EmptyShapeSettings_Create_2")]
        public static partial EmptyShapeSettings EmptyShapeSettings_Create_2(float3 centerOfMass);
        [LibraryImport("jolt", EntryPoint = "EmptyShapeSettings_GetCenterOfMass")]
        public static partial float3 EmptyShapeSettings_GetCenterOfMass(EmptyShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "EmptyShapeSettings_SetCenterOfMass")]
        public static partial void EmptyShapeSettings_SetCenterOfMass(EmptyShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "EmptyShape_Create")]
        public static partial EmptyShape EmptyShape_Create();
        [LibraryImport("jolt", EntryPoint = "EmptyShape_Create_2")]
        public static partial EmptyShape EmptyShape_Create_2(float3 centerOfMass);
        [LibraryImport("jolt", EntryPoint = "EmptyShape_Create_3")]
        public static partial EmptyShape EmptyShape_Create_3(EmptyShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "EmptyShape_Register")]
        public static partial void EmptyShape_Register();
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableDivByZero_Create")]
        public static partial FPExceptionDisableDivByZero FPExceptionDisableDivByZero_Create();
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableDivByZero_Destroy")]
        public static partial void FPExceptionDisableDivByZero_Destroy(FPExceptionDisableDivByZero self);
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableInvalid_Create")]
        public static partial FPExceptionDisableInvalid FPExceptionDisableInvalid_Create();
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableInvalid_Destroy")]
        public static partial void FPExceptionDisableInvalid_Destroy(FPExceptionDisableInvalid self);
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableOverflow_Create")]
        public static partial FPExceptionDisableOverflow FPExceptionDisableOverflow_Create();
        [LibraryImport("jolt", EntryPoint = "FPExceptionDisableOverflow_Destroy")]
        public static partial void FPExceptionDisableOverflow_Destroy(FPExceptionDisableOverflow self);
        [LibraryImport("jolt", EntryPoint = "FPExceptionsEnable_Create")]
        public static partial FPExceptionsEnable FPExceptionsEnable_Create();
        [LibraryImport("jolt", EntryPoint = "FPExceptionsEnable_Destroy")]
        public static partial void FPExceptionsEnable_Destroy(FPExceptionsEnable self);
        [LibraryImport("jolt", EntryPoint = "FPFlushDenormals_Create")]
        public static partial FPFlushDenormals FPFlushDenormals_Create();
        [LibraryImport("jolt", EntryPoint = "FPFlushDenormals_Destroy")]
        public static partial void FPFlushDenormals_Destroy(FPFlushDenormals self);
        [LibraryImport("jolt", EntryPoint = "Factory_Clear")]
        public static partial void Factory_Clear(Factory self);
        [LibraryImport("jolt", EntryPoint = "Factory_Create")]
        public static partial Factory Factory_Create();
        [LibraryImport("jolt", EntryPoint = "Factory_CreateObject")]
        public static partial Ptr Factory_CreateObject(Factory self, byte* name);
        [LibraryImport("jolt", EntryPoint = "Factory_Destroy")]
        public static partial void Factory_Destroy(Factory self);
        [LibraryImport("jolt", EntryPoint = "Factory_Find")]
        public static partial RTTI Factory_Find(Factory self, byte* name);
        [LibraryImport("jolt", EntryPoint = "Factory_Find_2")]
        public static partial RTTI Factory_Find_2(Factory self, uint hash);
        [LibraryImport("jolt", EntryPoint = "Factory_GetAllClasses")]
        public static partial nint Factory_GetAllClasses(Factory self);
        [LibraryImport("jolt", EntryPoint = "Factory_GetInstance")]
        public static partial Factory Factory_GetInstance();
        [LibraryImport("jolt", EntryPoint = "Factory_Register")]
        public static partial Bool8 Factory_Register(Factory self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "Factory_Register_2")]
        public static partial Bool8 Factory_Register_2(Factory self, RTTI* rTTIs, uint number);
        [LibraryImport("jolt", EntryPoint = "Factory_SetInstance")]
        public static partial void Factory_SetInstance(Factory value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_Create")]
        public static partial FixedConstraintSettings FixedConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetAutoDetectPoint")]
        public static partial Bool8 FixedConstraintSettings_GetAutoDetectPoint(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetAxisX1")]
        public static partial float3 FixedConstraintSettings_GetAxisX1(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetAxisX2")]
        public static partial float3 FixedConstraintSettings_GetAxisX2(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetAxisY1")]
        public static partial float3 FixedConstraintSettings_GetAxisY1(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetAxisY2")]
        public static partial float3 FixedConstraintSettings_GetAxisY2(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetPoint1")]
        public static partial float3 FixedConstraintSettings_GetPoint1(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetPoint2")]
        public static partial float3 FixedConstraintSettings_GetPoint2(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_GetSpace")]
        public static partial ConstraintSpace FixedConstraintSettings_GetSpace(FixedConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetAutoDetectPoint")]
        public static partial void FixedConstraintSettings_SetAutoDetectPoint(FixedConstraintSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetAxisX1")]
        public static partial void FixedConstraintSettings_SetAxisX1(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetAxisX2")]
        public static partial void FixedConstraintSettings_SetAxisX2(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetAxisY1")]
        public static partial void FixedConstraintSettings_SetAxisY1(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetAxisY2")]
        public static partial void FixedConstraintSettings_SetAxisY2(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetPoint1")]
        public static partial void FixedConstraintSettings_SetPoint1(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetPoint2")]
        public static partial void FixedConstraintSettings_SetPoint2(FixedConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraintSettings_SetSpace")]
        public static partial void FixedConstraintSettings_SetSpace(FixedConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "FixedConstraint_Create")]
        public static partial FixedConstraint FixedConstraint_Create(Body body1, Body body2, FixedConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "FixedConstraint_GetTotalLambdaPosition")]
        public static partial float3 FixedConstraint_GetTotalLambdaPosition(FixedConstraint self);
        [LibraryImport("jolt", EntryPoint = "FixedConstraint_GetTotalLambdaRotation")]
        public static partial float3 FixedConstraint_GetTotalLambdaRotation(FixedConstraint self);
        [LibraryImport("jolt", EntryPoint = "GJKClosestPoint_Create")]
        public static partial GJKClosestPoint GJKClosestPoint_Create();
        [LibraryImport("jolt", EntryPoint = "GJKClosestPoint_Destroy")]
        public static partial void GJKClosestPoint_Destroy(GJKClosestPoint self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_CalculateConstraintProperties")]
        public static partial void GearConstraintPart_CalculateConstraintProperties(GearConstraintPart self, Body body1, float3 worldSpaceHingeAxis1, Body body2, float3 worldSpaceHingeAxis2, float ratio);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_Create")]
        public static partial GearConstraintPart GearConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_Deactivate")]
        public static partial void GearConstraintPart_Deactivate(GearConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_Destroy")]
        public static partial void GearConstraintPart_Destroy(GearConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_GetTotalLambda")]
        public static partial float GearConstraintPart_GetTotalLambda(GearConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_IsActive")]
        public static partial Bool8 GearConstraintPart_IsActive(GearConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 GearConstraintPart_SolvePositionConstraint(GearConstraintPart self, Body body1, Body body2, float c, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 GearConstraintPart_SolveVelocityConstraint(GearConstraintPart self, Body body1, float3 worldSpaceHingeAxis1, Body body2, float3 worldSpaceHingeAxis2, float ratio);
        [LibraryImport("jolt", EntryPoint = "GearConstraintPart_WarmStart")]
        public static partial void GearConstraintPart_WarmStart(GearConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_Create")]
        public static partial GearConstraintSettings GearConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_GetHingeAxis1")]
        public static partial float3 GearConstraintSettings_GetHingeAxis1(GearConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_GetHingeAxis2")]
        public static partial float3 GearConstraintSettings_GetHingeAxis2(GearConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_GetRatio")]
        public static partial float GearConstraintSettings_GetRatio(GearConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_GetSpace")]
        public static partial ConstraintSpace GearConstraintSettings_GetSpace(GearConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_SetHingeAxis1")]
        public static partial void GearConstraintSettings_SetHingeAxis1(GearConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_SetHingeAxis2")]
        public static partial void GearConstraintSettings_SetHingeAxis2(GearConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_SetRatio")]
        public static partial void GearConstraintSettings_SetRatio(GearConstraintSettings self, int numTeethGear1, int numTeethGear2);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_SetRatio_2")]
        public static partial void GearConstraintSettings_SetRatio_2(GearConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "GearConstraintSettings_SetSpace")]
        public static partial void GearConstraintSettings_SetSpace(GearConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "GearConstraint_Create")]
        public static partial GearConstraint GearConstraint_Create(Body body1, Body body2, GearConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "GearConstraint_GetTotalLambda")]
        public static partial float GearConstraint_GetTotalLambda(GearConstraint self);
        [LibraryImport("jolt", EntryPoint = "GearConstraint_SetConstraints")]
        public static partial void GearConstraint_SetConstraints(GearConstraint self, Constraint gear1, Constraint gear2);
        [LibraryImport("jolt", EntryPoint = "GetConfigurationString")]
        public static partial byte* GetConfigurationString();
        [LibraryImport("jolt", EntryPoint = "GetLastError")]
        public static partial nint GetLastError();
        [LibraryImport("jolt", EntryPoint = "GetNextPowerOf2")]
        public static partial uint GetNextPowerOf2(uint value);
        [LibraryImport("jolt", EntryPoint = "GetProcessorTickCount")]
        public static partial ulong GetProcessorTickCount();
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextMultiVertexList_Create")]
        public static partial GetTrianglesContextMultiVertexList GetTrianglesContextMultiVertexList_Create(Bool8 isInsideOut, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextMultiVertexList_Destroy")]
        public static partial void GetTrianglesContextMultiVertexList_Destroy(GetTrianglesContextMultiVertexList self);
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextMultiVertexList_GetTrianglesNext")]
        public static partial int GetTrianglesContextMultiVertexList_GetTrianglesNext(GetTrianglesContextMultiVertexList self, int maxTrianglesRequested, float3* triangleVertices, PhysicsMaterial* materials);
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextVertexList_Destroy")]
        public static partial void GetTrianglesContextVertexList_Destroy(GetTrianglesContextVertexList self);
        [LibraryImport("jolt", EntryPoint = "GetTrianglesContextVertexList_GetTrianglesNext")]
        public static partial int GetTrianglesContextVertexList_GetTrianglesNext(GetTrianglesContextVertexList self, int maxTrianglesRequested, float3* triangleVertices, PhysicsMaterial* materials);
        [LibraryImport("jolt", EntryPoint = "GroupFilterTable_Create")]
        public static partial GroupFilterTable GroupFilterTable_Create(uint numSubGroups);
        [LibraryImport("jolt", EntryPoint = "GroupFilterTable_DisableCollision")]
        public static partial void GroupFilterTable_DisableCollision(GroupFilterTable self, uint subGroup1, uint subGroup2);
        [LibraryImport("jolt", EntryPoint = "GroupFilterTable_EnableCollision")]
        public static partial void GroupFilterTable_EnableCollision(GroupFilterTable self, uint subGroup1, uint subGroup2);
        [LibraryImport("jolt", EntryPoint = "GroupFilterTable_IsCollisionEnabled")]
        public static partial Bool8 GroupFilterTable_IsCollisionEnabled(GroupFilterTable self, uint subGroup1, uint subGroup2);
        [LibraryImport("jolt", EntryPoint = "GroupFilterToIDMapCreate")]
        public static partial GroupFilterToIDMap GroupFilterToIDMapCreate();
        [LibraryImport("jolt", EntryPoint = "GroupFilterToIDMapDestroy")]
        public static partial void GroupFilterToIDMapDestroy(GroupFilterToIDMap self);
        [LibraryImport("jolt", EntryPoint = "GroupFilterToIDMapGetCount")]
        public static partial uint GroupFilterToIDMapGetCount(GroupFilterToIDMap self);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_AddRef")]
        public static partial void GroupFilter_AddRef(GroupFilter self);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_CanCollide")]
        public static partial Bool8 GroupFilter_CanCollide(GroupFilter self, CollisionGroup group1, CollisionGroup group2);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_CastTo")]
        public static partial void* GroupFilter_CastTo(GroupFilter self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_GetRTTI")]
        public static partial RTTI GroupFilter_GetRTTI(GroupFilter self);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_GetRefCount")]
        public static partial uint GroupFilter_GetRefCount(GroupFilter self);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_Release")]
        public static partial void GroupFilter_Release(GroupFilter self);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_RestoreFromBinaryState")]
        public static partial GroupFilter GroupFilter_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "GroupFilter_SaveBinaryState")]
        public static partial void GroupFilter_SaveBinaryState(GroupFilter self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "Hash64")]
        public static partial ulong Hash64(ulong value);
        [LibraryImport("jolt", EntryPoint = "HashBytes")]
        public static partial ulong HashBytes(void* data, uint size, ulong seed);
        [LibraryImport("jolt", EntryPoint = "HashString")]
        public static partial ulong HashString(byte* stringPinned, ulong seed);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_CalculateBitsPerSampleForError")]
        public static partial uint HeightFieldShapeSettings_CalculateBitsPerSampleForError(HeightFieldShapeSettings self, float maxError);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_Create")]
        public static partial HeightFieldShapeSettings HeightFieldShapeSettings_Create(Ptr<float> samples, float3 offset, float3 scale, uint sampleCount, Ptr<byte> materialIndices, PhysicsMaterial* materialList, nuint materialListLength);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_Create_2")]
        public static partial HeightFieldShapeSettings HeightFieldShapeSettings_Create_2();
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetActiveEdgeCosThresholdAngle")]
        public static partial float HeightFieldShapeSettings_GetActiveEdgeCosThresholdAngle(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetBitsPerSample")]
        public static partial uint HeightFieldShapeSettings_GetBitsPerSample(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetBlockSize")]
        public static partial uint HeightFieldShapeSettings_GetBlockSize(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetMaterials")]
        public static partial nint HeightFieldShapeSettings_GetMaterials(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetMaterialsCapacity")]
        public static partial uint HeightFieldShapeSettings_GetMaterialsCapacity(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetMaxHeightValue")]
        public static partial float HeightFieldShapeSettings_GetMaxHeightValue(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetMinHeightValue")]
        public static partial float HeightFieldShapeSettings_GetMinHeightValue(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetOffset")]
        public static partial float3 HeightFieldShapeSettings_GetOffset(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetSampleCount")]
        public static partial uint HeightFieldShapeSettings_GetSampleCount(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_GetScale")]
        public static partial float3 HeightFieldShapeSettings_GetScale(HeightFieldShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetActiveEdgeCosThresholdAngle")]
        public static partial void HeightFieldShapeSettings_SetActiveEdgeCosThresholdAngle(HeightFieldShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetBitsPerSample")]
        public static partial void HeightFieldShapeSettings_SetBitsPerSample(HeightFieldShapeSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetBlockSize")]
        public static partial void HeightFieldShapeSettings_SetBlockSize(HeightFieldShapeSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetHeightSamples")]
        public static partial void HeightFieldShapeSettings_SetHeightSamples(HeightFieldShapeSettings self, float* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetMaterialIndices")]
        public static partial void HeightFieldShapeSettings_SetMaterialIndices(HeightFieldShapeSettings self, byte* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetMaterials")]
        public static partial void HeightFieldShapeSettings_SetMaterials(HeightFieldShapeSettings self, PhysicsMaterial* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetMaterialsCapacity")]
        public static partial void HeightFieldShapeSettings_SetMaterialsCapacity(HeightFieldShapeSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetMaxHeightValue")]
        public static partial void HeightFieldShapeSettings_SetMaxHeightValue(HeightFieldShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetMinHeightValue")]
        public static partial void HeightFieldShapeSettings_SetMinHeightValue(HeightFieldShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetOffset")]
        public static partial void HeightFieldShapeSettings_SetOffset(HeightFieldShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetSampleCount")]
        public static partial void HeightFieldShapeSettings_SetSampleCount(HeightFieldShapeSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShapeSettings_SetScale")]
        public static partial void HeightFieldShapeSettings_SetScale(HeightFieldShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_Clone")]
        public static partial HeightFieldShape HeightFieldShape_Clone(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_Create")]
        public static partial HeightFieldShape HeightFieldShape_Create();
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_Create_2")]
        public static partial HeightFieldShape HeightFieldShape_Create_2(HeightFieldShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetBlockSize")]
        public static partial uint HeightFieldShape_GetBlockSize(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetDrawTriangleOutlines")]
        public static partial Bool8 HeightFieldShape_GetDrawTriangleOutlines();
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetHeights")]
        public static partial void HeightFieldShape_GetHeights(HeightFieldShape self, uint x, uint y, uint sizeX, uint sizeY, Ptr<float> heights, long heightsStride);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetMaterial")]
        public static partial PhysicsMaterial HeightFieldShape_GetMaterial(HeightFieldShape self, uint x, uint y);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetMaterialList")]
        public static partial nint HeightFieldShape_GetMaterialList(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetMaterials")]
        public static partial void HeightFieldShape_GetMaterials(HeightFieldShape self, uint x, uint y, uint sizeX, uint sizeY, Ptr<byte> materials, long materialsStride);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetMaxHeightValue")]
        public static partial float HeightFieldShape_GetMaxHeightValue(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetMinHeightValue")]
        public static partial float HeightFieldShape_GetMinHeightValue(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetPosition")]
        public static partial float3 HeightFieldShape_GetPosition(HeightFieldShape self, uint x, uint y);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_GetSampleCount")]
        public static partial uint HeightFieldShape_GetSampleCount(HeightFieldShape self);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_IsNoCollision")]
        public static partial Bool8 HeightFieldShape_IsNoCollision(HeightFieldShape self, uint x, uint y);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_Register")]
        public static partial void HeightFieldShape_Register();
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_SetDrawTriangleOutlines")]
        public static partial void HeightFieldShape_SetDrawTriangleOutlines(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_SetHeights")]
        public static partial void HeightFieldShape_SetHeights(HeightFieldShape self, uint x, uint y, uint sizeX, uint sizeY, Ptr<float> heights, long heightsStride, TempAllocator allocator, float activeEdgeCosThresholdAngle);
        [LibraryImport("jolt", EntryPoint = "HeightFieldShape_SetMaterials")]
        public static partial Bool8 HeightFieldShape_SetMaterials(HeightFieldShape self, uint x, uint y, uint sizeX, uint sizeY, Ptr<byte> materials, long materialsStride, PhysicsMaterial* materialList, nuint materialListLength, TempAllocator allocator);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_Create")]
        public static partial HingeConstraintSettings HingeConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetHingeAxis1")]
        public static partial float3 HingeConstraintSettings_GetHingeAxis1(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetHingeAxis2")]
        public static partial float3 HingeConstraintSettings_GetHingeAxis2(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetLimitsMax")]
        public static partial float HingeConstraintSettings_GetLimitsMax(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetLimitsMin")]
        public static partial float HingeConstraintSettings_GetLimitsMin(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetLimitsSpringSettings")]
        public static partial SpringSettings HingeConstraintSettings_GetLimitsSpringSettings(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetMaxFrictionTorque")]
        public static partial float HingeConstraintSettings_GetMaxFrictionTorque(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetMotorSettings")]
        public static partial MotorSettings HingeConstraintSettings_GetMotorSettings(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetNormalAxis1")]
        public static partial float3 HingeConstraintSettings_GetNormalAxis1(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetNormalAxis2")]
        public static partial float3 HingeConstraintSettings_GetNormalAxis2(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetPoint1")]
        public static partial float3 HingeConstraintSettings_GetPoint1(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetPoint2")]
        public static partial float3 HingeConstraintSettings_GetPoint2(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_GetSpace")]
        public static partial ConstraintSpace HingeConstraintSettings_GetSpace(HingeConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetHingeAxis1")]
        public static partial void HingeConstraintSettings_SetHingeAxis1(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetHingeAxis2")]
        public static partial void HingeConstraintSettings_SetHingeAxis2(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetLimitsMax")]
        public static partial void HingeConstraintSettings_SetLimitsMax(HingeConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetLimitsMin")]
        public static partial void HingeConstraintSettings_SetLimitsMin(HingeConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetLimitsSpringSettings")]
        public static partial void HingeConstraintSettings_SetLimitsSpringSettings(HingeConstraintSettings self, SpringSettings value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetMaxFrictionTorque")]
        public static partial void HingeConstraintSettings_SetMaxFrictionTorque(HingeConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetMotorSettings")]
        public static partial void HingeConstraintSettings_SetMotorSettings(HingeConstraintSettings self, MotorSettings value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetNormalAxis1")]
        public static partial void HingeConstraintSettings_SetNormalAxis1(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetNormalAxis2")]
        public static partial void HingeConstraintSettings_SetNormalAxis2(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetPoint1")]
        public static partial void HingeConstraintSettings_SetPoint1(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetPoint2")]
        public static partial void HingeConstraintSettings_SetPoint2(HingeConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraintSettings_SetSpace")]
        public static partial void HingeConstraintSettings_SetSpace(HingeConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_Create")]
        public static partial HingeConstraint HingeConstraint_Create(Body body1, Body body2, HingeConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetCurrentAngle")]
        public static partial float HingeConstraint_GetCurrentAngle(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLimitsMax")]
        public static partial float HingeConstraint_GetLimitsMax(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLimitsMin")]
        public static partial float HingeConstraint_GetLimitsMin(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLimitsSpringSettings")]
        public static partial SpringSettings HingeConstraint_GetLimitsSpringSettings(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpaceHingeAxis1")]
        public static partial float3 HingeConstraint_GetLocalSpaceHingeAxis1(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpaceHingeAxis2")]
        public static partial float3 HingeConstraint_GetLocalSpaceHingeAxis2(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpaceNormalAxis1")]
        public static partial float3 HingeConstraint_GetLocalSpaceNormalAxis1(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpaceNormalAxis2")]
        public static partial float3 HingeConstraint_GetLocalSpaceNormalAxis2(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpacePoint1")]
        public static partial float3 HingeConstraint_GetLocalSpacePoint1(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetLocalSpacePoint2")]
        public static partial float3 HingeConstraint_GetLocalSpacePoint2(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetMaxFrictionTorque")]
        public static partial float HingeConstraint_GetMaxFrictionTorque(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetMotorSettings")]
        public static partial MotorSettings HingeConstraint_GetMotorSettings(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetMotorState")]
        public static partial MotorState HingeConstraint_GetMotorState(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTargetAngle")]
        public static partial float HingeConstraint_GetTargetAngle(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTargetAngularVelocity")]
        public static partial float HingeConstraint_GetTargetAngularVelocity(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTotalLambdaMotor")]
        public static partial float HingeConstraint_GetTotalLambdaMotor(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTotalLambdaPosition")]
        public static partial float3 HingeConstraint_GetTotalLambdaPosition(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTotalLambdaRotation")]
        public static partial float2 HingeConstraint_GetTotalLambdaRotation(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_GetTotalLambdaRotationLimits")]
        public static partial float HingeConstraint_GetTotalLambdaRotationLimits(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_HasLimits")]
        public static partial Bool8 HingeConstraint_HasLimits(HingeConstraint self);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetLimits")]
        public static partial void HingeConstraint_SetLimits(HingeConstraint self, float limitsMin, float limitsMax);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetLimitsSpringSettings")]
        public static partial void HingeConstraint_SetLimitsSpringSettings(HingeConstraint self, SpringSettings limitsSpringSettings);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetMaxFrictionTorque")]
        public static partial void HingeConstraint_SetMaxFrictionTorque(HingeConstraint self, float frictionTorque);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetMotorState")]
        public static partial void HingeConstraint_SetMotorState(HingeConstraint self, MotorState state);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetTargetAngle")]
        public static partial void HingeConstraint_SetTargetAngle(HingeConstraint self, float angle);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetTargetAngularVelocity")]
        public static partial void HingeConstraint_SetTargetAngularVelocity(HingeConstraint self, float angularVelocity);
        [LibraryImport("jolt", EntryPoint = "HingeConstraint_SetTargetOrientationBS")]
        public static partial void HingeConstraint_SetTargetOrientationBS(HingeConstraint self, floatQuat orientation);
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_Create")]
        public static partial HingeRotationConstraintPart HingeRotationConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_Deactivate")]
        public static partial void HingeRotationConstraintPart_Deactivate(HingeRotationConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_Destroy")]
        public static partial void HingeRotationConstraintPart_Destroy(HingeRotationConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 HingeRotationConstraintPart_SolvePositionConstraint(HingeRotationConstraintPart self, Body body1, Body body2, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 HingeRotationConstraintPart_SolveVelocityConstraint(HingeRotationConstraintPart self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "HingeRotationConstraintPart_WarmStart")]
        public static partial void HingeRotationConstraintPart_WarmStart(HingeRotationConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "IDToGroupFilterMapCreate")]
        public static partial IDToGroupFilterMap IDToGroupFilterMapCreate();
        [LibraryImport("jolt", EntryPoint = "IDToGroupFilterMapDestroy")]
        public static partial void IDToGroupFilterMapDestroy(IDToGroupFilterMap self);
        [LibraryImport("jolt", EntryPoint = "IDToGroupFilterMapGetCount")]
        public static partial uint IDToGroupFilterMapGetCount(IDToGroupFilterMap self);
        [LibraryImport("jolt", EntryPoint = "IDToMaterialMapCreate")]
        public static partial IDToMaterialMap IDToMaterialMapCreate();
        [LibraryImport("jolt", EntryPoint = "IDToMaterialMapDestroy")]
        public static partial void IDToMaterialMapDestroy(IDToMaterialMap self);
        [LibraryImport("jolt", EntryPoint = "IDToMaterialMapGetCount")]
        public static partial uint IDToMaterialMapGetCount(IDToMaterialMap self);
        [LibraryImport("jolt", EntryPoint = "IDToShapeMapCreate")]
        public static partial IDToShapeMap IDToShapeMapCreate();
        [LibraryImport("jolt", EntryPoint = "IDToShapeMapDestroy")]
        public static partial void IDToShapeMapDestroy(IDToShapeMap self);
        [LibraryImport("jolt", EntryPoint = "IDToShapeMapGetCount")]
        public static partial uint IDToShapeMapGetCount(IDToShapeMap self);
        [LibraryImport("jolt", EntryPoint = "IDToSharedSettingsMapCreate")]
        public static partial IDToSharedSettingsMap IDToSharedSettingsMapCreate();
        [LibraryImport("jolt", EntryPoint = "IDToSharedSettingsMapDestroy")]
        public static partial void IDToSharedSettingsMapDestroy(IDToSharedSettingsMap self);
        [LibraryImport("jolt", EntryPoint = "IDToSharedSettingsMapGetCount")]
        public static partial uint IDToSharedSettingsMapGetCount(IDToSharedSettingsMap self);
        [LibraryImport("jolt", EntryPoint = "IgnoreMultipleBodiesFilter_Clear")]
        public static partial void IgnoreMultipleBodiesFilter_Clear(IgnoreMultipleBodiesFilter self);
        [LibraryImport("jolt", EntryPoint = "IgnoreMultipleBodiesFilter_Create")]
        public static partial IgnoreMultipleBodiesFilter IgnoreMultipleBodiesFilter_Create();
        [LibraryImport("jolt", EntryPoint = "IgnoreMultipleBodiesFilter_Destroy")]
        public static partial void IgnoreMultipleBodiesFilter_Destroy(IgnoreMultipleBodiesFilter self);
        [LibraryImport("jolt", EntryPoint = "IgnoreMultipleBodiesFilter_IgnoreBody")]
        public static partial void IgnoreMultipleBodiesFilter_IgnoreBody(IgnoreMultipleBodiesFilter self, uint bodyID);
        [LibraryImport("jolt", EntryPoint = "IgnoreMultipleBodiesFilter_Reserve")]
        public static partial void IgnoreMultipleBodiesFilter_Reserve(IgnoreMultipleBodiesFilter self, uint size);
        [LibraryImport("jolt", EntryPoint = "IgnoreSingleBodyFilterChained_Create")]
        public static partial IgnoreSingleBodyFilterChained IgnoreSingleBodyFilterChained_Create(uint bodyID, BodyFilter filter);
        [LibraryImport("jolt", EntryPoint = "IgnoreSingleBodyFilterChained_Destroy")]
        public static partial void IgnoreSingleBodyFilterChained_Destroy(IgnoreSingleBodyFilterChained self);
        [LibraryImport("jolt", EntryPoint = "IgnoreSingleBodyFilter_Create")]
        public static partial IgnoreSingleBodyFilter IgnoreSingleBodyFilter_Create(uint bodyID);
        [LibraryImport("jolt", EntryPoint = "IgnoreSingleBodyFilter_Destroy")]
        public static partial void IgnoreSingleBodyFilter_Destroy(IgnoreSingleBodyFilter self);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_CalculateConstraintProperties")]
        public static partial void IndependentAxisConstraintPart_CalculateConstraintProperties(IndependentAxisConstraintPart self, Body body1, Body body2, float3 r1, float3 n1, float3 r2, float3 n2, float ratio);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_Create")]
        public static partial IndependentAxisConstraintPart IndependentAxisConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_Deactivate")]
        public static partial void IndependentAxisConstraintPart_Deactivate(IndependentAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_Destroy")]
        public static partial void IndependentAxisConstraintPart_Destroy(IndependentAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_GetTotalLambda")]
        public static partial float IndependentAxisConstraintPart_GetTotalLambda(IndependentAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_IsActive")]
        public static partial Bool8 IndependentAxisConstraintPart_IsActive(IndependentAxisConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 IndependentAxisConstraintPart_SolvePositionConstraint(IndependentAxisConstraintPart self, Body body1, Body body2, float3 n1, float3 n2, float ratio, float c, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 IndependentAxisConstraintPart_SolveVelocityConstraint(IndependentAxisConstraintPart self, Body body1, Body body2, float3 n1, float3 n2, float ratio, float minLambda, float maxLambda);
        [LibraryImport("jolt", EntryPoint = "IndependentAxisConstraintPart_WarmStart")]
        public static partial void IndependentAxisConstraintPart_WarmStart(IndependentAxisConstraintPart self, Body body1, Body body2, float3 n1, float3 n2, float ratio, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_Flush")]
        public static partial void InternalEdgeRemovingCollector_Flush(InternalEdgeRemovingCollector self);
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_OnBody")]
        public static partial void InternalEdgeRemovingCollector_OnBody(InternalEdgeRemovingCollector self, Body body);
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_OnBodyEnd")]
        public static partial void InternalEdgeRemovingCollector_OnBodyEnd(InternalEdgeRemovingCollector self);
        [LibraryImport("jolt", EntryPoint = "InternalEdgeRemovingCollector_Reset")]
        public static partial void InternalEdgeRemovingCollector_Reset(InternalEdgeRemovingCollector self);
        [LibraryImport("jolt", EntryPoint = "IsPositionMotor")]
        public static partial Bool8 IsPositionMotor(MotorState motorState);
        [LibraryImport("jolt", EntryPoint = "IsVelocityMotor")]
        public static partial Bool8 IsVelocityMotor(MotorState motorState);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_Complete")]
        public static partial void IslandBuilder_Complete(IslandBuilder self, uint* activeBodies, uint activeBodiesLength, uint numContacts, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_Create")]
        public static partial IslandBuilder IslandBuilder_Create();
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_Destroy")]
        public static partial void IslandBuilder_Destroy(IslandBuilder self);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_GetNumIslands")]
        public static partial uint IslandBuilder_GetNumIslands(IslandBuilder self);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_Init")]
        public static partial void IslandBuilder_Init(IslandBuilder self, uint maxActiveBodies);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_LinkBodies")]
        public static partial void IslandBuilder_LinkBodies(IslandBuilder self, uint first, uint second);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_LinkConstraint")]
        public static partial void IslandBuilder_LinkConstraint(IslandBuilder self, uint constraintIndex, uint indexInActiveBodyList);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_LinkContact")]
        public static partial void IslandBuilder_LinkContact(IslandBuilder self, uint contactIndex, uint indexInActiveBodyList);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_PrepareContactConstraints")]
        public static partial void IslandBuilder_PrepareContactConstraints(IslandBuilder self, uint maxContactConstraints, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_PrepareNonContactConstraints")]
        public static partial void IslandBuilder_PrepareNonContactConstraints(IslandBuilder self, uint numConstraints, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "IslandBuilder_ResetIslands")]
        public static partial void IslandBuilder_ResetIslands(IslandBuilder self, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "JobSystemSingleThreaded_Create")]
        public static partial JobSystemSingleThreaded JobSystemSingleThreaded_Create();
        [LibraryImport("jolt", EntryPoint = "JobSystemSingleThreaded_Create_2")]
        public static partial JobSystemSingleThreaded JobSystemSingleThreaded_Create_2(uint maxJobs);
        [LibraryImport("jolt", EntryPoint = "JobSystemSingleThreaded_Destroy")]
        public static partial void JobSystemSingleThreaded_Destroy(JobSystemSingleThreaded self);
        [LibraryImport("jolt", EntryPoint = "JobSystemSingleThreaded_Init")]
        public static partial void JobSystemSingleThreaded_Init(JobSystemSingleThreaded self, uint maxJobs);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_Create")]
        public static partial JobSystemThreadPool JobSystemThreadPool_Create(uint maxJobs, uint maxBarriers, int numThreads);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_Create_2")]
        public static partial JobSystemThreadPool JobSystemThreadPool_Create_2();
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_Destroy")]
        public static partial void JobSystemThreadPool_Destroy(JobSystemThreadPool self);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_Init")]
        public static partial void JobSystemThreadPool_Init(JobSystemThreadPool self, uint maxJobs, uint maxBarriers, int numThreads);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_SetNumThreads")]
        public static partial void JobSystemThreadPool_SetNumThreads(JobSystemThreadPool self, int numThreads);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_SetThreadExitFunction")]
        public static partial void JobSystemThreadPool_SetThreadExitFunction(JobSystemThreadPool self, delegate* unmanaged[Cdecl]<int, nint, void> exitFunction, nint exitFunctionUserData);
        [LibraryImport("jolt", EntryPoint = "JobSystemThreadPool_SetThreadInitFunction")]
        public static partial void JobSystemThreadPool_SetThreadInitFunction(JobSystemThreadPool self, delegate* unmanaged[Cdecl]<int, nint, void> initFunction, nint initFunctionUserData);
        [LibraryImport("jolt", EntryPoint = "JobSystemWithBarrier_Init")]
        public static partial void JobSystemWithBarrier_Init(JobSystemWithBarrier self, uint maxBarriers);
        [LibraryImport("jolt", EntryPoint = "JobSystem_GetMaxConcurrency")]
        public static partial int JobSystem_GetMaxConcurrency(JobSystem self);
        [LibraryImport("jolt", EntryPoint = "LFHMAllocatorContext_Create")]
        public static partial LFHMAllocatorContext LFHMAllocatorContext_Create(LFHMAllocator allocator, uint blockSize);
        [LibraryImport("jolt", EntryPoint = "LFHMAllocatorContext_Destroy")]
        public static partial void LFHMAllocatorContext_Destroy(LFHMAllocatorContext self);
        [LibraryImport("jolt", EntryPoint = "LFHMAllocator_Clear")]
        public static partial void LFHMAllocator_Clear(LFHMAllocator self);
        [LibraryImport("jolt", EntryPoint = "LFHMAllocator_Create")]
        public static partial LFHMAllocator LFHMAllocator_Create();
        [LibraryImport("jolt", EntryPoint = "LFHMAllocator_Destroy")]
        public static partial void LFHMAllocator_Destroy(LFHMAllocator self);
        [LibraryImport("jolt", EntryPoint = "LFHMAllocator_Init")]
        public static partial void LFHMAllocator_Init(LFHMAllocator self, uint objectStoreSizeBytes);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_AssignSplit")]
        public static partial uint LargeIslandSplitter_AssignSplit(LargeIslandSplitter self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_AssignToNonParallelSplit")]
        public static partial uint LargeIslandSplitter_AssignToNonParallelSplit(LargeIslandSplitter self, Body body);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_Create")]
        public static partial LargeIslandSplitter LargeIslandSplitter_Create();
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_Destroy")]
        public static partial void LargeIslandSplitter_Destroy(LargeIslandSplitter self);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_GetIslandIndex")]
        public static partial uint LargeIslandSplitter_GetIslandIndex(LargeIslandSplitter self, uint splitIslandIndex);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_GetLargeIslandTreshold")]
        public static partial uint LargeIslandSplitter_GetLargeIslandTreshold();
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_GetNonParallelSplitIdx")]
        public static partial uint LargeIslandSplitter_GetNonParallelSplitIdx();
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_GetNumSplits")]
        public static partial uint LargeIslandSplitter_GetNumSplits();
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_Prepare")]
        public static partial void LargeIslandSplitter_Prepare(LargeIslandSplitter self, IslandBuilder islandBuilder, uint numActiveBodies, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_PrepareForSolvePositions")]
        public static partial void LargeIslandSplitter_PrepareForSolvePositions(LargeIslandSplitter self);
        [LibraryImport("jolt", EntryPoint = "LargeIslandSplitter_Reset")]
        public static partial void LargeIslandSplitter_Reset(LargeIslandSplitter self, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_AddPoint")]
        public static partial void LinearCurve_AddPoint(LinearCurve self, float x, float y);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_Clear")]
        public static partial void LinearCurve_Clear(LinearCurve self);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_Create")]
        public static partial LinearCurve LinearCurve_Create();
        [LibraryImport("jolt", EntryPoint = "LinearCurve_Destroy")]
        public static partial void LinearCurve_Destroy(LinearCurve self);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_GetMaxX")]
        public static partial float LinearCurve_GetMaxX(LinearCurve self);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_GetMinX")]
        public static partial float LinearCurve_GetMinX(LinearCurve self);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_GetValue")]
        public static partial float LinearCurve_GetValue(LinearCurve self, float x);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_Reserve")]
        public static partial void LinearCurve_Reserve(LinearCurve self, uint numPoints);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_RestoreBinaryState")]
        public static partial void LinearCurve_RestoreBinaryState(LinearCurve self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_SaveBinaryState")]
        public static partial void LinearCurve_SaveBinaryState(LinearCurve self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "LinearCurve_Sort")]
        public static partial void LinearCurve_Sort(LinearCurve self);
        [LibraryImport("jolt", EntryPoint = "MassProperties_Create")]
        public static partial MassProperties MassProperties_Create();
        [LibraryImport("jolt", EntryPoint = "MassProperties_Destroy")]
        public static partial void MassProperties_Destroy(MassProperties self);
        [LibraryImport("jolt", EntryPoint = "MassProperties_GetEquivalentSolidBoxSize")]
        public static partial float3 MassProperties_GetEquivalentSolidBoxSize(float mass, float3 inertiaDiagonal);
        [LibraryImport("jolt", EntryPoint = "MassProperties_GetInertia")]
        public static partial float4x4 MassProperties_GetInertia(MassProperties self);
        [LibraryImport("jolt", EntryPoint = "MassProperties_GetMass")]
        public static partial float MassProperties_GetMass(MassProperties self);
        [LibraryImport("jolt", EntryPoint = "MassProperties_RestoreBinaryState")]
        public static partial void MassProperties_RestoreBinaryState(MassProperties self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "MassProperties_SaveBinaryState")]
        public static partial void MassProperties_SaveBinaryState(MassProperties self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "MassProperties_Scale")]
        public static partial void MassProperties_Scale(MassProperties self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "MassProperties_ScaleToMass")]
        public static partial void MassProperties_ScaleToMass(MassProperties self, float mass);
        [LibraryImport("jolt", EntryPoint = "MassProperties_SetMass")]
        public static partial void MassProperties_SetMass(MassProperties self, float value);
        [LibraryImport("jolt", EntryPoint = "MassProperties_SetMassAndInertiaOfSolidBox")]
        public static partial void MassProperties_SetMassAndInertiaOfSolidBox(MassProperties self, float3 boxSize, float density);
        [LibraryImport("jolt", EntryPoint = "MassProperties_Translate")]
        public static partial void MassProperties_Translate(MassProperties self, float3 translation);
        [LibraryImport("jolt", EntryPoint = "MaterialToIDMapCreate")]
        public static partial MaterialToIDMap MaterialToIDMapCreate();
        [LibraryImport("jolt", EntryPoint = "MaterialToIDMapDestroy")]
        public static partial void MaterialToIDMapDestroy(MaterialToIDMap self);
        [LibraryImport("jolt", EntryPoint = "MaterialToIDMapGetCount")]
        public static partial uint MaterialToIDMapGetCount(MaterialToIDMap self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_Create")]
        public static partial MeshShapeSettings MeshShapeSettings_Create(Triangle* trianglesBase, nuint trianglesLength, PhysicsMaterial* materialsBase, nuint materialsLength);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_Create_2")]
        public static partial MeshShapeSettings MeshShapeSettings_Create_2();
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_Create_3")]
        public static partial MeshShapeSettings MeshShapeSettings_Create_3(float3* vertices, nuint verticesLength, IndexedTriangle* triangles, nuint trianglesLength, PhysicsMaterial* materials, nuint materialsLength);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetActiveEdgeCosThresholdAngle")]
        public static partial float MeshShapeSettings_GetActiveEdgeCosThresholdAngle(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetBuildQuality")]
        public static partial MeshShapeSettings.BuildQuality MeshShapeSettings_GetBuildQuality(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetMaterials")]
        public static partial nint MeshShapeSettings_GetMaterials(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetMaxTrianglesPerLeaf")]
        public static partial uint MeshShapeSettings_GetMaxTrianglesPerLeaf(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_GetPerTriangleUserData")]
        public static partial Bool8 MeshShapeSettings_GetPerTriangleUserData(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_Sanitize")]
        public static partial void MeshShapeSettings_Sanitize(MeshShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetActiveEdgeCosThresholdAngle")]
        public static partial void MeshShapeSettings_SetActiveEdgeCosThresholdAngle(MeshShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetBuildQuality")]
        public static partial void MeshShapeSettings_SetBuildQuality(MeshShapeSettings self, MeshShapeSettings.BuildQuality value);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetIndexedTriangles")]
        public static partial void MeshShapeSettings_SetIndexedTriangles(MeshShapeSettings self, IndexedTriangle* data, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetMaterials")]
        public static partial void MeshShapeSettings_SetMaterials(MeshShapeSettings self, PhysicsMaterial* data, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetMaxTrianglesPerLeaf")]
        public static partial void MeshShapeSettings_SetMaxTrianglesPerLeaf(MeshShapeSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetPerTriangleUserData")]
        public static partial void MeshShapeSettings_SetPerTriangleUserData(MeshShapeSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "MeshShapeSettings_SetTriangleVertices")]
        public static partial void MeshShapeSettings_SetTriangleVertices(MeshShapeSettings self, float3* data, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "MeshShape_Create")]
        public static partial MeshShape MeshShape_Create();
        [LibraryImport("jolt", EntryPoint = "MeshShape_Create_2")]
        public static partial MeshShape MeshShape_Create_2(MeshShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "MeshShape_GetDrawTriangleGroups")]
        public static partial Bool8 MeshShape_GetDrawTriangleGroups();
        [LibraryImport("jolt", EntryPoint = "MeshShape_GetDrawTriangleOutlines")]
        public static partial Bool8 MeshShape_GetDrawTriangleOutlines();
        [LibraryImport("jolt", EntryPoint = "MeshShape_GetMaterialIndex")]
        public static partial uint MeshShape_GetMaterialIndex(MeshShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "MeshShape_GetMaterialList")]
        public static partial nint MeshShape_GetMaterialList(MeshShape self);
        [LibraryImport("jolt", EntryPoint = "MeshShape_GetTriangleUserData")]
        public static partial uint MeshShape_GetTriangleUserData(MeshShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "MeshShape_Register")]
        public static partial void MeshShape_Register();
        [LibraryImport("jolt", EntryPoint = "MeshShape_SetDrawTriangleGroups")]
        public static partial void MeshShape_SetDrawTriangleGroups(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "MeshShape_SetDrawTriangleOutlines")]
        public static partial void MeshShape_SetDrawTriangleOutlines(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "MortonCode_Create")]
        public static partial MortonCode MortonCode_Create();
        [LibraryImport("jolt", EntryPoint = "MortonCode_Destroy")]
        public static partial void MortonCode_Destroy(MortonCode self);
        [LibraryImport("jolt", EntryPoint = "MortonCode_ExpandBits")]
        public static partial uint MortonCode_ExpandBits(float v);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_AccumulateSleepTime")]
        public static partial CanSleep MotionProperties_AccumulateSleepTime(MotionProperties self, float deltaTime, float timeBeforeSleep);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_AddAngularVelocityStep")]
        public static partial void MotionProperties_AddAngularVelocityStep(MotionProperties self, float3 angularVelocityChange);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_AddLinearVelocityStep")]
        public static partial void MotionProperties_AddLinearVelocityStep(MotionProperties self, float3 linearVelocityChange);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ApplyAngularVelocityStep")]
        public static partial void MotionProperties_ApplyAngularVelocityStep(MotionProperties self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ApplyForceTorqueAndDragInternal")]
        public static partial void MotionProperties_ApplyForceTorqueAndDragInternal(MotionProperties self, floatQuat bodyRotation, float3 gravity, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ApplyGyroscopicForceInternal")]
        public static partial void MotionProperties_ApplyGyroscopicForceInternal(MotionProperties self, floatQuat bodyRotation, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ApplyLinearVelocityStep")]
        public static partial void MotionProperties_ApplyLinearVelocityStep(MotionProperties self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ClampAngularVelocity")]
        public static partial void MotionProperties_ClampAngularVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ClampLinearVelocity")]
        public static partial void MotionProperties_ClampLinearVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAccumulatedForce")]
        public static partial float3 MotionProperties_GetAccumulatedForce(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAccumulatedTorque")]
        public static partial float3 MotionProperties_GetAccumulatedTorque(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAllowSleeping")]
        public static partial Bool8 MotionProperties_GetAllowSleeping(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAllowedDOFs")]
        public static partial AllowedDOFs MotionProperties_GetAllowedDOFs(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAngularDOFsMask")]
        public static partial uint4 MotionProperties_GetAngularDOFsMask(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAngularDamping")]
        public static partial float MotionProperties_GetAngularDamping(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetAngularVelocity")]
        public static partial float3 MotionProperties_GetAngularVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetGravityFactor")]
        public static partial float MotionProperties_GetGravityFactor(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInactiveIndex")]
        public static partial uint MotionProperties_GetInactiveIndex();
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetIndexInActiveBodiesInternal")]
        public static partial uint MotionProperties_GetIndexInActiveBodiesInternal(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInertiaRotation")]
        public static partial floatQuat MotionProperties_GetInertiaRotation(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInverseInertiaDiagonal")]
        public static partial float3 MotionProperties_GetInverseInertiaDiagonal(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInverseMass")]
        public static partial float MotionProperties_GetInverseMass(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetInverseMassUnchecked")]
        public static partial float MotionProperties_GetInverseMassUnchecked(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetIslandIndexInternal")]
        public static partial uint MotionProperties_GetIslandIndexInternal(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetLinearDOFsMask")]
        public static partial uint4 MotionProperties_GetLinearDOFsMask(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetLinearDamping")]
        public static partial float MotionProperties_GetLinearDamping(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetLinearVelocity")]
        public static partial float3 MotionProperties_GetLinearVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetLocalSpaceInverseInertia")]
        public static partial float4x4 MotionProperties_GetLocalSpaceInverseInertia(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetLocalSpaceInverseInertiaUnchecked")]
        public static partial float4x4 MotionProperties_GetLocalSpaceInverseInertiaUnchecked(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetMaxAngularVelocity")]
        public static partial float MotionProperties_GetMaxAngularVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetMaxLinearVelocity")]
        public static partial float MotionProperties_GetMaxLinearVelocity(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetMotionQuality")]
        public static partial MotionQuality MotionProperties_GetMotionQuality(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetNumPositionStepsOverride")]
        public static partial uint MotionProperties_GetNumPositionStepsOverride(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetNumVelocityStepsOverride")]
        public static partial uint MotionProperties_GetNumVelocityStepsOverride(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_GetPointVelocityCOM")]
        public static partial float3 MotionProperties_GetPointVelocityCOM(MotionProperties self, float3 pointRelativeToCOM);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_LockAngular")]
        public static partial float3 MotionProperties_LockAngular(MotionProperties self, float3 v);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_LockTranslation")]
        public static partial float3 MotionProperties_LockTranslation(MotionProperties self, float3 v);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_MoveKinematic")]
        public static partial void MotionProperties_MoveKinematic(MotionProperties self, float3 deltaPosition, floatQuat deltaRotation, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_MultiplyWorldSpaceInverseInertiaByVector")]
        public static partial float3 MotionProperties_MultiplyWorldSpaceInverseInertiaByVector(MotionProperties self, floatQuat bodyRotation, float3 v);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ResetForce")]
        public static partial void MotionProperties_ResetForce(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ResetMotion")]
        public static partial void MotionProperties_ResetMotion(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ResetSleepTestSpheres")]
        public static partial void MotionProperties_ResetSleepTestSpheres(MotionProperties self, float3* points, nuint pointsLength);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ResetSleepTestTimer")]
        public static partial void MotionProperties_ResetSleepTestTimer(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ResetTorque")]
        public static partial void MotionProperties_ResetTorque(MotionProperties self);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_ScaleToMass")]
        public static partial void MotionProperties_ScaleToMass(MotionProperties self, float mass);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetAngularDamping")]
        public static partial void MotionProperties_SetAngularDamping(MotionProperties self, float angularDamping);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetAngularVelocity")]
        public static partial void MotionProperties_SetAngularVelocity(MotionProperties self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetAngularVelocityClamped")]
        public static partial void MotionProperties_SetAngularVelocityClamped(MotionProperties self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetGravityFactor")]
        public static partial void MotionProperties_SetGravityFactor(MotionProperties self, float gravityFactor);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetInverseInertia")]
        public static partial void MotionProperties_SetInverseInertia(MotionProperties self, float3 diagonal, floatQuat rot);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetInverseMass")]
        public static partial void MotionProperties_SetInverseMass(MotionProperties self, float inverseMass);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetIslandIndexInternal")]
        public static partial void MotionProperties_SetIslandIndexInternal(MotionProperties self, uint index);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetLinearDamping")]
        public static partial void MotionProperties_SetLinearDamping(MotionProperties self, float linearDamping);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetLinearVelocity")]
        public static partial void MotionProperties_SetLinearVelocity(MotionProperties self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetLinearVelocityClamped")]
        public static partial void MotionProperties_SetLinearVelocityClamped(MotionProperties self, float3 linearVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetMassProperties")]
        public static partial void MotionProperties_SetMassProperties(MotionProperties self, AllowedDOFs allowedDOFs, MassProperties massProperties);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetMaxAngularVelocity")]
        public static partial void MotionProperties_SetMaxAngularVelocity(MotionProperties self, float angularVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetMaxLinearVelocity")]
        public static partial void MotionProperties_SetMaxLinearVelocity(MotionProperties self, float linearVelocity);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetNumPositionStepsOverride")]
        public static partial void MotionProperties_SetNumPositionStepsOverride(MotionProperties self, uint n);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SetNumVelocityStepsOverride")]
        public static partial void MotionProperties_SetNumVelocityStepsOverride(MotionProperties self, uint n);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SubAngularVelocityStep")]
        public static partial void MotionProperties_SubAngularVelocityStep(MotionProperties self, float3 angularVelocityChange);
        [LibraryImport("jolt", EntryPoint = "MotionProperties_SubLinearVelocityStep")]
        public static partial void MotionProperties_SubLinearVelocityStep(MotionProperties self, float3 linearVelocityChange);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Create")]
        public static partial MotorSettings MotorSettings_Create();
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Create_2")]
        public static partial MotorSettings MotorSettings_Create_2(SpringMode mode, float frequency, float damping);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Create_3")]
        public static partial MotorSettings MotorSettings_Create_3(float frequency, float damping);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Create_4")]
        public static partial MotorSettings MotorSettings_Create_4(SpringMode mode, float frequency, float damping, float forceLimit, float torqueLimit);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Create_5")]
        public static partial MotorSettings MotorSettings_Create_5(float frequency, float damping, float forceLimit, float torqueLimit);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_Destroy")]
        public static partial void MotorSettings_Destroy(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_GetMaxForceLimit")]
        public static partial float MotorSettings_GetMaxForceLimit(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_GetMaxTorqueLimit")]
        public static partial float MotorSettings_GetMaxTorqueLimit(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_GetMinForceLimit")]
        public static partial float MotorSettings_GetMinForceLimit(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_GetMinTorqueLimit")]
        public static partial float MotorSettings_GetMinTorqueLimit(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_GetSpringSettings")]
        public static partial SpringSettings MotorSettings_GetSpringSettings(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_IsValid")]
        public static partial Bool8 MotorSettings_IsValid(MotorSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_RestoreBinaryState")]
        public static partial void MotorSettings_RestoreBinaryState(MotorSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SaveBinaryState")]
        public static partial void MotorSettings_SaveBinaryState(MotorSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetForceLimit")]
        public static partial void MotorSettings_SetForceLimit(MotorSettings self, float limit);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetForceLimits")]
        public static partial void MotorSettings_SetForceLimits(MotorSettings self, float min, float max);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetMaxForceLimit")]
        public static partial void MotorSettings_SetMaxForceLimit(MotorSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetMaxTorqueLimit")]
        public static partial void MotorSettings_SetMaxTorqueLimit(MotorSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetMinForceLimit")]
        public static partial void MotorSettings_SetMinForceLimit(MotorSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetMinTorqueLimit")]
        public static partial void MotorSettings_SetMinTorqueLimit(MotorSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetSpringSettings")]
        public static partial void MotorSettings_SetSpringSettings(MotorSettings self, SpringSettings value);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetTorqueLimit")]
        public static partial void MotorSettings_SetTorqueLimit(MotorSettings self, float limit);
        [LibraryImport("jolt", EntryPoint = "MotorSettings_SetTorqueLimits")]
        public static partial void MotorSettings_SetTorqueLimits(MotorSettings self, float min, float max);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_Create")]
        public static partial MotorcycleControllerSettings MotorcycleControllerSettings_Create();
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetLeanSmoothingFactor")]
        public static partial float MotorcycleControllerSettings_GetLeanSmoothingFactor(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetLeanSpringConstant")]
        public static partial float MotorcycleControllerSettings_GetLeanSpringConstant(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetLeanSpringDamping")]
        public static partial float MotorcycleControllerSettings_GetLeanSpringDamping(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficient")]
        public static partial float MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficient(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficientDecay")]
        public static partial float MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficientDecay(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_GetMaxLeanAngle")]
        public static partial float MotorcycleControllerSettings_GetMaxLeanAngle(MotorcycleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetLeanSmoothingFactor")]
        public static partial void MotorcycleControllerSettings_SetLeanSmoothingFactor(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetLeanSpringConstant")]
        public static partial void MotorcycleControllerSettings_SetLeanSpringConstant(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetLeanSpringDamping")]
        public static partial void MotorcycleControllerSettings_SetLeanSpringDamping(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficient")]
        public static partial void MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficient(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficientDecay")]
        public static partial void MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficientDecay(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleControllerSettings_SetMaxLeanAngle")]
        public static partial void MotorcycleControllerSettings_SetMaxLeanAngle(MotorcycleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_Create")]
        public static partial MotorcycleController MotorcycleController_Create(MotorcycleControllerSettings settings, VehicleConstraint constraint);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_Destroy")]
        public static partial void MotorcycleController_Destroy(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_EnableLeanController")]
        public static partial void MotorcycleController_EnableLeanController(MotorcycleController self, Bool8 enable);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_EnableLeanSteeringLimit")]
        public static partial void MotorcycleController_EnableLeanSteeringLimit(MotorcycleController self, Bool8 enable);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetLeanSmoothingFactor")]
        public static partial float MotorcycleController_GetLeanSmoothingFactor(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetLeanSpringConstant")]
        public static partial float MotorcycleController_GetLeanSpringConstant(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetLeanSpringDamping")]
        public static partial float MotorcycleController_GetLeanSpringDamping(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetLeanSpringIntegrationCoefficient")]
        public static partial float MotorcycleController_GetLeanSpringIntegrationCoefficient(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetLeanSpringIntegrationCoefficientDecay")]
        public static partial float MotorcycleController_GetLeanSpringIntegrationCoefficientDecay(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_GetWheelBase")]
        public static partial float MotorcycleController_GetWheelBase(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_IsLeanControllerEnabled")]
        public static partial Bool8 MotorcycleController_IsLeanControllerEnabled(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_IsLeanSteeringLimitEnabled")]
        public static partial Bool8 MotorcycleController_IsLeanSteeringLimitEnabled(MotorcycleController self);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_SetLeanSmoothingFactor")]
        public static partial void MotorcycleController_SetLeanSmoothingFactor(MotorcycleController self, float factor);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_SetLeanSpringConstant")]
        public static partial void MotorcycleController_SetLeanSpringConstant(MotorcycleController self, float constant);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_SetLeanSpringDamping")]
        public static partial void MotorcycleController_SetLeanSpringDamping(MotorcycleController self, float damping);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_SetLeanSpringIntegrationCoefficient")]
        public static partial void MotorcycleController_SetLeanSpringIntegrationCoefficient(MotorcycleController self, float coefficient);
        [LibraryImport("jolt", EntryPoint = "MotorcycleController_SetLeanSpringIntegrationCoefficientDecay")]
        public static partial void MotorcycleController_SetLeanSpringIntegrationCoefficientDecay(MotorcycleController self, float decay);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShapeSettings_Create")]
        public static partial MutableCompoundShapeSettings MutableCompoundShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_AddShape")]
        public static partial uint MutableCompoundShape_AddShape(MutableCompoundShape self, float3 position, floatQuat rotation, Shape shape, uint userData, uint index);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_AdjustCenterOfMass")]
        public static partial void MutableCompoundShape_AdjustCenterOfMass(MutableCompoundShape self);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_Clone")]
        public static partial MutableCompoundShape MutableCompoundShape_Clone(MutableCompoundShape self);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_Create")]
        public static partial MutableCompoundShape MutableCompoundShape_Create();
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_Create_2")]
        public static partial MutableCompoundShape MutableCompoundShape_Create_2(MutableCompoundShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_ModifyShapes")]
        public static partial void MutableCompoundShape_ModifyShapes(MutableCompoundShape self, uint startIndex, float3* pPositions, nuint positionsLength, floatQuat* pRotations, nuint rotationsLength);
        [LibraryImport("jolt", EntryPoint = "MutableCompoundShape_Register")]
        public static partial void MutableCompoundShape_Register();
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastRaysAny")]
        public static partial uint NarrowPhaseQuery_CastRaysAny(NarrowPhaseQuery self, RRayCast* rays, nuint raysLength, RayCastSettings rayCastSettings, bool* hits, nuint hitsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CastRaysClosest")]
        public static partial uint NarrowPhaseQuery_CastRaysClosest(NarrowPhaseQuery self, RRayCast* rays, nuint raysLength, RayCastSettings rayCastSettings, RayCastResult* results, nuint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_CollidePoint")]
        public static partial uint NarrowPhaseQuery_CollidePoint(NarrowPhaseQuery self, float3 point, CollidePointResult* results, uint resultsLength, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter, BodyFilter bodyFilter, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "NarrowPhaseQuery_Init")]
        public static partial void NarrowPhaseQuery_Init(NarrowPhaseQuery self, BodyLockInterface bodyLockInterface, BroadPhaseQuery broadPhaseQuery);
        [LibraryImport("jolt", EntryPoint = "NativeArrayDestroy")]
        public static partial void NativeArrayDestroy(nint native);
        [LibraryImport("jolt", EntryPoint = "NibbleToBinary")]
        public static partial byte* NibbleToBinary(uint nibble);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerFilter_Create")]
        public static partial ObjectLayerFilter ObjectLayerFilter_Create();
        [LibraryImport("jolt", EntryPoint = "ObjectLayerFilter_Destroy")]
        public static partial void ObjectLayerFilter_Destroy(ObjectLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerFilter_DestroyProxy")]
        public static partial void ObjectLayerFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerFilter_ShouldCollide")]
        public static partial Bool8 ObjectLayerFilter_ShouldCollide(ObjectLayerFilter self, ushort layer);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_Create")]
        public static partial ObjectLayerPairFilterMask ObjectLayerPairFilterMask_Create();
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_Destroy")]
        public static partial void ObjectLayerPairFilterMask_Destroy(ObjectLayerPairFilterMask self);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_GetGroup")]
        public static partial uint ObjectLayerPairFilterMask_GetGroup(ushort objectLayer);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_GetMask")]
        public static partial uint ObjectLayerPairFilterMask_GetMask(ushort objectLayer);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_GetMask_2")]
        public static partial uint ObjectLayerPairFilterMask_GetMask_2();
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_GetNumBits")]
        public static partial uint ObjectLayerPairFilterMask_GetNumBits();
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_GetObjectLayer")]
        public static partial ushort ObjectLayerPairFilterMask_GetObjectLayer(uint group, uint mask);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterMask_ShouldCollide")]
        public static partial Bool8 ObjectLayerPairFilterMask_ShouldCollide(ObjectLayerPairFilterMask self, ushort object1, ushort object2);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_Create")]
        public static partial ObjectLayerPairFilterTable ObjectLayerPairFilterTable_Create(uint numObjectLayers);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_Destroy")]
        public static partial void ObjectLayerPairFilterTable_Destroy(ObjectLayerPairFilterTable self);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_DisableCollision")]
        public static partial void ObjectLayerPairFilterTable_DisableCollision(ObjectLayerPairFilterTable self, ushort layer1, ushort layer2);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_EnableCollision")]
        public static partial void ObjectLayerPairFilterTable_EnableCollision(ObjectLayerPairFilterTable self, ushort layer1, ushort layer2);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_GetNumObjectLayers")]
        public static partial uint ObjectLayerPairFilterTable_GetNumObjectLayers(ObjectLayerPairFilterTable self);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilterTable_ShouldCollide")]
        public static partial Bool8 ObjectLayerPairFilterTable_ShouldCollide(ObjectLayerPairFilterTable self, ushort object1, ushort object2);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilter_Create")]
        public static partial ObjectLayerPairFilter ObjectLayerPairFilter_Create();
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilter_Destroy")]
        public static partial void ObjectLayerPairFilter_Destroy(ObjectLayerPairFilter self);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilter_DestroyProxy")]
        public static partial void ObjectLayerPairFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "ObjectLayerPairFilter_ShouldCollide")]
        public static partial Bool8 ObjectLayerPairFilter_ShouldCollide(ObjectLayerPairFilter self, ushort layer1, ushort layer2);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilterMask_Create")]
        public static partial ObjectVsBroadPhaseLayerFilterMask ObjectVsBroadPhaseLayerFilterMask_Create(BroadPhaseLayerInterfaceMask broadPhaseLayerInterface);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilterMask_Destroy")]
        public static partial void ObjectVsBroadPhaseLayerFilterMask_Destroy(ObjectVsBroadPhaseLayerFilterMask self);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilterTable_Create")]
        public static partial ObjectVsBroadPhaseLayerFilterTable ObjectVsBroadPhaseLayerFilterTable_Create(BroadPhaseLayerInterface broadPhaseLayerInterface, uint numBroadPhaseLayers, ObjectLayerPairFilter objectLayerPairFilter, uint numObjectLayers);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilterTable_Destroy")]
        public static partial void ObjectVsBroadPhaseLayerFilterTable_Destroy(ObjectVsBroadPhaseLayerFilterTable self);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilter_Create")]
        public static partial ObjectVsBroadPhaseLayerFilter ObjectVsBroadPhaseLayerFilter_Create();
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilter_Destroy")]
        public static partial void ObjectVsBroadPhaseLayerFilter_Destroy(ObjectVsBroadPhaseLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilter_DestroyProxy")]
        public static partial void ObjectVsBroadPhaseLayerFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "ObjectVsBroadPhaseLayerFilter_ShouldCollide")]
        public static partial Bool8 ObjectVsBroadPhaseLayerFilter_ShouldCollide(ObjectVsBroadPhaseLayerFilter self, ushort layer1, byte layer2);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShapeSettings_Create")]
        public static partial OffsetCenterOfMassShapeSettings OffsetCenterOfMassShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShapeSettings_Create_2")]
        public static partial OffsetCenterOfMassShapeSettings OffsetCenterOfMassShapeSettings_Create_2(float3 offset, ShapeSettings shape);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShapeSettings_Create_3")]
        public static partial OffsetCenterOfMassShapeSettings OffsetCenterOfMassShapeSettings_Create_3(float3 offset, Shape shape);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShapeSettings_GetOffset")]
        public static partial float3 OffsetCenterOfMassShapeSettings_GetOffset(OffsetCenterOfMassShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShapeSettings_SetOffset")]
        public static partial void OffsetCenterOfMassShapeSettings_SetOffset(OffsetCenterOfMassShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShape_Create")]
        public static partial OffsetCenterOfMassShape OffsetCenterOfMassShape_Create();
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShape_Create_2")]
        public static partial OffsetCenterOfMassShape OffsetCenterOfMassShape_Create_2(OffsetCenterOfMassShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShape_Create_3")]
        public static partial OffsetCenterOfMassShape OffsetCenterOfMassShape_Create_3(Shape shape, float3 offset);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShape_GetOffset")]
        public static partial float3 OffsetCenterOfMassShape_GetOffset(OffsetCenterOfMassShape self);
        [LibraryImport("jolt", EntryPoint = "OffsetCenterOfMassShape_Register")]
        public static partial void OffsetCenterOfMassShape_Register();
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Create")]
        public static partial OrientedBox OrientedBox_Create();
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Destroy")]
        public static partial void OrientedBox_Destroy(OrientedBox self);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_GetHalfExtents")]
        public static partial float3 OrientedBox_GetHalfExtents(OrientedBox self);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_GetOrientation")]
        public static partial float4x4 OrientedBox_GetOrientation(OrientedBox self);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_Overlaps_2")]
        public static partial Bool8 OrientedBox_Overlaps_2(OrientedBox self, OrientedBox box, float epsilon);
        [LibraryImport("jolt", EntryPoint = "OrientedBox_SetHalfExtents")]
        public static partial void OrientedBox_SetHalfExtents(OrientedBox self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPathHermite_AddPoint")]
        public static partial void PathConstraintPathHermite_AddPoint(PathConstraintPathHermite self, float3 position, float3 tangent, float3 normal);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPathHermite_Create")]
        public static partial PathConstraintPathHermite PathConstraintPathHermite_Create();
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_AddRef")]
        public static partial void PathConstraintPath_AddRef(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_CastTo")]
        public static partial void* PathConstraintPath_CastTo(PathConstraintPath self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_GetClosestPoint")]
        public static partial float PathConstraintPath_GetClosestPoint(PathConstraintPath self, float3 position, float fractionHint);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_GetPathMaxFraction")]
        public static partial float PathConstraintPath_GetPathMaxFraction(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_GetRTTI")]
        public static partial RTTI PathConstraintPath_GetRTTI(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_GetRefCount")]
        public static partial uint PathConstraintPath_GetRefCount(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_IsLooping")]
        public static partial Bool8 PathConstraintPath_IsLooping(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_Release")]
        public static partial void PathConstraintPath_Release(PathConstraintPath self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_RestoreFromBinaryState")]
        public static partial PathConstraintPath PathConstraintPath_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_SaveBinaryState")]
        public static partial void PathConstraintPath_SaveBinaryState(PathConstraintPath self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "PathConstraintPath_SetIsLooping")]
        public static partial void PathConstraintPath_SetIsLooping(PathConstraintPath self, Bool8 isLooping);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_Create")]
        public static partial PathConstraintSettings PathConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetMaxFrictionForce")]
        public static partial float PathConstraintSettings_GetMaxFrictionForce(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetPath")]
        public static partial PathConstraintPath PathConstraintSettings_GetPath(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetPathFraction")]
        public static partial float PathConstraintSettings_GetPathFraction(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetPathPosition")]
        public static partial float3 PathConstraintSettings_GetPathPosition(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetPathRotation")]
        public static partial floatQuat PathConstraintSettings_GetPathRotation(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetPositionMotorSettings")]
        public static partial MotorSettings PathConstraintSettings_GetPositionMotorSettings(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_GetRotationConstraintType")]
        public static partial PathRotationConstraintType PathConstraintSettings_GetRotationConstraintType(PathConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetMaxFrictionForce")]
        public static partial void PathConstraintSettings_SetMaxFrictionForce(PathConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetPath")]
        public static partial void PathConstraintSettings_SetPath(PathConstraintSettings self, PathConstraintPath value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetPathFraction")]
        public static partial void PathConstraintSettings_SetPathFraction(PathConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetPathPosition")]
        public static partial void PathConstraintSettings_SetPathPosition(PathConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetPathRotation")]
        public static partial void PathConstraintSettings_SetPathRotation(PathConstraintSettings self, floatQuat value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetPositionMotorSettings")]
        public static partial void PathConstraintSettings_SetPositionMotorSettings(PathConstraintSettings self, MotorSettings value);
        [LibraryImport("jolt", EntryPoint = "PathConstraintSettings_SetRotationConstraintType")]
        public static partial void PathConstraintSettings_SetRotationConstraintType(PathConstraintSettings self, PathRotationConstraintType value);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_Create")]
        public static partial PathConstraint PathConstraint_Create(Body body1, Body body2, PathConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetMaxFrictionForce")]
        public static partial float PathConstraint_GetMaxFrictionForce(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetPath")]
        public static partial PathConstraintPath PathConstraint_GetPath(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetPathFraction")]
        public static partial float PathConstraint_GetPathFraction(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetPositionMotorSettings")]
        public static partial MotorSettings PathConstraint_GetPositionMotorSettings(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetPositionMotorState")]
        public static partial MotorState PathConstraint_GetPositionMotorState(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTargetPathFraction")]
        public static partial float PathConstraint_GetTargetPathFraction(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTargetVelocity")]
        public static partial float PathConstraint_GetTargetVelocity(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTotalLambdaMotor")]
        public static partial float PathConstraint_GetTotalLambdaMotor(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTotalLambdaPosition")]
        public static partial float2 PathConstraint_GetTotalLambdaPosition(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTotalLambdaPositionLimits")]
        public static partial float PathConstraint_GetTotalLambdaPositionLimits(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTotalLambdaRotation")]
        public static partial float3 PathConstraint_GetTotalLambdaRotation(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_GetTotalLambdaRotationHinge")]
        public static partial float2 PathConstraint_GetTotalLambdaRotationHinge(PathConstraint self);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_SetMaxFrictionForce")]
        public static partial void PathConstraint_SetMaxFrictionForce(PathConstraint self, float frictionForce);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_SetPath")]
        public static partial void PathConstraint_SetPath(PathConstraint self, PathConstraintPath path, float pathFraction);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_SetPositionMotorState")]
        public static partial void PathConstraint_SetPositionMotorState(PathConstraint self, MotorState state);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_SetTargetPathFraction")]
        public static partial void PathConstraint_SetTargetPathFraction(PathConstraint self, float fraction);
        [LibraryImport("jolt", EntryPoint = "PathConstraint_SetTargetVelocity")]
        public static partial void PathConstraint_SetTargetVelocity(PathConstraint self, float velocity);
        [LibraryImport("jolt", EntryPoint = "PhysicsLock_Create")]
        public static partial PhysicsLock PhysicsLock_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsLock_Destroy")]
        public static partial void PhysicsLock_Destroy(PhysicsLock self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterialSimple_Create")]
        public static partial PhysicsMaterialSimple PhysicsMaterialSimple_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterialSimple_Create_2")]
        public static partial PhysicsMaterialSimple PhysicsMaterialSimple_Create_2(byte* name, uint color);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_AddRef")]
        public static partial void PhysicsMaterial_AddRef(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_CastTo")]
        public static partial void* PhysicsMaterial_CastTo(PhysicsMaterial self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_Create")]
        public static partial PhysicsMaterial PhysicsMaterial_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_GetDebugColor")]
        public static partial uint PhysicsMaterial_GetDebugColor(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_GetDebugName")]
        public static partial byte* PhysicsMaterial_GetDebugName(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_GetDefault")]
        public static partial PhysicsMaterial PhysicsMaterial_GetDefault();
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_GetRTTI")]
        public static partial RTTI PhysicsMaterial_GetRTTI(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_GetRefCount")]
        public static partial uint PhysicsMaterial_GetRefCount(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_Release")]
        public static partial void PhysicsMaterial_Release(PhysicsMaterial self);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_RestoreFromBinaryState")]
        public static partial PhysicsMaterial PhysicsMaterial_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_RestoreFromObjectStream")]
        public static partial PhysicsMaterial PhysicsMaterial_RestoreFromObjectStream(byte* data, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_SaveBinaryState")]
        public static partial void PhysicsMaterial_SaveBinaryState(PhysicsMaterial self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_SaveObjectStream")]
        public static partial nint PhysicsMaterial_SaveObjectStream(PhysicsMaterial self, byte* buffer, nuint bufferLength, ObjectStreamType streamType);
        [LibraryImport("jolt", EntryPoint = "PhysicsMaterial_SetDefault")]
        public static partial void PhysicsMaterial_SetDefault(PhysicsMaterial value);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_AddBody")]
        public static partial void PhysicsScene_AddBody(PhysicsScene self, BodyCreationSettings body);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_AddConstraint")]
        public static partial void PhysicsScene_AddConstraint(PhysicsScene self, TwoBodyConstraintSettings constraint, uint body1, uint body2);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_AddRef")]
        public static partial void PhysicsScene_AddRef(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_AddSoftBody")]
        public static partial void PhysicsScene_AddSoftBody(PhysicsScene self, SoftBodyCreationSettings softBody);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_Create")]
        public static partial PhysicsScene PhysicsScene_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_CreateBodies")]
        public static partial Bool8 PhysicsScene_CreateBodies(PhysicsScene self, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_FixInvalidScales")]
        public static partial Bool8 PhysicsScene_FixInvalidScales(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_FromPhysicsSystem")]
        public static partial void PhysicsScene_FromPhysicsSystem(PhysicsScene self, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetFixedToWorld")]
        public static partial uint PhysicsScene_GetFixedToWorld();
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetNumBodies")]
        public static partial nuint PhysicsScene_GetNumBodies(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetNumConstraints")]
        public static partial nuint PhysicsScene_GetNumConstraints(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetNumSoftBodies")]
        public static partial nuint PhysicsScene_GetNumSoftBodies(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_GetRefCount")]
        public static partial uint PhysicsScene_GetRefCount(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_Release")]
        public static partial void PhysicsScene_Release(PhysicsScene self);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_RestoreFromBinaryState")]
        public static partial PhysicsScene PhysicsScene_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_RestoreFromObjectStream")]
        public static partial PhysicsScene PhysicsScene_RestoreFromObjectStream(byte* data, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_SaveBinaryState")]
        public static partial void PhysicsScene_SaveBinaryState(PhysicsScene self, StreamOut stream, Bool8 saveShapes, Bool8 saveGroupFilter);
        [LibraryImport("jolt", EntryPoint = "PhysicsScene_SaveObjectStream")]
        public static partial nint PhysicsScene_SaveObjectStream(PhysicsScene self, byte* buffer, nuint bufferLength, ObjectStreamType streamType);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_Create")]
        public static partial PhysicsStepListenerContext PhysicsStepListenerContext_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_Destroy")]
        public static partial void PhysicsStepListenerContext_Destroy(PhysicsStepListenerContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_GetDeltaTime")]
        public static partial float PhysicsStepListenerContext_GetDeltaTime(PhysicsStepListenerContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_GetIsFirstStep")]
        public static partial Bool8 PhysicsStepListenerContext_GetIsFirstStep(PhysicsStepListenerContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_GetIsLastStep")]
        public static partial Bool8 PhysicsStepListenerContext_GetIsLastStep(PhysicsStepListenerContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_GetPhysicsSystem")]
        public static partial PhysicsSystem PhysicsStepListenerContext_GetPhysicsSystem(PhysicsStepListenerContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_SetDeltaTime")]
        public static partial void PhysicsStepListenerContext_SetDeltaTime(PhysicsStepListenerContext self, float value);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_SetIsFirstStep")]
        public static partial void PhysicsStepListenerContext_SetIsFirstStep(PhysicsStepListenerContext self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_SetIsLastStep")]
        public static partial void PhysicsStepListenerContext_SetIsLastStep(PhysicsStepListenerContext self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListenerContext_SetPhysicsSystem")]
        public static partial void PhysicsStepListenerContext_SetPhysicsSystem(PhysicsStepListenerContext self, PhysicsSystem value);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListener_DestroyProxy")]
        public static partial void PhysicsStepListener_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "PhysicsStepListener_OnStep")]
        public static partial void PhysicsStepListener_OnStep(PhysicsStepListener self, PhysicsStepListenerContext context);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_AddConstraint")]
        public static partial void PhysicsSystem_AddConstraint(PhysicsSystem self, Constraint constraint);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_AddConstraints")]
        public static partial void PhysicsSystem_AddConstraints(PhysicsSystem self, Constraint* constraints, int number);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_AddStepListener")]
        public static partial void PhysicsSystem_AddStepListener(PhysicsSystem self, PhysicsStepListener listener);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_Create")]
        public static partial PhysicsSystem PhysicsSystem_Create();
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_Destroy")]
        public static partial void PhysicsSystem_Destroy(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DrawConstraintLimits")]
        public static partial void PhysicsSystem_DrawConstraintLimits(PhysicsSystem self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DrawConstraintReferenceFrame")]
        public static partial void PhysicsSystem_DrawConstraintReferenceFrame(PhysicsSystem self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_DrawConstraints")]
        public static partial void PhysicsSystem_DrawConstraints(PhysicsSystem self, DebugRenderer renderer);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetActiveBodies_2")]
        public static partial uint PhysicsSystem_GetActiveBodies_2(PhysicsSystem self, BodyType type, uint* results, uint resultsLength);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodies_2")]
        public static partial uint PhysicsSystem_GetBodies_2(PhysicsSystem self, uint* results, uint resultsLength);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyActivationListener")]
        public static partial BodyActivationListener PhysicsSystem_GetBodyActivationListener(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyInterface")]
        public static partial BodyInterface PhysicsSystem_GetBodyInterface(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyInterfaceNoLock")]
        public static partial BodyInterface PhysicsSystem_GetBodyInterfaceNoLock(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyLockInterface")]
        public static partial BodyLockInterfaceLocking PhysicsSystem_GetBodyLockInterface(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBodyLockInterfaceNoLock")]
        public static partial BodyLockInterfaceNoLock PhysicsSystem_GetBodyLockInterfaceNoLock(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBounds")]
        public static partial AABox PhysicsSystem_GetBounds(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBroadPhaseLayerInterface")]
        public static partial BroadPhaseLayerInterface PhysicsSystem_GetBroadPhaseLayerInterface(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetBroadPhaseQuery")]
        public static partial BroadPhaseQuery PhysicsSystem_GetBroadPhaseQuery(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetConstraints")]
        public static partial nint PhysicsSystem_GetConstraints(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetContactListener")]
        public static partial ContactListener PhysicsSystem_GetContactListener(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetDefaultBroadPhaseLayerFilter")]
        public static partial DefaultBroadPhaseLayerFilter PhysicsSystem_GetDefaultBroadPhaseLayerFilter(PhysicsSystem self, ushort layer);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetDefaultLayerFilter")]
        public static partial DefaultObjectLayerFilter PhysicsSystem_GetDefaultLayerFilter(PhysicsSystem self, ushort layer);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetDrawMotionQualityLinearCast")]
        public static partial Bool8 PhysicsSystem_GetDrawMotionQualityLinearCast();
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetGravity")]
        public static partial float3 PhysicsSystem_GetGravity(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetMaxBodies")]
        public static partial uint PhysicsSystem_GetMaxBodies(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetMaxBodiesLimit")]
        public static partial uint PhysicsSystem_GetMaxBodiesLimit();
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetMaxBodyPairsLimit")]
        public static partial uint PhysicsSystem_GetMaxBodyPairsLimit();
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetMaxContactConstraintsLimit")]
        public static partial uint PhysicsSystem_GetMaxContactConstraintsLimit();
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetNarrowPhaseQuery")]
        public static partial NarrowPhaseQuery PhysicsSystem_GetNarrowPhaseQuery(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetNarrowPhaseQueryNoLock")]
        public static partial NarrowPhaseQuery PhysicsSystem_GetNarrowPhaseQueryNoLock(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetNumActiveBodies")]
        public static partial uint PhysicsSystem_GetNumActiveBodies(PhysicsSystem self, BodyType type);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetNumBodies")]
        public static partial uint PhysicsSystem_GetNumBodies(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetObjectLayerPairFilter")]
        public static partial ObjectLayerPairFilter PhysicsSystem_GetObjectLayerPairFilter(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetObjectVsBroadPhaseLayerFilter")]
        public static partial ObjectVsBroadPhaseLayerFilter PhysicsSystem_GetObjectVsBroadPhaseLayerFilter(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetSimShapeFilter")]
        public static partial SimShapeFilter PhysicsSystem_GetSimShapeFilter(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_GetSoftBodyContactListener")]
        public static partial SoftBodyContactListener PhysicsSystem_GetSoftBodyContactListener(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_Init")]
        public static partial void PhysicsSystem_Init(PhysicsSystem self, uint maxBodies, uint numBodyMutexes, uint maxBodyPairs, uint maxContactConstraints, BroadPhaseLayerInterface broadPhaseLayerInterface, ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ObjectLayerPairFilter objectLayerPairFilter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_OptimizeBroadPhase")]
        public static partial void PhysicsSystem_OptimizeBroadPhase(PhysicsSystem self);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_RemoveConstraint")]
        public static partial void PhysicsSystem_RemoveConstraint(PhysicsSystem self, Constraint constraint);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_RemoveConstraints")]
        public static partial void PhysicsSystem_RemoveConstraints(PhysicsSystem self, Constraint* constraints, int number);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_RemoveStepListener")]
        public static partial void PhysicsSystem_RemoveStepListener(PhysicsSystem self, PhysicsStepListener listener);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_RestoreBodyState")]
        public static partial void PhysicsSystem_RestoreBodyState(PhysicsSystem self, Body body, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_RestoreState")]
        public static partial Bool8 PhysicsSystem_RestoreState(PhysicsSystem self, StateRecorder stream, StateRecorderFilter filter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SaveBodyState")]
        public static partial void PhysicsSystem_SaveBodyState(PhysicsSystem self, Body body, StateRecorder stream);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SaveState")]
        public static partial void PhysicsSystem_SaveState(PhysicsSystem self, StateRecorder stream, StateRecorderState state, StateRecorderFilter filter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetBodyActivationListener")]
        public static partial void PhysicsSystem_SetBodyActivationListener(PhysicsSystem self, BodyActivationListener listener);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetCombineFriction")]
        public static partial void PhysicsSystem_SetCombineFriction(PhysicsSystem self, delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.Body, uint*, global::Ellatix.JoltApi.Body, uint*, float> combineFriction);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetCombineRestitution")]
        public static partial void PhysicsSystem_SetCombineRestitution(PhysicsSystem self, delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.Body, uint*, global::Ellatix.JoltApi.Body, uint*, float> combineRestitution);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetContactListener")]
        public static partial void PhysicsSystem_SetContactListener(PhysicsSystem self, ContactListener listener);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetDrawMotionQualityLinearCast")]
        public static partial void PhysicsSystem_SetDrawMotionQualityLinearCast(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetGravity")]
        public static partial void PhysicsSystem_SetGravity(PhysicsSystem self, float3 gravity);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetSimShapeFilter")]
        public static partial void PhysicsSystem_SetSimShapeFilter(PhysicsSystem self, SimShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_SetSoftBodyContactListener")]
        public static partial void PhysicsSystem_SetSoftBodyContactListener(PhysicsSystem self, SoftBodyContactListener listener);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_Update")]
        public static partial PhysicsUpdateError PhysicsSystem_Update(PhysicsSystem self, float deltaTime, int collisionSteps, TempAllocator tempAllocator, JobSystem jobSystem);
        [LibraryImport("jolt", EntryPoint = "PhysicsSystem_WereBodiesInContact")]
        public static partial Bool8 PhysicsSystem_WereBodiesInContact(PhysicsSystem self, uint body1ID, uint body2ID);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_Create")]
        public static partial PhysicsUpdateContext PhysicsUpdateContext_Create(TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_Destroy")]
        public static partial void PhysicsUpdateContext_Destroy(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetBodyManager")]
        public static partial BodyManager PhysicsUpdateContext_GetBodyManager(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetCMaxConcurrency")]
        public static partial int PhysicsUpdateContext_GetCMaxConcurrency();
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetIslandBuilder")]
        public static partial IslandBuilder PhysicsUpdateContext_GetIslandBuilder(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetJobSystem")]
        public static partial JobSystem PhysicsUpdateContext_GetJobSystem(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetMaxConcurrency")]
        public static partial int PhysicsUpdateContext_GetMaxConcurrency(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetNumSoftBodies")]
        public static partial uint PhysicsUpdateContext_GetNumSoftBodies(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetPhysicsSystem")]
        public static partial PhysicsSystem PhysicsUpdateContext_GetPhysicsSystem(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetSoftBodyUpdateContexts")]
        public static partial SoftBodyUpdateContext PhysicsUpdateContext_GetSoftBodyUpdateContexts(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetStepDeltaTime")]
        public static partial float PhysicsUpdateContext_GetStepDeltaTime(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetTempAllocator")]
        public static partial TempAllocator PhysicsUpdateContext_GetTempAllocator(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_GetWarmStartImpulseRatio")]
        public static partial float PhysicsUpdateContext_GetWarmStartImpulseRatio(PhysicsUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetActiveConstraints")]
        public static partial void PhysicsUpdateContext_SetActiveConstraints(PhysicsUpdateContext self, Constraint* value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetBodyManager")]
        public static partial void PhysicsUpdateContext_SetBodyManager(PhysicsUpdateContext self, BodyManager value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetBodyPairs")]
        public static partial void PhysicsUpdateContext_SetBodyPairs(PhysicsUpdateContext self, BodyPair* value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetIslandBuilder")]
        public static partial void PhysicsUpdateContext_SetIslandBuilder(PhysicsUpdateContext self, IslandBuilder value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetJobSystem")]
        public static partial void PhysicsUpdateContext_SetJobSystem(PhysicsUpdateContext self, JobSystem value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetNumSoftBodies")]
        public static partial void PhysicsUpdateContext_SetNumSoftBodies(PhysicsUpdateContext self, uint value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetPhysicsSystem")]
        public static partial void PhysicsUpdateContext_SetPhysicsSystem(PhysicsUpdateContext self, PhysicsSystem value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetSoftBodyUpdateContexts")]
        public static partial void PhysicsUpdateContext_SetSoftBodyUpdateContexts(PhysicsUpdateContext self, SoftBodyUpdateContext value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetStepDeltaTime")]
        public static partial void PhysicsUpdateContext_SetStepDeltaTime(PhysicsUpdateContext self, float value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetTempAllocator")]
        public static partial void PhysicsUpdateContext_SetTempAllocator(PhysicsUpdateContext self, TempAllocator value);
        [LibraryImport("jolt", EntryPoint = "PhysicsUpdateContext_SetWarmStartImpulseRatio")]
        public static partial void PhysicsUpdateContext_SetWarmStartImpulseRatio(PhysicsUpdateContext self, float value);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_Create")]
        public static partial PlaneShapeSettings PlaneShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_GetDefaultHalfExtent")]
        public static partial float PlaneShapeSettings_GetDefaultHalfExtent();
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_GetHalfExtent")]
        public static partial float PlaneShapeSettings_GetHalfExtent(PlaneShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_GetMaterial")]
        public static partial PhysicsMaterial PlaneShapeSettings_GetMaterial(PlaneShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_GetPlane")]
        public static partial Plane PlaneShapeSettings_GetPlane(PlaneShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_SetHalfExtent")]
        public static partial void PlaneShapeSettings_SetHalfExtent(PlaneShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_SetMaterial")]
        public static partial void PlaneShapeSettings_SetMaterial(PlaneShapeSettings self, PhysicsMaterial value);
        [LibraryImport("jolt", EntryPoint = "PlaneShapeSettings_SetPlane")]
        public static partial void PlaneShapeSettings_SetPlane(PlaneShapeSettings self, Plane value);
        [LibraryImport("jolt", EntryPoint = "PlaneShape_Create")]
        public static partial PlaneShape PlaneShape_Create();
        [LibraryImport("jolt", EntryPoint = "PlaneShape_Create_3")]
        public static partial PlaneShape PlaneShape_Create_3(PlaneShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "PlaneShape_GetHalfExtent")]
        public static partial float PlaneShape_GetHalfExtent(PlaneShape self);
        [LibraryImport("jolt", EntryPoint = "PlaneShape_GetMaterial")]
        public static partial PhysicsMaterial PlaneShape_GetMaterial(PlaneShape self);
        [LibraryImport("jolt", EntryPoint = "PlaneShape_GetPlane")]
        public static partial Plane PlaneShape_GetPlane(PlaneShape self);
        [LibraryImport("jolt", EntryPoint = "PlaneShape_Register")]
        public static partial void PlaneShape_Register();
        [LibraryImport("jolt", EntryPoint = "PlaneShape_SetMaterial")]
        public static partial void PlaneShape_SetMaterial(PlaneShape self, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "Plane_Create")]
        public static partial Plane Plane_Create();
        [LibraryImport("jolt", EntryPoint = "Plane_Create_2")]
        public static partial Plane Plane_Create_2(float4 normalAndConstant);
        [LibraryImport("jolt", EntryPoint = "Plane_Create_3")]
        public static partial Plane Plane_Create_3(float3 normal, float constant);
        [LibraryImport("jolt", EntryPoint = "Plane_FromPointAndNormal")]
        public static partial Plane Plane_FromPointAndNormal(float3 point, float3 normal);
        [LibraryImport("jolt", EntryPoint = "Plane_FromPointAndNormal_2")]
        public static partial Plane Plane_FromPointAndNormal_2(double3 point, float3 normal);
        [LibraryImport("jolt", EntryPoint = "Plane_FromPointsCCW")]
        public static partial Plane Plane_FromPointsCCW(float3 v1, float3 v2, float3 v3);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_Create")]
        public static partial PointConstraintPart PointConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_Deactivate")]
        public static partial void PointConstraintPart_Deactivate(PointConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_Destroy")]
        public static partial void PointConstraintPart_Destroy(PointConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_GetTotalLambda")]
        public static partial float3 PointConstraintPart_GetTotalLambda(PointConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_IsActive")]
        public static partial Bool8 PointConstraintPart_IsActive(PointConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 PointConstraintPart_SolvePositionConstraint(PointConstraintPart self, Body body1, Body body2, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 PointConstraintPart_SolveVelocityConstraint(PointConstraintPart self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "PointConstraintPart_WarmStart")]
        public static partial void PointConstraintPart_WarmStart(PointConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_Create")]
        public static partial PointConstraintSettings PointConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_GetPoint1")]
        public static partial float3 PointConstraintSettings_GetPoint1(PointConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_GetPoint2")]
        public static partial float3 PointConstraintSettings_GetPoint2(PointConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_GetSpace")]
        public static partial ConstraintSpace PointConstraintSettings_GetSpace(PointConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_SetPoint1")]
        public static partial void PointConstraintSettings_SetPoint1(PointConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_SetPoint2")]
        public static partial void PointConstraintSettings_SetPoint2(PointConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PointConstraintSettings_SetSpace")]
        public static partial void PointConstraintSettings_SetSpace(PointConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_Create")]
        public static partial PointConstraint PointConstraint_Create(Body body1, Body body2, PointConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_GetLocalSpacePoint1")]
        public static partial float3 PointConstraint_GetLocalSpacePoint1(PointConstraint self);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_GetLocalSpacePoint2")]
        public static partial float3 PointConstraint_GetLocalSpacePoint2(PointConstraint self);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_GetTotalLambdaPosition")]
        public static partial float3 PointConstraint_GetTotalLambdaPosition(PointConstraint self);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_SetPoint1")]
        public static partial void PointConstraint_SetPoint1(PointConstraint self, ConstraintSpace space, float3 point1);
        [LibraryImport("jolt", EntryPoint = "PointConstraint_SetPoint2")]
        public static partial void PointConstraint_SetPoint2(PointConstraint self, ConstraintSpace space, float3 point2);
        [LibraryImport("jolt", EntryPoint = "PolyhedronSubmergedVolumeCalculator_AddFace")]
        public static partial void PolyhedronSubmergedVolumeCalculator_AddFace(PolyhedronSubmergedVolumeCalculator self, int idx1, int idx2, int idx3);
        [LibraryImport("jolt", EntryPoint = "PolyhedronSubmergedVolumeCalculator_AreAllAbove")]
        public static partial Bool8 PolyhedronSubmergedVolumeCalculator_AreAllAbove(PolyhedronSubmergedVolumeCalculator self);
        [LibraryImport("jolt", EntryPoint = "PolyhedronSubmergedVolumeCalculator_AreAllBelow")]
        public static partial Bool8 PolyhedronSubmergedVolumeCalculator_AreAllBelow(PolyhedronSubmergedVolumeCalculator self);
        [LibraryImport("jolt", EntryPoint = "PolyhedronSubmergedVolumeCalculator_GetReferencePointIdx")]
        public static partial int PolyhedronSubmergedVolumeCalculator_GetReferencePointIdx(PolyhedronSubmergedVolumeCalculator self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_Create")]
        public static partial PulleyConstraintSettings PulleyConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetBodyPoint1")]
        public static partial float3 PulleyConstraintSettings_GetBodyPoint1(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetBodyPoint2")]
        public static partial float3 PulleyConstraintSettings_GetBodyPoint2(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetFixedPoint1")]
        public static partial float3 PulleyConstraintSettings_GetFixedPoint1(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetFixedPoint2")]
        public static partial float3 PulleyConstraintSettings_GetFixedPoint2(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetMaxLength")]
        public static partial float PulleyConstraintSettings_GetMaxLength(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetMinLength")]
        public static partial float PulleyConstraintSettings_GetMinLength(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetRatio")]
        public static partial float PulleyConstraintSettings_GetRatio(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_GetSpace")]
        public static partial ConstraintSpace PulleyConstraintSettings_GetSpace(PulleyConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetBodyPoint1")]
        public static partial void PulleyConstraintSettings_SetBodyPoint1(PulleyConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetBodyPoint2")]
        public static partial void PulleyConstraintSettings_SetBodyPoint2(PulleyConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetFixedPoint1")]
        public static partial void PulleyConstraintSettings_SetFixedPoint1(PulleyConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetFixedPoint2")]
        public static partial void PulleyConstraintSettings_SetFixedPoint2(PulleyConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetMaxLength")]
        public static partial void PulleyConstraintSettings_SetMaxLength(PulleyConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetMinLength")]
        public static partial void PulleyConstraintSettings_SetMinLength(PulleyConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetRatio")]
        public static partial void PulleyConstraintSettings_SetRatio(PulleyConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraintSettings_SetSpace")]
        public static partial void PulleyConstraintSettings_SetSpace(PulleyConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_Create")]
        public static partial PulleyConstraint PulleyConstraint_Create(Body body1, Body body2, PulleyConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_GetCurrentLength")]
        public static partial float PulleyConstraint_GetCurrentLength(PulleyConstraint self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_GetMaxLength")]
        public static partial float PulleyConstraint_GetMaxLength(PulleyConstraint self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_GetMinLength")]
        public static partial float PulleyConstraint_GetMinLength(PulleyConstraint self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_GetTotalLambdaPosition")]
        public static partial float PulleyConstraint_GetTotalLambdaPosition(PulleyConstraint self);
        [LibraryImport("jolt", EntryPoint = "PulleyConstraint_SetLength")]
        public static partial void PulleyConstraint_SetLength(PulleyConstraint self, float minLength, float maxLength);
        [LibraryImport("jolt", EntryPoint = "QuadTree_CanBeUpdated")]
        public static partial Bool8 QuadTree_CanBeUpdated(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "QuadTree_Create")]
        public static partial QuadTree QuadTree_Create();
        [LibraryImport("jolt", EntryPoint = "QuadTree_Destroy")]
        public static partial void QuadTree_Destroy(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "QuadTree_DiscardOldTree")]
        public static partial void QuadTree_DiscardOldTree(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "QuadTree_GetBounds")]
        public static partial AABox QuadTree_GetBounds(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "QuadTree_HasBodies")]
        public static partial Bool8 QuadTree_HasBodies(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "QuadTree_IsDirty")]
        public static partial Bool8 QuadTree_IsDirty(QuadTree self);
        [LibraryImport("jolt", EntryPoint = "RTTI_AddBaseClass")]
        public static partial void RTTI_AddBaseClass(RTTI self, RTTI rtti, int offset);
        [LibraryImport("jolt", EntryPoint = "RTTI_CastTo")]
        public static partial Ptr RTTI_CastTo(RTTI self, Ptr @object, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "RTTI_CreateObject")]
        public static partial Ptr RTTI_CreateObject(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_DestructObject")]
        public static partial void RTTI_DestructObject(RTTI self, Ptr @object);
        [LibraryImport("jolt", EntryPoint = "RTTI_GetBaseClassCount")]
        public static partial int RTTI_GetBaseClassCount(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_GetHash")]
        public static partial uint RTTI_GetHash(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_GetName")]
        public static partial byte* RTTI_GetName(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_GetSize")]
        public static partial int RTTI_GetSize(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_IsAbstract")]
        public static partial Bool8 RTTI_IsAbstract(RTTI self);
        [LibraryImport("jolt", EntryPoint = "RTTI_IsKindOf")]
        public static partial Bool8 RTTI_IsKindOf(RTTI self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_CalculateConstraintProperties")]
        public static partial void RackAndPinionConstraintPart_CalculateConstraintProperties(RackAndPinionConstraintPart self, Body body1, float3 worldSpaceHingeAxis, Body body2, float3 worldSpaceSliderAxis, float ratio);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_Create")]
        public static partial RackAndPinionConstraintPart RackAndPinionConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_Deactivate")]
        public static partial void RackAndPinionConstraintPart_Deactivate(RackAndPinionConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_Destroy")]
        public static partial void RackAndPinionConstraintPart_Destroy(RackAndPinionConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_GetTotalLambda")]
        public static partial float RackAndPinionConstraintPart_GetTotalLambda(RackAndPinionConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_IsActive")]
        public static partial Bool8 RackAndPinionConstraintPart_IsActive(RackAndPinionConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 RackAndPinionConstraintPart_SolvePositionConstraint(RackAndPinionConstraintPart self, Body body1, Body body2, float c, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 RackAndPinionConstraintPart_SolveVelocityConstraint(RackAndPinionConstraintPart self, Body body1, float3 worldSpaceHingeAxis, Body body2, float3 worldSpaceSliderAxis, float ratio);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintPart_WarmStart")]
        public static partial void RackAndPinionConstraintPart_WarmStart(RackAndPinionConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_Create")]
        public static partial RackAndPinionConstraintSettings RackAndPinionConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_GetHingeAxis")]
        public static partial float3 RackAndPinionConstraintSettings_GetHingeAxis(RackAndPinionConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_GetRatio")]
        public static partial float RackAndPinionConstraintSettings_GetRatio(RackAndPinionConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_GetSliderAxis")]
        public static partial float3 RackAndPinionConstraintSettings_GetSliderAxis(RackAndPinionConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_GetSpace")]
        public static partial ConstraintSpace RackAndPinionConstraintSettings_GetSpace(RackAndPinionConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_SetHingeAxis")]
        public static partial void RackAndPinionConstraintSettings_SetHingeAxis(RackAndPinionConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_SetRatio")]
        public static partial void RackAndPinionConstraintSettings_SetRatio(RackAndPinionConstraintSettings self, int numTeethRack, float rackLength, int numTeethPinion);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_SetRatio_2")]
        public static partial void RackAndPinionConstraintSettings_SetRatio_2(RackAndPinionConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_SetSliderAxis")]
        public static partial void RackAndPinionConstraintSettings_SetSliderAxis(RackAndPinionConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraintSettings_SetSpace")]
        public static partial void RackAndPinionConstraintSettings_SetSpace(RackAndPinionConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraint_Create")]
        public static partial RackAndPinionConstraint RackAndPinionConstraint_Create(Body body1, Body body2, RackAndPinionConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraint_GetTotalLambda")]
        public static partial float RackAndPinionConstraint_GetTotalLambda(RackAndPinionConstraint self);
        [LibraryImport("jolt", EntryPoint = "RackAndPinionConstraint_SetConstraints")]
        public static partial void RackAndPinionConstraint_SetConstraints(RackAndPinionConstraint self, Constraint pinion, Constraint rack);
        [LibraryImport("jolt", EntryPoint = "RadiansToDegrees")]
        public static partial float RadiansToDegrees(float v);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_AddRef")]
        public static partial void RagdollSettings_AddRef(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_CalculateBodyIndexToConstraintIndex")]
        public static partial void RagdollSettings_CalculateBodyIndexToConstraintIndex(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_CalculateConstraintIndexToBodyIdxPair")]
        public static partial void RagdollSettings_CalculateConstraintIndexToBodyIdxPair(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_CalculateConstraintPriorities")]
        public static partial void RagdollSettings_CalculateConstraintPriorities(RagdollSettings self, uint basePriority);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_Create")]
        public static partial RagdollSettings RagdollSettings_Create();
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_GetPartToParent")]
        public static partial TwoBodyConstraintSettings RagdollSettings_GetPartToParent(RagdollSettings self, int index);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_GetRefCount")]
        public static partial uint RagdollSettings_GetRefCount(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_GetSkeleton")]
        public static partial Skeleton RagdollSettings_GetSkeleton(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_Release")]
        public static partial void RagdollSettings_Release(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_RestoreFromBinaryState")]
        public static partial RagdollSettings RagdollSettings_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_RestoreFromObjectStream")]
        public static partial RagdollSettings RagdollSettings_RestoreFromObjectStream(byte* data, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_SaveBinaryState")]
        public static partial void RagdollSettings_SaveBinaryState(RagdollSettings self, StreamOut stream, Bool8 saveShapes, Bool8 saveGroupFilter);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_SaveObjectStream")]
        public static partial nuint RagdollSettings_SaveObjectStream(RagdollSettings self, byte* buffer, nuint bufferLength, ObjectStreamType streamType);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_SetPartCount")]
        public static partial void RagdollSettings_SetPartCount(RagdollSettings self, int count);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_SetPartToParent")]
        public static partial void RagdollSettings_SetPartToParent(RagdollSettings self, int index, TwoBodyConstraintSettings constraint);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_SetSkeleton")]
        public static partial void RagdollSettings_SetSkeleton(RagdollSettings self, Skeleton value);
        [LibraryImport("jolt", EntryPoint = "RagdollSettings_Stabilize")]
        public static partial Bool8 RagdollSettings_Stabilize(RagdollSettings self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_Activate")]
        public static partial void Ragdoll_Activate(Ragdoll self, Bool8 arg1);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_AddImpulse")]
        public static partial void Ragdoll_AddImpulse(Ragdoll self, float3 impulse, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_AddLinearVelocity")]
        public static partial void Ragdoll_AddLinearVelocity(Ragdoll self, float3 linearVelocity, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_AddRef")]
        public static partial void Ragdoll_AddRef(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_AddToPhysicsSystem")]
        public static partial void Ragdoll_AddToPhysicsSystem(Ragdoll self, Activation activationMode, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_Create")]
        public static partial Ragdoll Ragdoll_Create(PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_DriveToPoseUsingKinematics")]
        public static partial void Ragdoll_DriveToPoseUsingKinematics(Ragdoll self, SkeletonPose pose, float deltaTime, Bool8 arg3);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetBodyCount")]
        public static partial ElementCount Ragdoll_GetBodyCount(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetConstraintCount")]
        public static partial ElementCount Ragdoll_GetConstraintCount(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetPose")]
        public static partial void Ragdoll_GetPose(Ragdoll self, SkeletonPose pose, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetRagdollSettings")]
        public static partial RagdollSettings Ragdoll_GetRagdollSettings(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetRefCount")]
        public static partial uint Ragdoll_GetRefCount(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_GetWorldSpaceBounds")]
        public static partial AABox Ragdoll_GetWorldSpaceBounds(Ragdoll self, Bool8 arg1);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_IsActive")]
        public static partial Bool8 Ragdoll_IsActive(Ragdoll self, Bool8 arg1);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_Release")]
        public static partial void Ragdoll_Release(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_RemoveFromPhysicsSystem")]
        public static partial void Ragdoll_RemoveFromPhysicsSystem(Ragdoll self, Bool8 arg1);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_ResetWarmStart")]
        public static partial void Ragdoll_ResetWarmStart(Ragdoll self);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_SetGroupID")]
        public static partial void Ragdoll_SetGroupID(Ragdoll self, uint groupID, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_SetLinearAndAngularVelocity")]
        public static partial void Ragdoll_SetLinearAndAngularVelocity(Ragdoll self, float3 linearVelocity, float3 angularVelocity, Bool8 arg3);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_SetLinearVelocity")]
        public static partial void Ragdoll_SetLinearVelocity(Ragdoll self, float3 linearVelocity, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "Ragdoll_SetPose")]
        public static partial void Ragdoll_SetPose(Ragdoll self, SkeletonPose pose, Bool8 arg2);
        [LibraryImport("jolt", EntryPoint = "RayAABox")]
        public static partial float RayAABox(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax);
        [LibraryImport("jolt", EntryPoint = "RayAABox4")]
        public static partial float4 RayAABox4(float3 origin, RayInvDirection invDirection, float4 boundsMinX, float4 boundsMinY, float4 boundsMinZ, float4 boundsMaxX, float4 boundsMaxY, float4 boundsMaxZ);
        [LibraryImport("jolt", EntryPoint = "RayAABoxHits")]
        public static partial Bool8 RayAABoxHits(float3 origin, RayInvDirection invDirection, float3 boundsMin, float3 boundsMax, float closest);
        [LibraryImport("jolt", EntryPoint = "RayAABoxHits_2")]
        public static partial Bool8 RayAABoxHits_2(float3 origin, float3 direction, float3 boundsMin, float3 boundsMax);
        [LibraryImport("jolt", EntryPoint = "RayCapsule")]
        public static partial float RayCapsule(float3 rayOrigin, float3 rayDirection, float capsuleHalfHeight, float capsuleRadius);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_Create")]
        public static partial RayCastSettings RayCastSettings_Create();
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_Destroy")]
        public static partial void RayCastSettings_Destroy(RayCastSettings self);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_GetBackFaceModeConvex")]
        public static partial BackFaceMode RayCastSettings_GetBackFaceModeConvex(RayCastSettings self);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_GetBackFaceModeTriangles")]
        public static partial BackFaceMode RayCastSettings_GetBackFaceModeTriangles(RayCastSettings self);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_GetTreatConvexAsSolid")]
        public static partial Bool8 RayCastSettings_GetTreatConvexAsSolid(RayCastSettings self);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_SetBackFaceMode")]
        public static partial void RayCastSettings_SetBackFaceMode(RayCastSettings self, BackFaceMode mode);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_SetBackFaceModeConvex")]
        public static partial void RayCastSettings_SetBackFaceModeConvex(RayCastSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_SetBackFaceModeTriangles")]
        public static partial void RayCastSettings_SetBackFaceModeTriangles(RayCastSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "RayCastSettings_SetTreatConvexAsSolid")]
        public static partial void RayCastSettings_SetTreatConvexAsSolid(RayCastSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "RayCylinder")]
        public static partial float RayCylinder(float3 rayOrigin, float3 rayDirection, float cylinderRadius);
        [LibraryImport("jolt", EntryPoint = "RayCylinder_2")]
        public static partial float RayCylinder_2(float3 rayOrigin, float3 rayDirection, float cylinderHalfHeight, float cylinderRadius);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_Create")]
        public static partial RayInvDirection RayInvDirection_Create();
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_Create_2")]
        public static partial RayInvDirection RayInvDirection_Create_2(float3 direction);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_Destroy")]
        public static partial void RayInvDirection_Destroy(RayInvDirection self);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_GetInvDirection")]
        public static partial float3 RayInvDirection_GetInvDirection(RayInvDirection self);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_GetIsParallel")]
        public static partial uint4 RayInvDirection_GetIsParallel(RayInvDirection self);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_Set")]
        public static partial void RayInvDirection_Set(RayInvDirection self, float3 direction);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_SetInvDirection")]
        public static partial void RayInvDirection_SetInvDirection(RayInvDirection self, float3 value);
        [LibraryImport("jolt", EntryPoint = "RayInvDirection_SetIsParallel")]
        public static partial void RayInvDirection_SetIsParallel(RayInvDirection self, uint4 value);
        [LibraryImport("jolt", EntryPoint = "RaySphere")]
        public static partial float RaySphere(float3 rayOrigin, float3 rayDirection, float3 sphereCenter, float sphereRadius);
        [LibraryImport("jolt", EntryPoint = "RayTriangle")]
        public static partial float RayTriangle(float3 origin, float3 direction, float3 v0, float3 v1, float3 v2);
        [LibraryImport("jolt", EntryPoint = "RayTriangle4")]
        public static partial float4 RayTriangle4(float3 origin, float3 direction, float4 v0x, float4 v0y, float4 v0z, float4 v1x, float4 v1y, float4 v1z, float4 v2x, float4 v2y, float4 v2z);
        [LibraryImport("jolt", EntryPoint = "RegisterDefaultAllocator")]
        public static partial void RegisterDefaultAllocator();
        [LibraryImport("jolt", EntryPoint = "RegisterTypes")]
        public static partial void RegisterTypes();
        [LibraryImport("jolt", EntryPoint = "RegisterTypesInternal")]
        public static partial void RegisterTypesInternal(ulong versionID);
        [LibraryImport("jolt", EntryPoint = "ReversedShapeFilter_Create")]
        public static partial ReversedShapeFilter ReversedShapeFilter_Create(ShapeFilter filter);
        [LibraryImport("jolt", EntryPoint = "ReversedShapeFilter_Destroy")]
        public static partial void ReversedShapeFilter_Destroy(ReversedShapeFilter self);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_Create")]
        public static partial RotatedTranslatedShapeSettings RotatedTranslatedShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_Create_2")]
        public static partial RotatedTranslatedShapeSettings RotatedTranslatedShapeSettings_Create_2(float3 position, floatQuat rotation, ShapeSettings shape);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_Create_3")]
        public static partial RotatedTranslatedShapeSettings RotatedTranslatedShapeSettings_Create_3(float3 position, floatQuat rotation, Shape shape);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_GetPosition")]
        public static partial float3 RotatedTranslatedShapeSettings_GetPosition(RotatedTranslatedShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_GetRotation")]
        public static partial floatQuat RotatedTranslatedShapeSettings_GetRotation(RotatedTranslatedShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_SetPosition")]
        public static partial void RotatedTranslatedShapeSettings_SetPosition(RotatedTranslatedShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShapeSettings_SetRotation")]
        public static partial void RotatedTranslatedShapeSettings_SetRotation(RotatedTranslatedShapeSettings self, floatQuat value);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_Create")]
        public static partial RotatedTranslatedShape RotatedTranslatedShape_Create();
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_Create_2")]
        public static partial RotatedTranslatedShape RotatedTranslatedShape_Create_2(RotatedTranslatedShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_Create_3")]
        public static partial RotatedTranslatedShape RotatedTranslatedShape_Create_3(float3 position, floatQuat rotation, Shape shape);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_GetPosition")]
        public static partial float3 RotatedTranslatedShape_GetPosition(RotatedTranslatedShape self);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_GetRotation")]
        public static partial floatQuat RotatedTranslatedShape_GetRotation(RotatedTranslatedShape self);
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_Register")]
        public static partial void RotatedTranslatedShape_Register();
        [LibraryImport("jolt", EntryPoint = "RotatedTranslatedShape_TransformScale")]
        public static partial float3 RotatedTranslatedShape_TransformScale(RotatedTranslatedShape self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_Create")]
        public static partial RotationEulerConstraintPart RotationEulerConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_Deactivate")]
        public static partial void RotationEulerConstraintPart_Deactivate(RotationEulerConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_Destroy")]
        public static partial void RotationEulerConstraintPart_Destroy(RotationEulerConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_GetInvInitialOrientation")]
        public static partial floatQuat RotationEulerConstraintPart_GetInvInitialOrientation(Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_GetInvInitialOrientationXY")]
        public static partial floatQuat RotationEulerConstraintPart_GetInvInitialOrientationXY(float3 axisX1, float3 axisY1, float3 axisX2, float3 axisY2);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_GetInvInitialOrientationXZ")]
        public static partial floatQuat RotationEulerConstraintPart_GetInvInitialOrientationXZ(float3 axisX1, float3 axisZ1, float3 axisX2, float3 axisZ2);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_GetTotalLambda")]
        public static partial float3 RotationEulerConstraintPart_GetTotalLambda(RotationEulerConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_IsActive")]
        public static partial Bool8 RotationEulerConstraintPart_IsActive(RotationEulerConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 RotationEulerConstraintPart_SolvePositionConstraint(RotationEulerConstraintPart self, Body body1, Body body2, floatQuat invInitialOrientation, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 RotationEulerConstraintPart_SolveVelocityConstraint(RotationEulerConstraintPart self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "RotationEulerConstraintPart_WarmStart")]
        public static partial void RotationEulerConstraintPart_WarmStart(RotationEulerConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_Create")]
        public static partial RotationQuatConstraintPart RotationQuatConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_Deactivate")]
        public static partial void RotationQuatConstraintPart_Deactivate(RotationQuatConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_Destroy")]
        public static partial void RotationQuatConstraintPart_Destroy(RotationQuatConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_GetInvInitialOrientation")]
        public static partial floatQuat RotationQuatConstraintPart_GetInvInitialOrientation(Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_GetTotalLambda")]
        public static partial float3 RotationQuatConstraintPart_GetTotalLambda(RotationQuatConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_IsActive")]
        public static partial Bool8 RotationQuatConstraintPart_IsActive(RotationQuatConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 RotationQuatConstraintPart_SolvePositionConstraint(RotationQuatConstraintPart self, Body body1, Body body2, floatQuat invInitialOrientation, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 RotationQuatConstraintPart_SolveVelocityConstraint(RotationQuatConstraintPart self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "RotationQuatConstraintPart_WarmStart")]
        public static partial void RotationQuatConstraintPart_WarmStart(RotationQuatConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "ScaledShapeSettings_Create")]
        public static partial ScaledShapeSettings ScaledShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "ScaledShapeSettings_Create_2")]
        public static partial ScaledShapeSettings ScaledShapeSettings_Create_2(ShapeSettings shape, float3 scale);
        [LibraryImport("jolt", EntryPoint = "ScaledShapeSettings_Create_3")]
        public static partial ScaledShapeSettings ScaledShapeSettings_Create_3(Shape shape, float3 scale);
        [LibraryImport("jolt", EntryPoint = "ScaledShapeSettings_GetScale")]
        public static partial float3 ScaledShapeSettings_GetScale(ScaledShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ScaledShapeSettings_SetScale")]
        public static partial void ScaledShapeSettings_SetScale(ScaledShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "ScaledShape_Create")]
        public static partial ScaledShape ScaledShape_Create();
        [LibraryImport("jolt", EntryPoint = "ScaledShape_Create_2")]
        public static partial ScaledShape ScaledShape_Create_2(ScaledShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "ScaledShape_Create_3")]
        public static partial ScaledShape ScaledShape_Create_3(Shape shape, float3 scale);
        [LibraryImport("jolt", EntryPoint = "ScaledShape_GetScale")]
        public static partial float3 ScaledShape_GetScale(ScaledShape self);
        [LibraryImport("jolt", EntryPoint = "ScaledShape_Register")]
        public static partial void ScaledShape_Register();
        [LibraryImport("jolt", EntryPoint = "Semaphore_Acquire")]
        public static partial void Semaphore_Acquire(Semaphore self, uint number);
        [LibraryImport("jolt", EntryPoint = "Semaphore_Create")]
        public static partial Semaphore Semaphore_Create();
        [LibraryImport("jolt", EntryPoint = "Semaphore_Destroy")]
        public static partial void Semaphore_Destroy(Semaphore self);
        [LibraryImport("jolt", EntryPoint = "Semaphore_GetValue")]
        public static partial int Semaphore_GetValue(Semaphore self);
        [LibraryImport("jolt", EntryPoint = "Semaphore_Release")]
        public static partial void Semaphore_Release(Semaphore self, uint number);
        [LibraryImport("jolt", EntryPoint = "SetAssertHandler")]
        public static partial Bool8 SetAssertHandler(delegate* unmanaged[Cdecl]<byte*, byte*, byte*, uint, global::Ellatix.Bool8> handler);
        [LibraryImport("jolt", EntryPoint = "SetTraceHandler")]
        public static partial void SetTraceHandler(delegate* unmanaged[Cdecl]<byte*, void> handler);
        [LibraryImport("jolt", EntryPoint = "ShapeCastResult_Create")]
        public static partial ShapeCastResult ShapeCastResult_Create();
        [LibraryImport("jolt", EntryPoint = "ShapeCastResult_Create_2")]
        public static partial ShapeCastResult ShapeCastResult_Create_2(float fraction, float3 contactPoint1, float3 contactPoint2, float3 contactNormalOrPenetrationDepth, Bool8 backFaceHit, uint subShapeID1, uint subShapeID2, uint bodyID2);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_Create")]
        public static partial ShapeCastSettings ShapeCastSettings_Create();
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_Destroy")]
        public static partial void ShapeCastSettings_Destroy(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_GetBackFaceModeConvex")]
        public static partial BackFaceMode ShapeCastSettings_GetBackFaceModeConvex(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_GetBackFaceModeTriangles")]
        public static partial BackFaceMode ShapeCastSettings_GetBackFaceModeTriangles(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_GetExtraConvexRadius")]
        public static partial float ShapeCastSettings_GetExtraConvexRadius(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_GetReturnDeepestPoint")]
        public static partial Bool8 ShapeCastSettings_GetReturnDeepestPoint(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_GetUseShrunkenShapeAndConvexRadius")]
        public static partial Bool8 ShapeCastSettings_GetUseShrunkenShapeAndConvexRadius(ShapeCastSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetBackFaceMode")]
        public static partial void ShapeCastSettings_SetBackFaceMode(ShapeCastSettings self, BackFaceMode mode);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetBackFaceModeConvex")]
        public static partial void ShapeCastSettings_SetBackFaceModeConvex(ShapeCastSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetBackFaceModeTriangles")]
        public static partial void ShapeCastSettings_SetBackFaceModeTriangles(ShapeCastSettings self, BackFaceMode value);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetExtraConvexRadius")]
        public static partial void ShapeCastSettings_SetExtraConvexRadius(ShapeCastSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetReturnDeepestPoint")]
        public static partial void ShapeCastSettings_SetReturnDeepestPoint(ShapeCastSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "ShapeCastSettings_SetUseShrunkenShapeAndConvexRadius")]
        public static partial void ShapeCastSettings_SetUseShrunkenShapeAndConvexRadius(ShapeCastSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_Create")]
        public static partial ShapeFilter ShapeFilter_Create();
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_Destroy")]
        public static partial void ShapeFilter_Destroy(ShapeFilter self);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_DestroyProxy")]
        public static partial void ShapeFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_GetBodyID2")]
        public static partial uint ShapeFilter_GetBodyID2(ShapeFilter self);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_SetBodyID2")]
        public static partial void ShapeFilter_SetBodyID2(ShapeFilter self, uint value);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_ShouldCollide")]
        public static partial Bool8 ShapeFilter_ShouldCollide(ShapeFilter self, Shape shape2, uint subShapeIDOfShape2);
        [LibraryImport("jolt", EntryPoint = "ShapeFilter_ShouldCollide_2")]
        public static partial Bool8 ShapeFilter_ShouldCollide_2(ShapeFilter self, Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2);
        [LibraryImport("jolt", EntryPoint = "ShapeFunctions_Create")]
        public static partial ShapeFunctions ShapeFunctions_Create();
        [LibraryImport("jolt", EntryPoint = "ShapeFunctions_Destroy")]
        public static partial void ShapeFunctions_Destroy(ShapeFunctions self);
        [LibraryImport("jolt", EntryPoint = "ShapeFunctions_Get")]
        public static partial ShapeFunctions ShapeFunctions_Get(ShapeSubType subType);
        [LibraryImport("jolt", EntryPoint = "ShapeFunctions_GetColor")]
        public static partial uint ShapeFunctions_GetColor(ShapeFunctions self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_AddRef")]
        public static partial void ShapeSettings_AddRef(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_CastTo")]
        public static partial void* ShapeSettings_CastTo(ShapeSettings self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_ClearCachedResult")]
        public static partial void ShapeSettings_ClearCachedResult(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_CreateShape")]
        public static partial Shape ShapeSettings_CreateShape(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_GetRTTI")]
        public static partial RTTI ShapeSettings_GetRTTI(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_GetRefCount")]
        public static partial uint ShapeSettings_GetRefCount(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_GetUserData")]
        public static partial ulong ShapeSettings_GetUserData(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_Release")]
        public static partial void ShapeSettings_Release(ShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "ShapeSettings_SetUserData")]
        public static partial void ShapeSettings_SetUserData(ShapeSettings self, ulong value);
        [LibraryImport("jolt", EntryPoint = "ShapeToIDMapCreate")]
        public static partial ShapeToIDMap ShapeToIDMapCreate();
        [LibraryImport("jolt", EntryPoint = "ShapeToIDMapDestroy")]
        public static partial void ShapeToIDMapDestroy(ShapeToIDMap self);
        [LibraryImport("jolt", EntryPoint = "ShapeToIDMapGetCount")]
        public static partial uint ShapeToIDMapGetCount(ShapeToIDMap self);
        [LibraryImport("jolt", EntryPoint = "Shape_AddRef")]
        public static partial void Shape_AddRef(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsBoxShape")]
        public static partial BoxShape Shape_AsBoxShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsCapsuleShape")]
        public static partial CapsuleShape Shape_AsCapsuleShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsCompoundShape")]
        public static partial CompoundShape Shape_AsCompoundShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsConvexHullShape")]
        public static partial ConvexHullShape Shape_AsConvexHullShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsConvexShape")]
        public static partial ConvexShape Shape_AsConvexShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsCylinderShape")]
        public static partial CylinderShape Shape_AsCylinderShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsDecoratedShape")]
        public static partial DecoratedShape Shape_AsDecoratedShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsEmptyShape")]
        public static partial EmptyShape Shape_AsEmptyShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsHeightFieldShape")]
        public static partial HeightFieldShape Shape_AsHeightFieldShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsMeshShape")]
        public static partial MeshShape Shape_AsMeshShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsMutableCompoundShape")]
        public static partial MutableCompoundShape Shape_AsMutableCompoundShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsOffsetCenterOfMassShape")]
        public static partial OffsetCenterOfMassShape Shape_AsOffsetCenterOfMassShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsPlaneShape")]
        public static partial PlaneShape Shape_AsPlaneShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsRotatedTranslatedShape")]
        public static partial RotatedTranslatedShape Shape_AsRotatedTranslatedShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsScaledShape")]
        public static partial ScaledShape Shape_AsScaledShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsSoftBodyShape")]
        public static partial SoftBodyShape Shape_AsSoftBodyShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsSphereShape")]
        public static partial SphereShape Shape_AsSphereShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsStaticCompoundShape")]
        public static partial StaticCompoundShape Shape_AsStaticCompoundShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsTaperedCapsuleShape")]
        public static partial TaperedCapsuleShape Shape_AsTaperedCapsuleShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsTaperedCylinderShape")]
        public static partial TaperedCylinderShape Shape_AsTaperedCylinderShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_AsTriangleShape")]
        public static partial TriangleShape Shape_AsTriangleShape(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_CollidePoint")]
        public static partial uint Shape_CollidePoint(Shape self, float3 point, SubShapeIDCreator subShapeIDCreator, CollidePointResult* results_ptr, uint resultsLength, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "Shape_GetCenterOfMass")]
        public static partial float3 Shape_GetCenterOfMass(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetDrawSubmergedVolumes")]
        public static partial Bool8 Shape_GetDrawSubmergedVolumes();
        [LibraryImport("jolt", EntryPoint = "Shape_GetGetTrianglesMinTrianglesRequested")]
        public static partial int Shape_GetGetTrianglesMinTrianglesRequested();
        [LibraryImport("jolt", EntryPoint = "Shape_GetInnerRadius")]
        public static partial float Shape_GetInnerRadius(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetLocalBounds")]
        public static partial AABox Shape_GetLocalBounds(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetMassProperties")]
        public static partial MassProperties Shape_GetMassProperties(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetMaterial")]
        public static partial PhysicsMaterial Shape_GetMaterial(Shape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "Shape_GetRefCount")]
        public static partial uint Shape_GetRefCount(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetShapeType")]
        public static partial ShapeType Shape_GetShapeType(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetSubShapeIDBitsRecursive")]
        public static partial uint Shape_GetSubShapeIDBitsRecursive(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetSubShapeUserData")]
        public static partial ulong Shape_GetSubShapeUserData(Shape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "Shape_GetSubType")]
        public static partial ShapeSubType Shape_GetSubType(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetSurfaceNormal")]
        public static partial float3 Shape_GetSurfaceNormal(Shape self, uint subShapeID, float3 localSurfacePosition);
        [LibraryImport("jolt", EntryPoint = "Shape_GetUserData")]
        public static partial ulong Shape_GetUserData(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_GetVolume")]
        public static partial float Shape_GetVolume(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_IsValidScale")]
        public static partial Bool8 Shape_IsValidScale(Shape self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "Shape_MakeScaleValid")]
        public static partial float3 Shape_MakeScaleValid(Shape self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "Shape_MustBeStatic")]
        public static partial Bool8 Shape_MustBeStatic(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_Release")]
        public static partial void Shape_Release(Shape self);
        [LibraryImport("jolt", EntryPoint = "Shape_RestoreFromBinaryState")]
        public static partial Shape Shape_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "Shape_RestoreMaterialState")]
        public static partial void Shape_RestoreMaterialState(Shape self, PhysicsMaterial* materials_ptr, uint materialsLength);
        [LibraryImport("jolt", EntryPoint = "Shape_RestoreSubShapeState")]
        public static partial void Shape_RestoreSubShapeState(Shape self, Shape* subShapes_ptr, uint subShapesLength);
        [LibraryImport("jolt", EntryPoint = "Shape_RestoreWithChildren")]
        public static partial Shape Shape_RestoreWithChildren(StreamIn stream, IDToShapeMap shapeMap, IDToMaterialMap materialMap);
        [LibraryImport("jolt", EntryPoint = "Shape_SaveBinaryState")]
        public static partial void Shape_SaveBinaryState(Shape self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "Shape_SaveWithChildren")]
        public static partial void Shape_SaveWithChildren(Shape self, StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap);
        [LibraryImport("jolt", EntryPoint = "Shape_ScaleShape")]
        public static partial Shape Shape_ScaleShape(Shape self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "Shape_SetDrawSubmergedVolumes")]
        public static partial void Shape_SetDrawSubmergedVolumes(Bool8 value);
        [LibraryImport("jolt", EntryPoint = "Shape_SetUserData")]
        public static partial void Shape_SetUserData(Shape self, ulong userData);
        [LibraryImport("jolt", EntryPoint = "SharedSettingsToIDMapCreate")]
        public static partial SharedSettingsToIDMap SharedSettingsToIDMapCreate();
        [LibraryImport("jolt", EntryPoint = "SharedSettingsToIDMapDestroy")]
        public static partial void SharedSettingsToIDMapDestroy(SharedSettingsToIDMap self);
        [LibraryImport("jolt", EntryPoint = "SharedSettingsToIDMapGetCount")]
        public static partial uint SharedSettingsToIDMapGetCount(SharedSettingsToIDMap self);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_Create")]
        public static partial SimShapeFilterWrapper SimShapeFilterWrapper_Create(SimShapeFilter filter, Body body1);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_Destroy")]
        public static partial void SimShapeFilterWrapper_Destroy(SimShapeFilterWrapper self);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_GetFilter")]
        public static partial ShapeFilter SimShapeFilterWrapper_GetFilter(SimShapeFilterWrapper self);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_SetBody2")]
        public static partial void SimShapeFilterWrapper_SetBody2(SimShapeFilterWrapper self, Body body2);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_ShouldCollide")]
        public static partial Bool8 SimShapeFilterWrapper_ShouldCollide(SimShapeFilterWrapper self, Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilterWrapper_ShouldCollide_2")]
        public static partial Bool8 SimShapeFilterWrapper_ShouldCollide_2(SimShapeFilterWrapper self, Shape shape2, uint subShapeIDOfShape2);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilter_Create")]
        public static partial SimShapeFilter SimShapeFilter_Create();
        [LibraryImport("jolt", EntryPoint = "SimShapeFilter_Destroy")]
        public static partial void SimShapeFilter_Destroy(SimShapeFilter self);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilter_DestroyProxy")]
        public static partial void SimShapeFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "SimShapeFilter_ShouldCollide")]
        public static partial Bool8 SimShapeFilter_ShouldCollide(SimShapeFilter self, Body body1, Shape shape1, uint subShapeIDOfShape1, Body body2, Shape shape2, uint subShapeIDOfShape2);
        [LibraryImport("jolt", EntryPoint = "Sin")]
        public static partial float Sin(float x);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_Create")]
        public static partial SixDOFConstraintSettings SixDOFConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetAxisX1")]
        public static partial float3 SixDOFConstraintSettings_GetAxisX1(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetAxisX2")]
        public static partial float3 SixDOFConstraintSettings_GetAxisX2(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetAxisY1")]
        public static partial float3 SixDOFConstraintSettings_GetAxisY1(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetAxisY2")]
        public static partial float3 SixDOFConstraintSettings_GetAxisY2(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetLimitsSpringSettings")]
        public static partial SpringSettings SixDOFConstraintSettings_GetLimitsSpringSettings(SixDOFConstraintSettings self, uint index);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetMotorSettings")]
        public static partial MotorSettings SixDOFConstraintSettings_GetMotorSettings(SixDOFConstraintSettings self, uint index);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetPosition1")]
        public static partial float3 SixDOFConstraintSettings_GetPosition1(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetPosition2")]
        public static partial float3 SixDOFConstraintSettings_GetPosition2(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetSpace")]
        public static partial ConstraintSpace SixDOFConstraintSettings_GetSpace(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_GetSwingType")]
        public static partial SwingType SixDOFConstraintSettings_GetSwingType(SixDOFConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetAxisX1")]
        public static partial void SixDOFConstraintSettings_SetAxisX1(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetAxisX2")]
        public static partial void SixDOFConstraintSettings_SetAxisX2(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetAxisY1")]
        public static partial void SixDOFConstraintSettings_SetAxisY1(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetAxisY2")]
        public static partial void SixDOFConstraintSettings_SetAxisY2(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetPosition1")]
        public static partial void SixDOFConstraintSettings_SetPosition1(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetPosition2")]
        public static partial void SixDOFConstraintSettings_SetPosition2(SixDOFConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetSpace")]
        public static partial void SixDOFConstraintSettings_SetSpace(SixDOFConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetSwingType")]
        public static partial void SixDOFConstraintSettings_SetSwingType(SixDOFConstraintSettings self, SwingType value);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_Create")]
        public static partial SixDOFConstraint SixDOFConstraint_Create(Body body1, Body body2, SixDOFConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetRotationInConstraintSpace")]
        public static partial floatQuat SixDOFConstraint_GetRotationInConstraintSpace(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetRotationLimitsMax")]
        public static partial float3 SixDOFConstraint_GetRotationLimitsMax(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetRotationLimitsMin")]
        public static partial float3 SixDOFConstraint_GetRotationLimitsMin(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTargetAngularVelocityCS")]
        public static partial float3 SixDOFConstraint_GetTargetAngularVelocityCS(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTargetOrientationCS")]
        public static partial floatQuat SixDOFConstraint_GetTargetOrientationCS(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTargetPositionCS")]
        public static partial float3 SixDOFConstraint_GetTargetPositionCS(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTargetVelocityCS")]
        public static partial float3 SixDOFConstraint_GetTargetVelocityCS(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTotalLambdaMotorRotation")]
        public static partial float3 SixDOFConstraint_GetTotalLambdaMotorRotation(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTotalLambdaMotorTranslation")]
        public static partial float3 SixDOFConstraint_GetTotalLambdaMotorTranslation(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTotalLambdaPosition")]
        public static partial float3 SixDOFConstraint_GetTotalLambdaPosition(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTotalLambdaRotation")]
        public static partial float3 SixDOFConstraint_GetTotalLambdaRotation(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTranslationLimitsMax")]
        public static partial float3 SixDOFConstraint_GetTranslationLimitsMax(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetTranslationLimitsMin")]
        public static partial float3 SixDOFConstraint_GetTranslationLimitsMin(SixDOFConstraint self);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetRotationLimits")]
        public static partial void SixDOFConstraint_SetRotationLimits(SixDOFConstraint self, float3 limitMin, float3 limitMax);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTargetAngularVelocityCS")]
        public static partial void SixDOFConstraint_SetTargetAngularVelocityCS(SixDOFConstraint self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTargetOrientationBS")]
        public static partial void SixDOFConstraint_SetTargetOrientationBS(SixDOFConstraint self, floatQuat orientation);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTargetOrientationCS")]
        public static partial void SixDOFConstraint_SetTargetOrientationCS(SixDOFConstraint self, floatQuat orientation);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTargetPositionCS")]
        public static partial void SixDOFConstraint_SetTargetPositionCS(SixDOFConstraint self, float3 position);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTargetVelocityCS")]
        public static partial void SixDOFConstraint_SetTargetVelocityCS(SixDOFConstraint self, float3 velocity);
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetTranslationLimits")]
        public static partial void SixDOFConstraint_SetTranslationLimits(SixDOFConstraint self, float3 limitMin, float3 limitMax);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_AddRef")]
        public static partial void SkeletalAnimation_AddRef(SkeletalAnimation self);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_Create")]
        public static partial SkeletalAnimation SkeletalAnimation_Create();
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_GetDuration")]
        public static partial float SkeletalAnimation_GetDuration(SkeletalAnimation self);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_GetRefCount")]
        public static partial uint SkeletalAnimation_GetRefCount(SkeletalAnimation self);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_IsLooping")]
        public static partial Bool8 SkeletalAnimation_IsLooping(SkeletalAnimation self);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_Release")]
        public static partial void SkeletalAnimation_Release(SkeletalAnimation self);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_RestoreFromBinaryState")]
        public static partial SkeletalAnimation SkeletalAnimation_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_RestoreFromObjectStream")]
        public static partial SkeletalAnimation SkeletalAnimation_RestoreFromObjectStream(byte* dataBegin, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_Sample")]
        public static partial void SkeletalAnimation_Sample(SkeletalAnimation self, float time, SkeletonPose pose);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_SaveBinaryState")]
        public static partial void SkeletalAnimation_SaveBinaryState(SkeletalAnimation self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_SaveObjectStream")]
        public static partial nuint SkeletalAnimation_SaveObjectStream(SkeletalAnimation self, byte* bufferBegin, nuint bufferLength, ObjectStreamType streamType);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_ScaleJoints")]
        public static partial void SkeletalAnimation_ScaleJoints(SkeletalAnimation self, float scale);
        [LibraryImport("jolt", EntryPoint = "SkeletalAnimation_SetIsLooping")]
        public static partial void SkeletalAnimation_SetIsLooping(SkeletalAnimation self, Bool8 isLooping);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_AddRef")]
        public static partial void SkeletonMapper_AddRef(SkeletonMapper self);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_Create")]
        public static partial SkeletonMapper SkeletonMapper_Create();
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_DefaultCanMapJoint")]
        public static partial Bool8 SkeletonMapper_DefaultCanMapJoint(Skeleton skeleton1, int index1, Skeleton skeleton2, int index2);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_GetMappedJointIdx")]
        public static partial int SkeletonMapper_GetMappedJointIdx(SkeletonMapper self, int joint1Idx);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_GetRefCount")]
        public static partial uint SkeletonMapper_GetRefCount(SkeletonMapper self);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_IsJointTranslationLocked")]
        public static partial Bool8 SkeletonMapper_IsJointTranslationLocked(SkeletonMapper self, int joint2Idx);
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_Release")]
        public static partial void SkeletonMapper_Release(SkeletonMapper self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_CalculateJointMatrices")]
        public static partial void SkeletonPose_CalculateJointMatrices(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_CalculateJointStates")]
        public static partial void SkeletonPose_CalculateJointStates(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_Create")]
        public static partial SkeletonPose SkeletonPose_Create();
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_Destroy")]
        public static partial void SkeletonPose_Destroy(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetJointCount")]
        public static partial uint SkeletonPose_GetJointCount(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetRootOffset")]
        public static partial float3 SkeletonPose_GetRootOffset(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetSkeleton")]
        public static partial Skeleton SkeletonPose_GetSkeleton(SkeletonPose self);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_SetRootOffset")]
        public static partial void SkeletonPose_SetRootOffset(SkeletonPose self, float3 offset);
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_SetSkeleton")]
        public static partial void SkeletonPose_SetSkeleton(SkeletonPose self, Skeleton skeleton);
        [LibraryImport("jolt", EntryPoint = "Skeleton_AddJoint")]
        public static partial uint Skeleton_AddJoint(Skeleton self, byte* nameBegin, byte* parentNameBegin);
        [LibraryImport("jolt", EntryPoint = "Skeleton_AddRef")]
        public static partial void Skeleton_AddRef(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_AreJointsCorrectlyOrdered")]
        public static partial Bool8 Skeleton_AreJointsCorrectlyOrdered(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_CalculateParentJointIndices")]
        public static partial void Skeleton_CalculateParentJointIndices(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_Create")]
        public static partial Skeleton Skeleton_Create();
        [LibraryImport("jolt", EntryPoint = "Skeleton_GetJointCount")]
        public static partial int Skeleton_GetJointCount(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_GetJointIndex")]
        public static partial int Skeleton_GetJointIndex(Skeleton self, byte* nameBegin);
        [LibraryImport("jolt", EntryPoint = "Skeleton_GetRefCount")]
        public static partial uint Skeleton_GetRefCount(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_Release")]
        public static partial void Skeleton_Release(Skeleton self);
        [LibraryImport("jolt", EntryPoint = "Skeleton_RestoreFromBinaryState")]
        public static partial Skeleton Skeleton_RestoreFromBinaryState(StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "Skeleton_RestoreFromObjectStream")]
        public static partial Skeleton Skeleton_RestoreFromObjectStream(byte* dataBegin, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "Skeleton_SaveBinaryState")]
        public static partial void Skeleton_SaveBinaryState(Skeleton self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "Skeleton_SaveObjectStream")]
        public static partial nuint Skeleton_SaveObjectStream(Skeleton self, byte* bufferBegin, nuint bufferLength, ObjectStreamType streamType);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_Create")]
        public static partial SliderConstraintSettings SliderConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetAutoDetectPoint")]
        public static partial Bool8 SliderConstraintSettings_GetAutoDetectPoint(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetLimitsMax")]
        public static partial float SliderConstraintSettings_GetLimitsMax(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetLimitsMin")]
        public static partial float SliderConstraintSettings_GetLimitsMin(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetLimitsSpringSettings")]
        public static partial SpringSettings SliderConstraintSettings_GetLimitsSpringSettings(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetMaxFrictionForce")]
        public static partial float SliderConstraintSettings_GetMaxFrictionForce(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetMotorSettings")]
        public static partial MotorSettings SliderConstraintSettings_GetMotorSettings(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetNormalAxis1")]
        public static partial float3 SliderConstraintSettings_GetNormalAxis1(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetNormalAxis2")]
        public static partial float3 SliderConstraintSettings_GetNormalAxis2(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetPoint1")]
        public static partial float3 SliderConstraintSettings_GetPoint1(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetPoint2")]
        public static partial float3 SliderConstraintSettings_GetPoint2(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetSliderAxis1")]
        public static partial float3 SliderConstraintSettings_GetSliderAxis1(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetSliderAxis2")]
        public static partial float3 SliderConstraintSettings_GetSliderAxis2(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_GetSpace")]
        public static partial ConstraintSpace SliderConstraintSettings_GetSpace(SliderConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetAutoDetectPoint")]
        public static partial void SliderConstraintSettings_SetAutoDetectPoint(SliderConstraintSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetLimitsMax")]
        public static partial void SliderConstraintSettings_SetLimitsMax(SliderConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetLimitsMin")]
        public static partial void SliderConstraintSettings_SetLimitsMin(SliderConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetLimitsSpringSettings")]
        public static partial void SliderConstraintSettings_SetLimitsSpringSettings(SliderConstraintSettings self, SpringSettings value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetMaxFrictionForce")]
        public static partial void SliderConstraintSettings_SetMaxFrictionForce(SliderConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetMotorSettings")]
        public static partial void SliderConstraintSettings_SetMotorSettings(SliderConstraintSettings self, MotorSettings value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetNormalAxis1")]
        public static partial void SliderConstraintSettings_SetNormalAxis1(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetNormalAxis2")]
        public static partial void SliderConstraintSettings_SetNormalAxis2(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetPoint1")]
        public static partial void SliderConstraintSettings_SetPoint1(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetPoint2")]
        public static partial void SliderConstraintSettings_SetPoint2(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetSliderAxis")]
        public static partial void SliderConstraintSettings_SetSliderAxis(SliderConstraintSettings self, float3 sliderAxis);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetSliderAxis1")]
        public static partial void SliderConstraintSettings_SetSliderAxis1(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetSliderAxis2")]
        public static partial void SliderConstraintSettings_SetSliderAxis2(SliderConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraintSettings_SetSpace")]
        public static partial void SliderConstraintSettings_SetSpace(SliderConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_Create")]
        public static partial SliderConstraint SliderConstraint_Create(Body body1, Body body2, SliderConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetCurrentPosition")]
        public static partial float SliderConstraint_GetCurrentPosition(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetLimitsMax")]
        public static partial float SliderConstraint_GetLimitsMax(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetLimitsMin")]
        public static partial float SliderConstraint_GetLimitsMin(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetLimitsSpringSettings")]
        public static partial SpringSettings SliderConstraint_GetLimitsSpringSettings(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetMaxFrictionForce")]
        public static partial float SliderConstraint_GetMaxFrictionForce(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetMotorSettings")]
        public static partial MotorSettings SliderConstraint_GetMotorSettings(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetMotorState")]
        public static partial MotorState SliderConstraint_GetMotorState(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTargetPosition")]
        public static partial float SliderConstraint_GetTargetPosition(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTargetVelocity")]
        public static partial float SliderConstraint_GetTargetVelocity(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTotalLambdaMotor")]
        public static partial float SliderConstraint_GetTotalLambdaMotor(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTotalLambdaPosition")]
        public static partial float2 SliderConstraint_GetTotalLambdaPosition(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTotalLambdaPositionLimits")]
        public static partial float SliderConstraint_GetTotalLambdaPositionLimits(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_GetTotalLambdaRotation")]
        public static partial float3 SliderConstraint_GetTotalLambdaRotation(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_HasLimits")]
        public static partial Bool8 SliderConstraint_HasLimits(SliderConstraint self);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetLimits")]
        public static partial void SliderConstraint_SetLimits(SliderConstraint self, float limitsMin, float limitsMax);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetLimitsSpringSettings")]
        public static partial void SliderConstraint_SetLimitsSpringSettings(SliderConstraint self, SpringSettings limitsSpringSettings);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetMaxFrictionForce")]
        public static partial void SliderConstraint_SetMaxFrictionForce(SliderConstraint self, float frictionForce);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetMotorState")]
        public static partial void SliderConstraint_SetMotorState(SliderConstraint self, MotorState state);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetTargetPosition")]
        public static partial void SliderConstraint_SetTargetPosition(SliderConstraint self, float position);
        [LibraryImport("jolt", EntryPoint = "SliderConstraint_SetTargetVelocity")]
        public static partial void SliderConstraint_SetTargetVelocity(SliderConstraint self, float velocity);
        [LibraryImport("jolt", EntryPoint = "SoftBodyContactListener_Create")]
        public static partial SoftBodyContactListener SoftBodyContactListener_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodyContactListener_Destroy")]
        public static partial void SoftBodyContactListener_Destroy(SoftBodyContactListener self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyContactListener_DestroyProxy")]
        public static partial void SoftBodyContactListener_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "SoftBodyContactListener_OnSoftBodyContactAdded")]
        public static partial void SoftBodyContactListener_OnSoftBodyContactAdded(SoftBodyContactListener self, Body softBody, SoftBodyManifold manifold);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_Create")]
        public static partial SoftBodyCreationSettings SoftBodyCreationSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_Create_2")]
        public static partial SoftBodyCreationSettings SoftBodyCreationSettings_Create_2(SoftBodySharedSettings settings, float3 position, floatQuat rotation, ushort objectLayer);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_Destroy")]
        public static partial void SoftBodyCreationSettings_Destroy(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetAllowSleeping")]
        public static partial Bool8 SoftBodyCreationSettings_GetAllowSleeping(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetCollisionGroup")]
        public static partial CollisionGroup SoftBodyCreationSettings_GetCollisionGroup(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetFacesDoubleSided")]
        public static partial Bool8 SoftBodyCreationSettings_GetFacesDoubleSided(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetFriction")]
        public static partial float SoftBodyCreationSettings_GetFriction(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetGravityFactor")]
        public static partial float SoftBodyCreationSettings_GetGravityFactor(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetLinearDamping")]
        public static partial float SoftBodyCreationSettings_GetLinearDamping(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetMakeRotationIdentity")]
        public static partial Bool8 SoftBodyCreationSettings_GetMakeRotationIdentity(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetMaxLinearVelocity")]
        public static partial float SoftBodyCreationSettings_GetMaxLinearVelocity(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetNumIterations")]
        public static partial uint SoftBodyCreationSettings_GetNumIterations(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetObjectLayer")]
        public static partial ushort SoftBodyCreationSettings_GetObjectLayer(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetPosition")]
        public static partial float3 SoftBodyCreationSettings_GetPosition(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetPressure")]
        public static partial float SoftBodyCreationSettings_GetPressure(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetRestitution")]
        public static partial float SoftBodyCreationSettings_GetRestitution(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetRotation")]
        public static partial floatQuat SoftBodyCreationSettings_GetRotation(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetSettings")]
        public static partial SoftBodySharedSettings SoftBodyCreationSettings_GetSettings(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetUpdatePosition")]
        public static partial Bool8 SoftBodyCreationSettings_GetUpdatePosition(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetUserData")]
        public static partial ulong SoftBodyCreationSettings_GetUserData(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_GetVertexRadius")]
        public static partial float SoftBodyCreationSettings_GetVertexRadius(SoftBodyCreationSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_RestoreBinaryState")]
        public static partial void SoftBodyCreationSettings_RestoreBinaryState(SoftBodyCreationSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_RestoreWithChildren")]
        public static partial SoftBodyCreationSettings SoftBodyCreationSettings_RestoreWithChildren(StreamIn stream, IDToSharedSettingsMap sharedSettingsMap, IDToMaterialMap materialMap, IDToGroupFilterMap groupFilterMap);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SaveBinaryState")]
        public static partial void SoftBodyCreationSettings_SaveBinaryState(SoftBodyCreationSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SaveWithChildren")]
        public static partial void SoftBodyCreationSettings_SaveWithChildren(SoftBodyCreationSettings self, StreamOut stream, SharedSettingsToIDMap sharedSettingsMap, MaterialToIDMap materialMap, GroupFilterToIDMap groupFilterMap);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetAllowSleeping")]
        public static partial void SoftBodyCreationSettings_SetAllowSleeping(SoftBodyCreationSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetCollisionGroup")]
        public static partial void SoftBodyCreationSettings_SetCollisionGroup(SoftBodyCreationSettings self, CollisionGroup value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetFacesDoubleSided")]
        public static partial void SoftBodyCreationSettings_SetFacesDoubleSided(SoftBodyCreationSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetFriction")]
        public static partial void SoftBodyCreationSettings_SetFriction(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetGravityFactor")]
        public static partial void SoftBodyCreationSettings_SetGravityFactor(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetLinearDamping")]
        public static partial void SoftBodyCreationSettings_SetLinearDamping(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetMakeRotationIdentity")]
        public static partial void SoftBodyCreationSettings_SetMakeRotationIdentity(SoftBodyCreationSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetMaxLinearVelocity")]
        public static partial void SoftBodyCreationSettings_SetMaxLinearVelocity(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetNumIterations")]
        public static partial void SoftBodyCreationSettings_SetNumIterations(SoftBodyCreationSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetObjectLayer")]
        public static partial void SoftBodyCreationSettings_SetObjectLayer(SoftBodyCreationSettings self, ushort value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetPosition")]
        public static partial void SoftBodyCreationSettings_SetPosition(SoftBodyCreationSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetPressure")]
        public static partial void SoftBodyCreationSettings_SetPressure(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetRestitution")]
        public static partial void SoftBodyCreationSettings_SetRestitution(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetRotation")]
        public static partial void SoftBodyCreationSettings_SetRotation(SoftBodyCreationSettings self, floatQuat value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetSettings")]
        public static partial void SoftBodyCreationSettings_SetSettings(SoftBodyCreationSettings self, SoftBodySharedSettings value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetUpdatePosition")]
        public static partial void SoftBodyCreationSettings_SetUpdatePosition(SoftBodyCreationSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetUserData")]
        public static partial void SoftBodyCreationSettings_SetUserData(SoftBodyCreationSettings self, ulong value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyCreationSettings_SetVertexRadius")]
        public static partial void SoftBodyCreationSettings_SetVertexRadius(SoftBodyCreationSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetNumSensorContacts")]
        public static partial uint SoftBodyManifold_GetNumSensorContacts(SoftBodyManifold self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_CalculateMassAndInertia")]
        public static partial void SoftBodyMotionProperties_CalculateMassAndInertia(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_Create")]
        public static partial SoftBodyMotionProperties SoftBodyMotionProperties_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_CustomUpdate")]
        public static partial void SoftBodyMotionProperties_CustomUpdate(SoftBodyMotionProperties self, float deltaTime, Body softBody, PhysicsSystem system);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_Destroy")]
        public static partial void SoftBodyMotionProperties_Destroy(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DetermineCollidingShapes")]
        public static partial void SoftBodyMotionProperties_DetermineCollidingShapes(SoftBodyMotionProperties self, SoftBodyUpdateContext context, PhysicsSystem system, BodyLockInterface bodyLockInterface);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawBendConstraints")]
        public static partial void SoftBodyMotionProperties_DrawBendConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawEdgeConstraints")]
        public static partial void SoftBodyMotionProperties_DrawEdgeConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawLRAConstraints")]
        public static partial void SoftBodyMotionProperties_DrawLRAConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawPredictedBounds")]
        public static partial void SoftBodyMotionProperties_DrawPredictedBounds(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRodBendTwistConstraints")]
        public static partial void SoftBodyMotionProperties_DrawRodBendTwistConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRodStates")]
        public static partial void SoftBodyMotionProperties_DrawRodStates(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawRods")]
        public static partial void SoftBodyMotionProperties_DrawRods(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawSkinConstraints")]
        public static partial void SoftBodyMotionProperties_DrawSkinConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVertexVelocities")]
        public static partial void SoftBodyMotionProperties_DrawVertexVelocities(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVertices")]
        public static partial void SoftBodyMotionProperties_DrawVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_DrawVolumeConstraints")]
        public static partial void SoftBodyMotionProperties_DrawVolumeConstraints(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.JoltApi.SoftBodyConstraintColor constraintColor);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetEnableSkinConstraints")]
        public static partial Bool8 SoftBodyMotionProperties_GetEnableSkinConstraints(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetFace")]
        public static partial void SoftBodyMotionProperties_GetFace(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, out uint outInRange, out global::Ellatix.JoltApi.SoftBodySharedSettings.Face outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetFacesDoubleSided")]
        public static partial Bool8 SoftBodyMotionProperties_GetFacesDoubleSided(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetLocalBounds")]
        public static partial AABox SoftBodyMotionProperties_GetLocalBounds(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetMaterials")]
        public static partial nint SoftBodyMotionProperties_GetMaterials(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetNumIterations")]
        public static partial uint SoftBodyMotionProperties_GetNumIterations(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetPressure")]
        public static partial float SoftBodyMotionProperties_GetPressure(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetSettings")]
        public static partial SoftBodySharedSettings SoftBodyMotionProperties_GetSettings(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetSkinnedMaxDistanceMultiplier")]
        public static partial float SoftBodyMotionProperties_GetSkinnedMaxDistanceMultiplier(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetUpdatePosition")]
        public static partial Bool8 SoftBodyMotionProperties_GetUpdatePosition(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetVertexRadius")]
        public static partial float SoftBodyMotionProperties_GetVertexRadius(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetVolume")]
        public static partial float SoftBodyMotionProperties_GetVolume(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_Initialize")]
        public static partial void SoftBodyMotionProperties_Initialize(SoftBodyMotionProperties self, SoftBodyCreationSettings settings);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_InitializeUpdateContext")]
        public static partial void SoftBodyMotionProperties_InitializeUpdateContext(SoftBodyMotionProperties self, float deltaTime, Body softBody, PhysicsSystem system, SoftBodyUpdateContext context);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_ParallelUpdate")]
        public static partial global::Ellatix.JoltApi.SoftBodyMotionProperties.Status SoftBodyMotionProperties_ParallelUpdate(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.SoftBodyUpdateContext context, in global::Ellatix.JoltApi.PhysicsSettings physicsSettings);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_RequestContactCallback")]
        public static partial void SoftBodyMotionProperties_RequestContactCallback(SoftBodyMotionProperties self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetEnableSkinConstraints")]
        public static partial void SoftBodyMotionProperties_SetEnableSkinConstraints(SoftBodyMotionProperties self, Bool8 enableSkinConstraints);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetFacesDoubleSided")]
        public static partial void SoftBodyMotionProperties_SetFacesDoubleSided(SoftBodyMotionProperties self, Bool8 doubleSided);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetNumIterations")]
        public static partial void SoftBodyMotionProperties_SetNumIterations(SoftBodyMotionProperties self, uint numIterations);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetPressure")]
        public static partial void SoftBodyMotionProperties_SetPressure(SoftBodyMotionProperties self, float pressure);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetSkinnedMaxDistanceMultiplier")]
        public static partial void SoftBodyMotionProperties_SetSkinnedMaxDistanceMultiplier(SoftBodyMotionProperties self, float skinnedMaxDistanceMultiplier);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetUpdatePosition")]
        public static partial void SoftBodyMotionProperties_SetUpdatePosition(SoftBodyMotionProperties self, Bool8 updatePosition);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetVertexRadius")]
        public static partial void SoftBodyMotionProperties_SetVertexRadius(SoftBodyMotionProperties self, float vertexRadius);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SkinVertices")]
        public static partial void SoftBodyMotionProperties_SkinVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, in global::Ellatix.Numerics.float4x4 centerOfMassTransform, global::Ellatix.Numerics.float4x4* jointMatrices, uint jointMatricesCount, global::Ellatix.Bool8 hardSkinAll, global::Ellatix.JoltApi.TempAllocator tempAllocator, out uint outBufferCheck);
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_UpdateRigidBodyVelocities")]
        public static partial void SoftBodyMotionProperties_UpdateRigidBodyVelocities(SoftBodyMotionProperties self, SoftBodyUpdateContext context, BodyInterface bodyInterface);
        [LibraryImport("jolt", EntryPoint = "SoftBodyShape_Create")]
        public static partial SoftBodyShape SoftBodyShape_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodyShape_GetFaceIndex")]
        public static partial uint SoftBodyShape_GetFaceIndex(SoftBodyShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "SoftBodyShape_GetSubShapeIDBits")]
        public static partial uint SoftBodyShape_GetSubShapeIDBits(SoftBodyShape self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyShape_Register")]
        public static partial void SoftBodyShape_Register();
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_AddFace")]
        public static partial void SoftBodySharedSettings_AddFace(global::Ellatix.JoltApi.SoftBodySharedSettings self, in global::Ellatix.JoltApi.SoftBodySharedSettings.Face face);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_AddRef")]
        public static partial void SoftBodySharedSettings_AddRef(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateBendConstraintConstants")]
        public static partial void SoftBodySharedSettings_CalculateBendConstraintConstants(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateEdgeLengths")]
        public static partial void SoftBodySharedSettings_CalculateEdgeLengths(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateLRALengths")]
        public static partial void SoftBodySharedSettings_CalculateLRALengths(SoftBodySharedSettings self, float maxDistanceMultiplier);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateRodProperties")]
        public static partial void SoftBodySharedSettings_CalculateRodProperties(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateSkinnedConstraintNormals")]
        public static partial void SoftBodySharedSettings_CalculateSkinnedConstraintNormals(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CalculateVolumeConstraintVolumes")]
        public static partial void SoftBodySharedSettings_CalculateVolumeConstraintVolumes(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_Clone")]
        public static partial SoftBodySharedSettings SoftBodySharedSettings_Clone(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_Create")]
        public static partial SoftBodySharedSettings SoftBodySharedSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CreateConstraints")]
        public static partial void SoftBodySharedSettings_CreateConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.VertexAttributes* vertexAttributes, uint vertexAttributesLength, SoftBodySharedSettings.BendType bendType, float angleTolerance);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_CreateCube")]
        public static partial SoftBodySharedSettings SoftBodySharedSettings_CreateCube(uint gridSize, float gridSpacing);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetDihedralBendConstraints")]
        public static partial void SoftBodySharedSettings_GetDihedralBendConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetEdgeConstraints")]
        public static partial void SoftBodySharedSettings_GetEdgeConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetFaces")]
        public static partial void SoftBodySharedSettings_GetFaces(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetInvBindMatrices")]
        public static partial void SoftBodySharedSettings_GetInvBindMatrices(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetMaterials")]
        public static partial nint SoftBodySharedSettings_GetMaterials(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetRefCount")]
        public static partial uint SoftBodySharedSettings_GetRefCount(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetRodBendTwistConstraints")]
        public static partial void SoftBodySharedSettings_GetRodBendTwistConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetRodStretchShearConstraints")]
        public static partial void SoftBodySharedSettings_GetRodStretchShearConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetSkinnedConstraints")]
        public static partial void SoftBodySharedSettings_GetSkinnedConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetVertices")]
        public static partial void SoftBodySharedSettings_GetVertices(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_GetVolumeConstraints")]
        public static partial void SoftBodySharedSettings_GetVolumeConstraints(global::Ellatix.JoltApi.SoftBodySharedSettings self, out global::Ellatix.JoltApi.NativeSpanView outResult);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_Optimize")]
        public static partial void SoftBodySharedSettings_Optimize(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_Release")]
        public static partial void SoftBodySharedSettings_Release(SoftBodySharedSettings self);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_RestoreBinaryState")]
        public static partial void SoftBodySharedSettings_RestoreBinaryState(SoftBodySharedSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_RestoreWithMaterials")]
        public static partial SoftBodySharedSettings SoftBodySharedSettings_RestoreWithMaterials(StreamIn stream, IDToSharedSettingsMap settingsMap, IDToMaterialMap materialMap);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SaveBinaryState")]
        public static partial void SoftBodySharedSettings_SaveBinaryState(SoftBodySharedSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SaveWithMaterials")]
        public static partial void SoftBodySharedSettings_SaveWithMaterials(SoftBodySharedSettings self, StreamOut stream, SharedSettingsToIDMap settingsMap, MaterialToIDMap materialMap);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetDihedralBendConstraints")]
        public static partial void SoftBodySharedSettings_SetDihedralBendConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.DihedralBend* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetEdgeConstraints")]
        public static partial void SoftBodySharedSettings_SetEdgeConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.Edge* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetFaces")]
        public static partial void SoftBodySharedSettings_SetFaces(SoftBodySharedSettings self, SoftBodySharedSettings.Face* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetInvBindMatrices")]
        public static partial void SoftBodySharedSettings_SetInvBindMatrices(SoftBodySharedSettings self, SoftBodySharedSettings.InvBind* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetMaterials")]
        public static partial void SoftBodySharedSettings_SetMaterials(SoftBodySharedSettings self, PhysicsMaterial* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetRodBendTwistConstraints")]
        public static partial void SoftBodySharedSettings_SetRodBendTwistConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.RodBendTwist* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetRodStretchShearConstraints")]
        public static partial void SoftBodySharedSettings_SetRodStretchShearConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.RodStretchShear* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetSkinnedConstraints")]
        public static partial void SoftBodySharedSettings_SetSkinnedConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.Skinned* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetVertices")]
        public static partial void SoftBodySharedSettings_SetVertices(SoftBodySharedSettings self, SoftBodySharedSettings.Vertex* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodySharedSettings_SetVolumeConstraints")]
        public static partial void SoftBodySharedSettings_SetVolumeConstraints(SoftBodySharedSettings self, SoftBodySharedSettings.Volume* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_Create")]
        public static partial SoftBodyUpdateContext SoftBodyUpdateContext_Create();
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_Destroy")]
        public static partial void SoftBodyUpdateContext_Destroy(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetBody")]
        public static partial Body SoftBodyUpdateContext_GetBody(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetCanSleep")]
        public static partial CanSleep SoftBodyUpdateContext_GetCanSleep(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetCenterOfMassTransform")]
        public static partial float4x4 SoftBodyUpdateContext_GetCenterOfMassTransform(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetContactListener")]
        public static partial SoftBodyContactListener SoftBodyUpdateContext_GetContactListener(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetDeltaPosition")]
        public static partial float3 SoftBodyUpdateContext_GetDeltaPosition(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetDeltaTime")]
        public static partial float SoftBodyUpdateContext_GetDeltaTime(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetDisplacementDueToGravity")]
        public static partial float3 SoftBodyUpdateContext_GetDisplacementDueToGravity(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetGravity")]
        public static partial float3 SoftBodyUpdateContext_GetGravity(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetMotionProperties")]
        public static partial SoftBodyMotionProperties SoftBodyUpdateContext_GetMotionProperties(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetSimShapeFilter")]
        public static partial SimShapeFilter SoftBodyUpdateContext_GetSimShapeFilter(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetSubStepDeltaTime")]
        public static partial float SoftBodyUpdateContext_GetSubStepDeltaTime(SoftBodyUpdateContext self);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetVertexCollisionBatch")]
        public static partial uint SoftBodyUpdateContext_GetVertexCollisionBatch();
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_GetVertexConstraintBatch")]
        public static partial uint SoftBodyUpdateContext_GetVertexConstraintBatch();
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetBody")]
        public static partial void SoftBodyUpdateContext_SetBody(SoftBodyUpdateContext self, Body value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetCanSleep")]
        public static partial void SoftBodyUpdateContext_SetCanSleep(SoftBodyUpdateContext self, CanSleep value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetCenterOfMassTransform")]
        public static partial void SoftBodyUpdateContext_SetCenterOfMassTransform(global::Ellatix.JoltApi.SoftBodyUpdateContext self, in global::Ellatix.Numerics.float4x4 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetContactListener")]
        public static partial void SoftBodyUpdateContext_SetContactListener(SoftBodyUpdateContext self, SoftBodyContactListener value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetDeltaPosition")]
        public static partial void SoftBodyUpdateContext_SetDeltaPosition(SoftBodyUpdateContext self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetDeltaTime")]
        public static partial void SoftBodyUpdateContext_SetDeltaTime(SoftBodyUpdateContext self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetDisplacementDueToGravity")]
        public static partial void SoftBodyUpdateContext_SetDisplacementDueToGravity(SoftBodyUpdateContext self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetGravity")]
        public static partial void SoftBodyUpdateContext_SetGravity(SoftBodyUpdateContext self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetMotionProperties")]
        public static partial void SoftBodyUpdateContext_SetMotionProperties(SoftBodyUpdateContext self, SoftBodyMotionProperties value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetSimShapeFilter")]
        public static partial void SoftBodyUpdateContext_SetSimShapeFilter(SoftBodyUpdateContext self, SimShapeFilter value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyUpdateContext_SetSubStepDeltaTime")]
        public static partial void SoftBodyUpdateContext_SetSubStepDeltaTime(SoftBodyUpdateContext self, float value);
        [LibraryImport("jolt", EntryPoint = "SoftBodyVertex_MarkCCDContact")]
        public static partial void SoftBodyVertex_MarkCCDContact(ref global::Ellatix.JoltApi.SoftBodyVertex self, uint bodyID, in global::Ellatix.JoltApi.Plane contactPlane);
        [LibraryImport("jolt", EntryPoint = "SoftBodyVertex_ResetCollision")]
        public static partial void SoftBodyVertex_ResetCollision(ref global::Ellatix.JoltApi.SoftBodyVertex self);
        [LibraryImport("jolt", EntryPoint = "SpecifiedBroadPhaseLayerFilter_Create")]
        public static partial SpecifiedBroadPhaseLayerFilter SpecifiedBroadPhaseLayerFilter_Create(byte layer);
        [LibraryImport("jolt", EntryPoint = "SpecifiedBroadPhaseLayerFilter_Destroy")]
        public static partial void SpecifiedBroadPhaseLayerFilter_Destroy(SpecifiedBroadPhaseLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "SpecifiedObjectLayerFilter_Create")]
        public static partial SpecifiedObjectLayerFilter SpecifiedObjectLayerFilter_Create(ushort layer);
        [LibraryImport("jolt", EntryPoint = "SpecifiedObjectLayerFilter_Destroy")]
        public static partial void SpecifiedObjectLayerFilter_Destroy(SpecifiedObjectLayerFilter self);
        [LibraryImport("jolt", EntryPoint = "SphereShapeSettings_Create")]
        public static partial SphereShapeSettings SphereShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SphereShapeSettings_Create_2")]
        public static partial SphereShapeSettings SphereShapeSettings_Create_2(float radius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "SphereShapeSettings_GetRadius")]
        public static partial float SphereShapeSettings_GetRadius(SphereShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "SphereShapeSettings_SetRadius")]
        public static partial void SphereShapeSettings_SetRadius(SphereShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SphereShape_Create")]
        public static partial SphereShape SphereShape_Create();
        [LibraryImport("jolt", EntryPoint = "SphereShape_Create_2")]
        public static partial SphereShape SphereShape_Create_2(SphereShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "SphereShape_Create_3")]
        public static partial SphereShape SphereShape_Create_3(float radius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "SphereShape_GetRadius")]
        public static partial float SphereShape_GetRadius(SphereShape self);
        [LibraryImport("jolt", EntryPoint = "SphereShape_Register")]
        public static partial void SphereShape_Register();
        [LibraryImport("jolt", EntryPoint = "Sphere_Create")]
        public static partial Sphere Sphere_Create();
        [LibraryImport("jolt", EntryPoint = "Sphere_Create_2")]
        public static partial Sphere Sphere_Create_2(float3 center, float radius);
        [LibraryImport("jolt", EntryPoint = "Sphere_Destroy")]
        public static partial void Sphere_Destroy(Sphere self);
        [LibraryImport("jolt", EntryPoint = "Sphere_EncapsulatePoint")]
        public static partial void Sphere_EncapsulatePoint(Sphere self, float3 point);
        [LibraryImport("jolt", EntryPoint = "Sphere_GetCenter")]
        public static partial float3 Sphere_GetCenter(Sphere self);
        [LibraryImport("jolt", EntryPoint = "Sphere_GetRadius")]
        public static partial float Sphere_GetRadius(Sphere self);
        [LibraryImport("jolt", EntryPoint = "Sphere_GetSupport")]
        public static partial float3 Sphere_GetSupport(Sphere self, float3 direction);
        [LibraryImport("jolt", EntryPoint = "Sphere_Overlaps")]
        public static partial Bool8 Sphere_Overlaps(Sphere self, Sphere b);
        [LibraryImport("jolt", EntryPoint = "Sphere_Overlaps_2")]
        public static partial global::Ellatix.Bool8 Sphere_Overlaps_2(global::Ellatix.JoltApi.Sphere self, in global::Ellatix.JoltApi.AABox other);
        [LibraryImport("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithBias")]
        public static partial void SpringPart_CalculateSpringPropertiesWithBias(SpringPart self, float bias);
        [LibraryImport("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithFrequencyAndDamping")]
        public static partial void SpringPart_CalculateSpringPropertiesWithFrequencyAndDamping(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, float frequency, float damping, out float effectiveMass);
        [LibraryImport("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithMassNormalizedStiffnessAndDamping")]
        public static partial void SpringPart_CalculateSpringPropertiesWithMassNormalizedStiffnessAndDamping(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, float stiffness, float damping, out float effectiveMass);
        [LibraryImport("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithSettings")]
        public static partial void SpringPart_CalculateSpringPropertiesWithSettings(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, global::Ellatix.JoltApi.SpringSettings springSettings, out float effectiveMass);
        [LibraryImport("jolt", EntryPoint = "SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping")]
        public static partial void SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping(global::Ellatix.JoltApi.SpringPart self, float deltaTime, float invEffectiveMass, float bias, float c, float stiffness, float damping, out float effectiveMass);
        [LibraryImport("jolt", EntryPoint = "SpringPart_Create")]
        public static partial SpringPart SpringPart_Create();
        [LibraryImport("jolt", EntryPoint = "SpringPart_Destroy")]
        public static partial void SpringPart_Destroy(SpringPart self);
        [LibraryImport("jolt", EntryPoint = "SpringPart_GetBias")]
        public static partial float SpringPart_GetBias(SpringPart self, float totalLambda);
        [LibraryImport("jolt", EntryPoint = "SpringPart_IsActive")]
        public static partial Bool8 SpringPart_IsActive(SpringPart self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_Create")]
        public static partial SpringSettings SpringSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SpringSettings_Create_2")]
        public static partial SpringSettings SpringSettings_Create_2(SpringMode mode, float frequencyOrStiffness, float damping);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_Destroy")]
        public static partial void SpringSettings_Destroy(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_GetDamping")]
        public static partial float SpringSettings_GetDamping(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_GetFrequency")]
        public static partial float SpringSettings_GetFrequency(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_GetMode")]
        public static partial SpringMode SpringSettings_GetMode(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_GetStiffness")]
        public static partial float SpringSettings_GetStiffness(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_HasStiffness")]
        public static partial Bool8 SpringSettings_HasStiffness(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_HasStiffnessOrDamping")]
        public static partial Bool8 SpringSettings_HasStiffnessOrDamping(SpringSettings self);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_RestoreBinaryState")]
        public static partial void SpringSettings_RestoreBinaryState(SpringSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_SaveBinaryState")]
        public static partial void SpringSettings_SaveBinaryState(SpringSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_SetDamping")]
        public static partial void SpringSettings_SetDamping(SpringSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_SetFrequency")]
        public static partial void SpringSettings_SetFrequency(SpringSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_SetMode")]
        public static partial void SpringSettings_SetMode(SpringSettings self, SpringMode value);
        [LibraryImport("jolt", EntryPoint = "SpringSettings_SetStiffness")]
        public static partial void SpringSettings_SetStiffness(SpringSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "Sqrt")]
        public static partial float Sqrt(float v);
        [LibraryImport("jolt", EntryPoint = "Sqrt_2")]
        public static partial double Sqrt_2(double v);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_Create")]
        public static partial StateRecorderFilter StateRecorderFilter_Create();
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_Destroy")]
        public static partial void StateRecorderFilter_Destroy(StateRecorderFilter self);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_DestroyProxy")]
        public static partial void StateRecorderFilter_DestroyProxy(nint proxy);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_ShouldRestoreContact")]
        public static partial Bool8 StateRecorderFilter_ShouldRestoreContact(StateRecorderFilter self, uint body1, uint body2);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_ShouldSaveBody")]
        public static partial Bool8 StateRecorderFilter_ShouldSaveBody(StateRecorderFilter self, Body body);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_ShouldSaveConstraint")]
        public static partial Bool8 StateRecorderFilter_ShouldSaveConstraint(StateRecorderFilter self, Constraint constraint);
        [LibraryImport("jolt", EntryPoint = "StateRecorderFilter_ShouldSaveContact")]
        public static partial Bool8 StateRecorderFilter_ShouldSaveContact(StateRecorderFilter self, uint body1, uint body2);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_AsStreamOut")]
        public static partial StreamOut StateRecorderImpl_AsStreamOut(StateRecorderImpl value);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_Clear")]
        public static partial void StateRecorderImpl_Clear(StateRecorderImpl self);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_Create")]
        public static partial StateRecorderImpl StateRecorderImpl_Create();
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_Destroy")]
        public static partial void StateRecorderImpl_Destroy(StateRecorderImpl self);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_GetDataBytes")]
        public static partial nuint StateRecorderImpl_GetDataBytes(StateRecorderImpl self, byte* buffer, nuint bufferLength);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_GetDataSize")]
        public static partial nuint StateRecorderImpl_GetDataSize(StateRecorderImpl self);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_IsEqual")]
        public static partial Bool8 StateRecorderImpl_IsEqual(StateRecorderImpl self, StateRecorderImpl reference);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_Rewind")]
        public static partial void StateRecorderImpl_Rewind(StateRecorderImpl self);
        [LibraryImport("jolt", EntryPoint = "StateRecorderImpl_WriteByteSpan")]
        public static partial void StateRecorderImpl_WriteByteSpan(StateRecorderImpl self, byte* data, nuint dataLength);
        [LibraryImport("jolt", EntryPoint = "StateRecorder_AsStreamOut")]
        public static partial StreamOut StateRecorder_AsStreamOut(StateRecorder value);
        [LibraryImport("jolt", EntryPoint = "StateRecorder_IsLastPart")]
        public static partial Bool8 StateRecorder_IsLastPart(StateRecorder self);
        [LibraryImport("jolt", EntryPoint = "StateRecorder_IsValidating")]
        public static partial Bool8 StateRecorder_IsValidating(StateRecorder self);
        [LibraryImport("jolt", EntryPoint = "StateRecorder_SetIsLastPart")]
        public static partial void StateRecorder_SetIsLastPart(StateRecorder self, Bool8 isLastPart);
        [LibraryImport("jolt", EntryPoint = "StateRecorder_SetValidating")]
        public static partial void StateRecorder_SetValidating(StateRecorder self, Bool8 validating);
        [LibraryImport("jolt", EntryPoint = "StaticCompoundShapeSettings_Create")]
        public static partial StaticCompoundShapeSettings StaticCompoundShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "StaticCompoundShapeSettings_CreateShape")]
        public static partial Shape StaticCompoundShapeSettings_CreateShape(StaticCompoundShapeSettings self, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "StaticCompoundShape_Create")]
        public static partial StaticCompoundShape StaticCompoundShape_Create();
        [LibraryImport("jolt", EntryPoint = "StaticCompoundShape_Create_2")]
        public static partial StaticCompoundShape StaticCompoundShape_Create_2(StaticCompoundShapeSettings settings, TempAllocator tempAllocator);
        [LibraryImport("jolt", EntryPoint = "StaticCompoundShape_Register")]
        public static partial void StaticCompoundShape_Register();
        [LibraryImport("jolt", EntryPoint = "StreamInWrapper_ReadBytes")]
        public static partial void StreamInWrapper_ReadBytes(StreamInWrapper self, void* data, nuint numBytes);
        [LibraryImport("jolt", EntryPoint = "StreamIn_IsEOF")]
        public static partial Bool8 StreamIn_IsEOF(StreamIn self);
        [LibraryImport("jolt", EntryPoint = "StreamIn_IsFailed")]
        public static partial Bool8 StreamIn_IsFailed(StreamIn self);
        [LibraryImport("jolt", EntryPoint = "StreamIn_Read")]
        public static partial void StreamIn_Read(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.float3 vec);
        [LibraryImport("jolt", EntryPoint = "StreamIn_ReadBytes")]
        public static partial void StreamIn_ReadBytes(StreamIn self, void* data, nuint numBytes);
        [LibraryImport("jolt", EntryPoint = "StreamIn_Read_2")]
        public static partial void StreamIn_Read_2(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.double3 vec);
        [LibraryImport("jolt", EntryPoint = "StreamIn_Read_3")]
        public static partial void StreamIn_Read_3(global::Ellatix.JoltApi.StreamIn self, out global::Ellatix.Numerics.double4x4 vec);
        [LibraryImport("jolt", EntryPoint = "StreamOutWrapper_WriteBytes")]
        public static partial void StreamOutWrapper_WriteBytes(StreamOutWrapper self, void* data, nuint numBytes);
        [LibraryImport("jolt", EntryPoint = "StreamOut_IsFailed")]
        public static partial Bool8 StreamOut_IsFailed(StreamOut self);
        [LibraryImport("jolt", EntryPoint = "StreamOut_Write")]
        public static partial void StreamOut_Write(StreamOut self, float3 vec);
        [LibraryImport("jolt", EntryPoint = "StreamOut_WriteBytes")]
        public static partial void StreamOut_WriteBytes(StreamOut self, void* data, nuint numBytes);
        [LibraryImport("jolt", EntryPoint = "StreamOut_Write_2")]
        public static partial void StreamOut_Write_2(StreamOut self, double3 vec);
        [LibraryImport("jolt", EntryPoint = "StreamOut_Write_3")]
        public static partial void StreamOut_Write_3(global::Ellatix.JoltApi.StreamOut self, in global::Ellatix.Numerics.double4x4 vec);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDCreator_Create")]
        public static partial SubShapeIDCreator SubShapeIDCreator_Create();
        [LibraryImport("jolt", EntryPoint = "SubShapeIDCreator_Destroy")]
        public static partial void SubShapeIDCreator_Destroy(SubShapeIDCreator self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDCreator_GetID")]
        public static partial uint SubShapeIDCreator_GetID(SubShapeIDCreator self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDCreator_GetNumBitsWritten")]
        public static partial uint SubShapeIDCreator_GetNumBitsWritten(SubShapeIDCreator self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDCreator_PushID")]
        public static partial SubShapeIDCreator SubShapeIDCreator_PushID(SubShapeIDCreator self, uint value, uint bits);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_Create")]
        public static partial void SubShapeIDPair_Create(out global::Ellatix.JoltApi.SubShapeIDPair outResult);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_Create_2")]
        public static partial void SubShapeIDPair_Create_2(uint body1ID, uint subShapeID1, uint body2ID, uint subShapeID2, out global::Ellatix.JoltApi.SubShapeIDPair outResult);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_GetBody1ID")]
        public static partial uint SubShapeIDPair_GetBody1ID(ref global::Ellatix.JoltApi.SubShapeIDPair self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_GetBody2ID")]
        public static partial uint SubShapeIDPair_GetBody2ID(ref global::Ellatix.JoltApi.SubShapeIDPair self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_GetHash")]
        public static partial ulong SubShapeIDPair_GetHash(ref global::Ellatix.JoltApi.SubShapeIDPair self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_GetSubShapeID1")]
        public static partial uint SubShapeIDPair_GetSubShapeID1(ref global::Ellatix.JoltApi.SubShapeIDPair self);
        [LibraryImport("jolt", EntryPoint = "SubShapeIDPair_GetSubShapeID2")]
        public static partial uint SubShapeIDPair_GetSubShapeID2(ref global::Ellatix.JoltApi.SubShapeIDPair self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_CalculateConstraintProperties")]
        public static partial void SwingTwistConstraintPart_CalculateConstraintProperties(SwingTwistConstraintPart self, Body body1, Body body2, floatQuat constraintRotation, floatQuat constraintToWorld);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_ClampSwingTwist")]
        public static partial void SwingTwistConstraintPart_ClampSwingTwist(global::Ellatix.JoltApi.SwingTwistConstraintPart self, ref global::Ellatix.Numerics.floatQuat swing, ref global::Ellatix.Numerics.floatQuat twist, out uint clampedAxis);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_Create")]
        public static partial SwingTwistConstraintPart SwingTwistConstraintPart_Create();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_Deactivate")]
        public static partial void SwingTwistConstraintPart_Deactivate(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_Destroy")]
        public static partial void SwingTwistConstraintPart_Destroy(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_DistanceToMinShorter")]
        public static partial Bool8 SwingTwistConstraintPart_DistanceToMinShorter(float deltaMin, float deltaMax);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedSwingYMax")]
        public static partial uint SwingTwistConstraintPart_GetClampedSwingYMax();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedSwingYMin")]
        public static partial uint SwingTwistConstraintPart_GetClampedSwingYMin();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedSwingZMax")]
        public static partial uint SwingTwistConstraintPart_GetClampedSwingZMax();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedSwingZMin")]
        public static partial uint SwingTwistConstraintPart_GetClampedSwingZMin();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedTwistMax")]
        public static partial uint SwingTwistConstraintPart_GetClampedTwistMax();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetClampedTwistMin")]
        public static partial uint SwingTwistConstraintPart_GetClampedTwistMin();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetSwingType")]
        public static partial SwingType SwingTwistConstraintPart_GetSwingType(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetTotalSwingYLambda")]
        public static partial float SwingTwistConstraintPart_GetTotalSwingYLambda(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetTotalSwingZLambda")]
        public static partial float SwingTwistConstraintPart_GetTotalSwingZLambda(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_GetTotalTwistLambda")]
        public static partial float SwingTwistConstraintPart_GetTotalTwistLambda(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_IsActive")]
        public static partial Bool8 SwingTwistConstraintPart_IsActive(SwingTwistConstraintPart self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_SetLimits")]
        public static partial void SwingTwistConstraintPart_SetLimits(SwingTwistConstraintPart self, float twistMinAngle, float twistMaxAngle, float swingYMinAngle, float swingYMaxAngle, float swingZMinAngle, float swingZMaxAngle);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_SetSwingType")]
        public static partial void SwingTwistConstraintPart_SetSwingType(SwingTwistConstraintPart self, SwingType swingType);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_SolvePositionConstraint")]
        public static partial Bool8 SwingTwistConstraintPart_SolvePositionConstraint(SwingTwistConstraintPart self, Body body1, Body body2, floatQuat constraintRotation, floatQuat constraintToBody1, floatQuat constraintToBody2, float baumgarte);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_SolveVelocityConstraint")]
        public static partial Bool8 SwingTwistConstraintPart_SolveVelocityConstraint(SwingTwistConstraintPart self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintPart_WarmStart")]
        public static partial void SwingTwistConstraintPart_WarmStart(SwingTwistConstraintPart self, Body body1, Body body2, float warmStartImpulseRatio);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_Create")]
        public static partial SwingTwistConstraintSettings SwingTwistConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetMaxFrictionTorque")]
        public static partial float SwingTwistConstraintSettings_GetMaxFrictionTorque(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetNormalHalfConeAngle")]
        public static partial float SwingTwistConstraintSettings_GetNormalHalfConeAngle(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetPlaneAxis1")]
        public static partial float3 SwingTwistConstraintSettings_GetPlaneAxis1(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetPlaneAxis2")]
        public static partial float3 SwingTwistConstraintSettings_GetPlaneAxis2(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetPlaneHalfConeAngle")]
        public static partial float SwingTwistConstraintSettings_GetPlaneHalfConeAngle(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetPosition1")]
        public static partial float3 SwingTwistConstraintSettings_GetPosition1(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetPosition2")]
        public static partial float3 SwingTwistConstraintSettings_GetPosition2(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetSpace")]
        public static partial ConstraintSpace SwingTwistConstraintSettings_GetSpace(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetSwingMotorSettings")]
        public static partial MotorSettings SwingTwistConstraintSettings_GetSwingMotorSettings(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetSwingType")]
        public static partial SwingType SwingTwistConstraintSettings_GetSwingType(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetTwistAxis1")]
        public static partial float3 SwingTwistConstraintSettings_GetTwistAxis1(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetTwistAxis2")]
        public static partial float3 SwingTwistConstraintSettings_GetTwistAxis2(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetTwistMaxAngle")]
        public static partial float SwingTwistConstraintSettings_GetTwistMaxAngle(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetTwistMinAngle")]
        public static partial float SwingTwistConstraintSettings_GetTwistMinAngle(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_GetTwistMotorSettings")]
        public static partial MotorSettings SwingTwistConstraintSettings_GetTwistMotorSettings(SwingTwistConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetMaxFrictionTorque")]
        public static partial void SwingTwistConstraintSettings_SetMaxFrictionTorque(SwingTwistConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetNormalHalfConeAngle")]
        public static partial void SwingTwistConstraintSettings_SetNormalHalfConeAngle(SwingTwistConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetPlaneAxis1")]
        public static partial void SwingTwistConstraintSettings_SetPlaneAxis1(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetPlaneAxis2")]
        public static partial void SwingTwistConstraintSettings_SetPlaneAxis2(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetPlaneHalfConeAngle")]
        public static partial void SwingTwistConstraintSettings_SetPlaneHalfConeAngle(SwingTwistConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetPosition1")]
        public static partial void SwingTwistConstraintSettings_SetPosition1(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetPosition2")]
        public static partial void SwingTwistConstraintSettings_SetPosition2(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetSpace")]
        public static partial void SwingTwistConstraintSettings_SetSpace(SwingTwistConstraintSettings self, ConstraintSpace value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetSwingMotorSettings")]
        public static partial void SwingTwistConstraintSettings_SetSwingMotorSettings(SwingTwistConstraintSettings self, MotorSettings value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetSwingType")]
        public static partial void SwingTwistConstraintSettings_SetSwingType(SwingTwistConstraintSettings self, SwingType value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetTwistAxis1")]
        public static partial void SwingTwistConstraintSettings_SetTwistAxis1(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetTwistAxis2")]
        public static partial void SwingTwistConstraintSettings_SetTwistAxis2(SwingTwistConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetTwistMaxAngle")]
        public static partial void SwingTwistConstraintSettings_SetTwistMaxAngle(SwingTwistConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetTwistMinAngle")]
        public static partial void SwingTwistConstraintSettings_SetTwistMinAngle(SwingTwistConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraintSettings_SetTwistMotorSettings")]
        public static partial void SwingTwistConstraintSettings_SetTwistMotorSettings(SwingTwistConstraintSettings self, MotorSettings value);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_Create")]
        public static partial SwingTwistConstraint SwingTwistConstraint_Create(Body body1, Body body2, SwingTwistConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetConstraintToBody1")]
        public static partial floatQuat SwingTwistConstraint_GetConstraintToBody1(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetConstraintToBody2")]
        public static partial floatQuat SwingTwistConstraint_GetConstraintToBody2(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetLocalSpacePosition1")]
        public static partial float3 SwingTwistConstraint_GetLocalSpacePosition1(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetLocalSpacePosition2")]
        public static partial float3 SwingTwistConstraint_GetLocalSpacePosition2(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetMaxFrictionTorque")]
        public static partial float SwingTwistConstraint_GetMaxFrictionTorque(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetNormalHalfConeAngle")]
        public static partial float SwingTwistConstraint_GetNormalHalfConeAngle(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetPlaneHalfConeAngle")]
        public static partial float SwingTwistConstraint_GetPlaneHalfConeAngle(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetRotationInConstraintSpace")]
        public static partial floatQuat SwingTwistConstraint_GetRotationInConstraintSpace(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetSwingMotorSettings")]
        public static partial MotorSettings SwingTwistConstraint_GetSwingMotorSettings(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetSwingMotorState")]
        public static partial MotorState SwingTwistConstraint_GetSwingMotorState(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTargetAngularVelocityCS")]
        public static partial float3 SwingTwistConstraint_GetTargetAngularVelocityCS(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTargetOrientationCS")]
        public static partial floatQuat SwingTwistConstraint_GetTargetOrientationCS(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTotalLambdaMotor")]
        public static partial float3 SwingTwistConstraint_GetTotalLambdaMotor(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTotalLambdaPosition")]
        public static partial float3 SwingTwistConstraint_GetTotalLambdaPosition(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTotalLambdaSwingY")]
        public static partial float SwingTwistConstraint_GetTotalLambdaSwingY(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTotalLambdaSwingZ")]
        public static partial float SwingTwistConstraint_GetTotalLambdaSwingZ(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTotalLambdaTwist")]
        public static partial float SwingTwistConstraint_GetTotalLambdaTwist(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTwistMaxAngle")]
        public static partial float SwingTwistConstraint_GetTwistMaxAngle(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTwistMinAngle")]
        public static partial float SwingTwistConstraint_GetTwistMinAngle(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTwistMotorSettings")]
        public static partial MotorSettings SwingTwistConstraint_GetTwistMotorSettings(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_GetTwistMotorState")]
        public static partial MotorState SwingTwistConstraint_GetTwistMotorState(SwingTwistConstraint self);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetMaxFrictionTorque")]
        public static partial void SwingTwistConstraint_SetMaxFrictionTorque(SwingTwistConstraint self, float frictionTorque);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetNormalHalfConeAngle")]
        public static partial void SwingTwistConstraint_SetNormalHalfConeAngle(SwingTwistConstraint self, float angle);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetPlaneHalfConeAngle")]
        public static partial void SwingTwistConstraint_SetPlaneHalfConeAngle(SwingTwistConstraint self, float angle);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetSwingMotorState")]
        public static partial void SwingTwistConstraint_SetSwingMotorState(SwingTwistConstraint self, MotorState state);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTargetAngularVelocityBS")]
        public static partial void SwingTwistConstraint_SetTargetAngularVelocityBS(SwingTwistConstraint self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTargetAngularVelocityCS")]
        public static partial void SwingTwistConstraint_SetTargetAngularVelocityCS(SwingTwistConstraint self, float3 angularVelocity);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTargetOrientationBS")]
        public static partial void SwingTwistConstraint_SetTargetOrientationBS(SwingTwistConstraint self, floatQuat orientation);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTargetOrientationCS")]
        public static partial void SwingTwistConstraint_SetTargetOrientationCS(SwingTwistConstraint self, floatQuat orientation);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTwistMaxAngle")]
        public static partial void SwingTwistConstraint_SetTwistMaxAngle(SwingTwistConstraint self, float angle);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTwistMinAngle")]
        public static partial void SwingTwistConstraint_SetTwistMinAngle(SwingTwistConstraint self, float angle);
        [LibraryImport("jolt", EntryPoint = "SwingTwistConstraint_SetTwistMotorState")]
        public static partial void SwingTwistConstraint_SetTwistMotorState(SwingTwistConstraint self, MotorState state);
        [LibraryImport("jolt", EntryPoint = "Tan")]
        public static partial float Tan(float x);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_Create")]
        public static partial TaperedCapsuleShapeSettings TaperedCapsuleShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_Create_2")]
        public static partial TaperedCapsuleShapeSettings TaperedCapsuleShapeSettings_Create_2(float halfHeightOfTaperedCylinder, float topRadius, float bottomRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_GetBottomRadius")]
        public static partial float TaperedCapsuleShapeSettings_GetBottomRadius(TaperedCapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_GetHalfHeightOfTaperedCylinder")]
        public static partial float TaperedCapsuleShapeSettings_GetHalfHeightOfTaperedCylinder(TaperedCapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_GetTopRadius")]
        public static partial float TaperedCapsuleShapeSettings_GetTopRadius(TaperedCapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_IsSphere")]
        public static partial Bool8 TaperedCapsuleShapeSettings_IsSphere(TaperedCapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_IsValid")]
        public static partial Bool8 TaperedCapsuleShapeSettings_IsValid(TaperedCapsuleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_SetBottomRadius")]
        public static partial void TaperedCapsuleShapeSettings_SetBottomRadius(TaperedCapsuleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_SetHalfHeightOfTaperedCylinder")]
        public static partial void TaperedCapsuleShapeSettings_SetHalfHeightOfTaperedCylinder(TaperedCapsuleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShapeSettings_SetTopRadius")]
        public static partial void TaperedCapsuleShapeSettings_SetTopRadius(TaperedCapsuleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_Create")]
        public static partial TaperedCapsuleShape TaperedCapsuleShape_Create();
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_Create_2")]
        public static partial TaperedCapsuleShape TaperedCapsuleShape_Create_2(TaperedCapsuleShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_GetBottomRadius")]
        public static partial float TaperedCapsuleShape_GetBottomRadius(TaperedCapsuleShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_GetHalfHeight")]
        public static partial float TaperedCapsuleShape_GetHalfHeight(TaperedCapsuleShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_GetTopRadius")]
        public static partial float TaperedCapsuleShape_GetTopRadius(TaperedCapsuleShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCapsuleShape_Register")]
        public static partial void TaperedCapsuleShape_Register();
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_Create")]
        public static partial TaperedCylinderShapeSettings TaperedCylinderShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_Create_2")]
        public static partial TaperedCylinderShapeSettings TaperedCylinderShapeSettings_Create_2(float halfHeightOfTaperedCylinder, float topRadius, float bottomRadius, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_GetBottomRadius")]
        public static partial float TaperedCylinderShapeSettings_GetBottomRadius(TaperedCylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_GetConvexRadius")]
        public static partial float TaperedCylinderShapeSettings_GetConvexRadius(TaperedCylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_GetHalfHeight")]
        public static partial float TaperedCylinderShapeSettings_GetHalfHeight(TaperedCylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_GetTopRadius")]
        public static partial float TaperedCylinderShapeSettings_GetTopRadius(TaperedCylinderShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_SetBottomRadius")]
        public static partial void TaperedCylinderShapeSettings_SetBottomRadius(TaperedCylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_SetConvexRadius")]
        public static partial void TaperedCylinderShapeSettings_SetConvexRadius(TaperedCylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_SetHalfHeight")]
        public static partial void TaperedCylinderShapeSettings_SetHalfHeight(TaperedCylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShapeSettings_SetTopRadius")]
        public static partial void TaperedCylinderShapeSettings_SetTopRadius(TaperedCylinderShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_Create")]
        public static partial TaperedCylinderShape TaperedCylinderShape_Create();
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_Create_2")]
        public static partial TaperedCylinderShape TaperedCylinderShape_Create_2(TaperedCylinderShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_GetBottomRadius")]
        public static partial float TaperedCylinderShape_GetBottomRadius(TaperedCylinderShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_GetConvexRadius")]
        public static partial float TaperedCylinderShape_GetConvexRadius(TaperedCylinderShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_GetHalfHeight")]
        public static partial float TaperedCylinderShape_GetHalfHeight(TaperedCylinderShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_GetTopRadius")]
        public static partial float TaperedCylinderShape_GetTopRadius(TaperedCylinderShape self);
        [LibraryImport("jolt", EntryPoint = "TaperedCylinderShape_Register")]
        public static partial void TaperedCylinderShape_Register();
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImplWithMallocFallback_Allocate")]
        public static partial void* TempAllocatorImplWithMallocFallback_Allocate(TempAllocatorImplWithMallocFallback self, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImplWithMallocFallback_Create")]
        public static partial TempAllocatorImplWithMallocFallback TempAllocatorImplWithMallocFallback_Create(uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImplWithMallocFallback_Destroy")]
        public static partial void TempAllocatorImplWithMallocFallback_Destroy(TempAllocatorImplWithMallocFallback self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImplWithMallocFallback_Free")]
        public static partial void TempAllocatorImplWithMallocFallback_Free(TempAllocatorImplWithMallocFallback self, void* address, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_Allocate")]
        public static partial Ptr TempAllocatorImpl_Allocate(TempAllocatorImpl self, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_CanAllocate")]
        public static partial Bool8 TempAllocatorImpl_CanAllocate(TempAllocatorImpl self, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_Create")]
        public static partial TempAllocatorImpl TempAllocatorImpl_Create(nuint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_Destroy")]
        public static partial void TempAllocatorImpl_Destroy(TempAllocatorImpl self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_Free")]
        public static partial void TempAllocatorImpl_Free(TempAllocatorImpl self, Ptr address, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_GetSize")]
        public static partial nuint TempAllocatorImpl_GetSize(TempAllocatorImpl self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_GetUsage")]
        public static partial nuint TempAllocatorImpl_GetUsage(TempAllocatorImpl self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_IsEmpty")]
        public static partial Bool8 TempAllocatorImpl_IsEmpty(TempAllocatorImpl self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorImpl_OwnsMemory")]
        public static partial Bool8 TempAllocatorImpl_OwnsMemory(TempAllocatorImpl self, Ptr address);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorMalloc_Allocate")]
        public static partial void* TempAllocatorMalloc_Allocate(TempAllocatorMalloc self, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorMalloc_Create")]
        public static partial TempAllocatorMalloc TempAllocatorMalloc_Create();
        [LibraryImport("jolt", EntryPoint = "TempAllocatorMalloc_Destroy")]
        public static partial void TempAllocatorMalloc_Destroy(TempAllocatorMalloc self);
        [LibraryImport("jolt", EntryPoint = "TempAllocatorMalloc_Free")]
        public static partial void TempAllocatorMalloc_Free(TempAllocatorMalloc self, void* address, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocator_Allocate")]
        public static partial Ptr TempAllocator_Allocate(TempAllocator self, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocator_Free")]
        public static partial void TempAllocator_Free(TempAllocator self, Ptr address, uint size);
        [LibraryImport("jolt", EntryPoint = "TempAllocator_GetNeeds_aligned_allocate")]
        public static partial Bool8 TempAllocator_GetNeeds_aligned_allocate();
        [LibraryImport("jolt", EntryPoint = "ToLower")]
        public static partial nint ToLower(byte* stringPinned);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_Create")]
        public static partial TrackedVehicleControllerSettings TrackedVehicleControllerSettings_Create();
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_GetEngine")]
        public static partial VehicleEngineSettings TrackedVehicleControllerSettings_GetEngine(TrackedVehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_GetTracks")]
        public static partial VehicleTrackSettings TrackedVehicleControllerSettings_GetTracks(TrackedVehicleControllerSettings self, uint index);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_GetTransmission")]
        public static partial VehicleTransmissionSettings TrackedVehicleControllerSettings_GetTransmission(TrackedVehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_SetEngine")]
        public static partial void TrackedVehicleControllerSettings_SetEngine(TrackedVehicleControllerSettings self, VehicleEngineSettings value);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleControllerSettings_SetTransmission")]
        public static partial void TrackedVehicleControllerSettings_SetTransmission(TrackedVehicleControllerSettings self, VehicleTransmissionSettings value);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_Create")]
        public static partial TrackedVehicleController TrackedVehicleController_Create(TrackedVehicleControllerSettings settings, VehicleConstraint constraint);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_Destroy")]
        public static partial void TrackedVehicleController_Destroy(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetBrakeInput")]
        public static partial float TrackedVehicleController_GetBrakeInput(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetEngine")]
        public static partial VehicleEngine TrackedVehicleController_GetEngine(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetForwardInput")]
        public static partial float TrackedVehicleController_GetForwardInput(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetLeftRatio")]
        public static partial float TrackedVehicleController_GetLeftRatio(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetRightRatio")]
        public static partial float TrackedVehicleController_GetRightRatio(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetTracks")]
        public static partial VehicleTrack TrackedVehicleController_GetTracks(TrackedVehicleController self, uint index);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_GetTransmission")]
        public static partial VehicleTransmission TrackedVehicleController_GetTransmission(TrackedVehicleController self);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetBrakeInput")]
        public static partial void TrackedVehicleController_SetBrakeInput(TrackedVehicleController self, float brake);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetDriverInput")]
        public static partial void TrackedVehicleController_SetDriverInput(TrackedVehicleController self, float forward, float leftRatio, float rightRatio, float brake);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetForwardInput")]
        public static partial void TrackedVehicleController_SetForwardInput(TrackedVehicleController self, float forward);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetLeftRatio")]
        public static partial void TrackedVehicleController_SetLeftRatio(TrackedVehicleController self, float leftRatio);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetRPMMeter")]
        public static partial void TrackedVehicleController_SetRPMMeter(TrackedVehicleController self, float3 position, float size);
        [LibraryImport("jolt", EntryPoint = "TrackedVehicleController_SetRightRatio")]
        public static partial void TrackedVehicleController_SetRightRatio(TrackedVehicleController self, float rightRatio);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_CastRay")]
        public static partial global::Ellatix.Bool8 TransformedShape_CastRay(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, ref global::Ellatix.JoltApi.RayCastResult hit);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_CastRayClosest")]
        public static partial uint TransformedShape_CastRayClosest(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, global::Ellatix.JoltApi.RayCastSettings rayCastSettings, out global::Ellatix.JoltApi.RayCastResult result, global::Ellatix.JoltApi.ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_CastRay_2")]
        public static partial uint TransformedShape_CastRay_2(global::Ellatix.JoltApi.TransformedShape self, in global::Ellatix.JoltApi.RRayCast ray, global::Ellatix.JoltApi.RayCastSettings rayCastSettings, global::Ellatix.JoltApi.RayCastResult* buffer, uint capacity, global::Ellatix.JoltApi.ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_CollidePoint")]
        public static partial uint TransformedShape_CollidePoint(TransformedShape self, float3 point, CollidePointResult* pinnedResults, uint resultsLength, ShapeFilter shapeFilter);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_Create")]
        public static partial TransformedShape TransformedShape_Create();
        [LibraryImport("jolt", EntryPoint = "TransformedShape_Create_2")]
        public static partial TransformedShape TransformedShape_Create_2(float3 positionCOM, floatQuat rotation, Shape shape, uint bodyID, SubShapeIDCreator subShapeIDCreator);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_Destroy")]
        public static partial void TransformedShape_Destroy(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetBodyID")]
        public static partial uint TransformedShape_GetBodyID(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetCenterOfMassTransform")]
        public static partial float4x4 TransformedShape_GetCenterOfMassTransform(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetInverseCenterOfMassTransform")]
        public static partial float4x4 TransformedShape_GetInverseCenterOfMassTransform(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetMaterial")]
        public static partial PhysicsMaterial TransformedShape_GetMaterial(TransformedShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetShape")]
        public static partial Shape TransformedShape_GetShape(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetShapePositionCOM")]
        public static partial float3 TransformedShape_GetShapePositionCOM(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetShapeRotation")]
        public static partial floatQuat TransformedShape_GetShapeRotation(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetShapeScale")]
        public static partial float3 TransformedShape_GetShapeScale(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetSubShapeIDCreator")]
        public static partial SubShapeIDCreator TransformedShape_GetSubShapeIDCreator(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetSubShapeUserData")]
        public static partial ulong TransformedShape_GetSubShapeUserData(TransformedShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetWorldSpaceBounds")]
        public static partial AABox TransformedShape_GetWorldSpaceBounds(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetWorldSpaceSurfaceNormal")]
        public static partial float3 TransformedShape_GetWorldSpaceSurfaceNormal(TransformedShape self, uint subShapeID, float3 position);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_GetWorldTransform")]
        public static partial float4x4 TransformedShape_GetWorldTransform(TransformedShape self);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_MakeSubShapeIDRelativeToShape")]
        public static partial uint TransformedShape_MakeSubShapeIDRelativeToShape(TransformedShape self, uint subShapeID);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetBodyID")]
        public static partial void TransformedShape_SetBodyID(TransformedShape self, uint value);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetShape")]
        public static partial void TransformedShape_SetShape(TransformedShape self, Shape value);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetShapePositionCOM")]
        public static partial void TransformedShape_SetShapePositionCOM(TransformedShape self, float3 value);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetShapeRotation")]
        public static partial void TransformedShape_SetShapeRotation(TransformedShape self, floatQuat value);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetShapeScale")]
        public static partial void TransformedShape_SetShapeScale(TransformedShape self, float3 scale);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetSubShapeIDCreator")]
        public static partial void TransformedShape_SetSubShapeIDCreator(TransformedShape self, SubShapeIDCreator value);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_SetWorldTransform")]
        public static partial void TransformedShape_SetWorldTransform(TransformedShape self, float3 position, floatQuat rotation, float3 scale);
        [LibraryImport("jolt", EntryPoint = "TransformedShape_sGetBodyID")]
        public static partial uint TransformedShape_sGetBodyID(TransformedShape ts);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_Create")]
        public static partial TriangleShapeSettings TriangleShapeSettings_Create();
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_Create_2")]
        public static partial TriangleShapeSettings TriangleShapeSettings_Create_2(float3 v1, float3 v2, float3 v3, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_GetConvexRadius")]
        public static partial float TriangleShapeSettings_GetConvexRadius(TriangleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_GetV1")]
        public static partial float3 TriangleShapeSettings_GetV1(TriangleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_GetV2")]
        public static partial float3 TriangleShapeSettings_GetV2(TriangleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_GetV3")]
        public static partial float3 TriangleShapeSettings_GetV3(TriangleShapeSettings self);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_SetConvexRadius")]
        public static partial void TriangleShapeSettings_SetConvexRadius(TriangleShapeSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_SetV1")]
        public static partial void TriangleShapeSettings_SetV1(TriangleShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_SetV2")]
        public static partial void TriangleShapeSettings_SetV2(TriangleShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "TriangleShapeSettings_SetV3")]
        public static partial void TriangleShapeSettings_SetV3(TriangleShapeSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_Create")]
        public static partial TriangleShape TriangleShape_Create();
        [LibraryImport("jolt", EntryPoint = "TriangleShape_Create_2")]
        public static partial TriangleShape TriangleShape_Create_2(TriangleShapeSettings settings);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_Create_3")]
        public static partial TriangleShape TriangleShape_Create_3(float3 v1, float3 v2, float3 v3, float convexRadius, PhysicsMaterial material);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_GetConvexRadius")]
        public static partial float TriangleShape_GetConvexRadius(TriangleShape self);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_GetVertex1")]
        public static partial float3 TriangleShape_GetVertex1(TriangleShape self);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_GetVertex2")]
        public static partial float3 TriangleShape_GetVertex2(TriangleShape self);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_GetVertex3")]
        public static partial float3 TriangleShape_GetVertex3(TriangleShape self);
        [LibraryImport("jolt", EntryPoint = "TriangleShape_Register")]
        public static partial void TriangleShape_Register();
        [LibraryImport("jolt", EntryPoint = "TriangleSplitterBinning_Create")]
        public static partial TriangleSplitterBinning TriangleSplitterBinning_Create(float3* pVertices, nuint verticesLength, IndexedTriangle* pTriangles, nuint trianglesLength, uint minNumBins, uint maxNumBins, uint numTrianglesPerBin);
        [LibraryImport("jolt", EntryPoint = "TriangleSplitterBinning_Destroy")]
        public static partial void TriangleSplitterBinning_Destroy(TriangleSplitterBinning self);
        [LibraryImport("jolt", EntryPoint = "TriangleSplitterMean_Create")]
        public static partial TriangleSplitterMean TriangleSplitterMean_Create(float3* pVertices, nuint verticesLength, IndexedTriangle* pTriangles, nuint trianglesLength);
        [LibraryImport("jolt", EntryPoint = "TriangleSplitterMean_Destroy")]
        public static partial void TriangleSplitterMean_Destroy(TriangleSplitterMean self);
        [LibraryImport("jolt", EntryPoint = "TwoBodyConstraintSettings_Create")]
        public static partial TwoBodyConstraint TwoBodyConstraintSettings_Create(TwoBodyConstraintSettings self, Body body1, Body body2);
        [LibraryImport("jolt", EntryPoint = "TwoBodyConstraint_GetBody1")]
        public static partial Body TwoBodyConstraint_GetBody1(TwoBodyConstraint self);
        [LibraryImport("jolt", EntryPoint = "TwoBodyConstraint_GetBody2")]
        public static partial Body TwoBodyConstraint_GetBody2(TwoBodyConstraint self);
        [LibraryImport("jolt", EntryPoint = "TwoBodyConstraint_GetConstraintToBody1Matrix")]
        public static partial float4x4 TwoBodyConstraint_GetConstraintToBody1Matrix(TwoBodyConstraint self);
        [LibraryImport("jolt", EntryPoint = "TwoBodyConstraint_GetConstraintToBody2Matrix")]
        public static partial float4x4 TwoBodyConstraint_GetConstraintToBody2Matrix(TwoBodyConstraint self);
        [LibraryImport("jolt", EntryPoint = "UnregisterTypes")]
        public static partial void UnregisterTypes();
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTesterCastCylinder_Create")]
        public static partial VehicleCollisionTesterCastCylinder VehicleCollisionTesterCastCylinder_Create(ushort objectLayer, float convexRadiusFraction);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTesterCastSphere_Create")]
        public static partial VehicleCollisionTesterCastSphere VehicleCollisionTesterCastSphere_Create(ushort objectLayer, float radius, float3 up, float maxSlopeAngle);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTesterRay_Create")]
        public static partial VehicleCollisionTesterRay VehicleCollisionTesterRay_Create(ushort objectLayer, float3 up, float maxSlopeAngle);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_AddRef")]
        public static partial void VehicleCollisionTester_AddRef(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_GetBodyFilter")]
        public static partial BodyFilter VehicleCollisionTester_GetBodyFilter(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_GetBroadPhaseLayerFilter")]
        public static partial BroadPhaseLayerFilter VehicleCollisionTester_GetBroadPhaseLayerFilter(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_GetObjectLayer")]
        public static partial ushort VehicleCollisionTester_GetObjectLayer(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_GetObjectLayerFilter")]
        public static partial ObjectLayerFilter VehicleCollisionTester_GetObjectLayerFilter(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_GetRefCount")]
        public static partial uint VehicleCollisionTester_GetRefCount(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_Release")]
        public static partial void VehicleCollisionTester_Release(VehicleCollisionTester self);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_SetBodyFilter")]
        public static partial void VehicleCollisionTester_SetBodyFilter(VehicleCollisionTester self, BodyFilter filter);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_SetBroadPhaseLayerFilter")]
        public static partial void VehicleCollisionTester_SetBroadPhaseLayerFilter(VehicleCollisionTester self, BroadPhaseLayerFilter filter);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_SetObjectLayer")]
        public static partial void VehicleCollisionTester_SetObjectLayer(VehicleCollisionTester self, ushort objectLayer);
        [LibraryImport("jolt", EntryPoint = "VehicleCollisionTester_SetObjectLayerFilter")]
        public static partial void VehicleCollisionTester_SetObjectLayerFilter(VehicleCollisionTester self, ObjectLayerFilter filter);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_Create")]
        public static partial VehicleConstraintSettings VehicleConstraintSettings_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_GetController")]
        public static partial VehicleControllerSettings VehicleConstraintSettings_GetController(VehicleConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_GetForward")]
        public static partial float3 VehicleConstraintSettings_GetForward(VehicleConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_GetMaxPitchRollAngle")]
        public static partial float VehicleConstraintSettings_GetMaxPitchRollAngle(VehicleConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_GetUp")]
        public static partial float3 VehicleConstraintSettings_GetUp(VehicleConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_GetWheels")]
        public static partial nint VehicleConstraintSettings_GetWheels(VehicleConstraintSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetAntiRollBars")]
        public static partial void VehicleConstraintSettings_SetAntiRollBars(VehicleConstraintSettings self, VehicleAntiRollBar* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetController")]
        public static partial void VehicleConstraintSettings_SetController(VehicleConstraintSettings self, VehicleControllerSettings value);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetForward")]
        public static partial void VehicleConstraintSettings_SetForward(VehicleConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetMaxPitchRollAngle")]
        public static partial void VehicleConstraintSettings_SetMaxPitchRollAngle(VehicleConstraintSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetUp")]
        public static partial void VehicleConstraintSettings_SetUp(VehicleConstraintSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraintSettings_SetWheels")]
        public static partial void VehicleConstraintSettings_SetWheels(VehicleConstraintSettings self, WheelSettings* value, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_AsPhysicsStepListener")]
        public static partial PhysicsStepListener VehicleConstraint_AsPhysicsStepListener(VehicleConstraint value);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_Create")]
        public static partial VehicleConstraint VehicleConstraint_Create(Body vehicleBody, VehicleConstraintSettings settings);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetController")]
        public static partial VehicleController VehicleConstraint_GetController(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetGravityOverride")]
        public static partial float3 VehicleConstraint_GetGravityOverride(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetLocalForward")]
        public static partial float3 VehicleConstraint_GetLocalForward(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetLocalUp")]
        public static partial float3 VehicleConstraint_GetLocalUp(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetMaxPitchRollAngle")]
        public static partial float VehicleConstraint_GetMaxPitchRollAngle(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetNumStepsBetweenCollisionTestActive")]
        public static partial uint VehicleConstraint_GetNumStepsBetweenCollisionTestActive(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetNumStepsBetweenCollisionTestInactive")]
        public static partial uint VehicleConstraint_GetNumStepsBetweenCollisionTestInactive(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetVehicleBody")]
        public static partial Body VehicleConstraint_GetVehicleBody(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetVehicleCollisionTester")]
        public static partial VehicleCollisionTester VehicleConstraint_GetVehicleCollisionTester(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_GetWorldUp")]
        public static partial float3 VehicleConstraint_GetWorldUp(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_IsGravityOverridden")]
        public static partial Bool8 VehicleConstraint_IsGravityOverridden(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_OverrideGravity")]
        public static partial void VehicleConstraint_OverrideGravity(VehicleConstraint self, float3 gravity);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_ResetGravityOverride")]
        public static partial void VehicleConstraint_ResetGravityOverride(VehicleConstraint self);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetCombineFriction")]
        public static partial void VehicleConstraint_SetCombineFriction(VehicleConstraint self, delegate* unmanaged[Cdecl]<uint, float*, float*, global::Ellatix.JoltApi.Body, uint, nint, void> combineFriction, nint combineFrictionUserData);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetMaxPitchRollAngle")]
        public static partial void VehicleConstraint_SetMaxPitchRollAngle(VehicleConstraint self, float maxPitchRollAngle);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetNumStepsBetweenCollisionTestActive")]
        public static partial void VehicleConstraint_SetNumStepsBetweenCollisionTestActive(VehicleConstraint self, uint steps);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetNumStepsBetweenCollisionTestInactive")]
        public static partial void VehicleConstraint_SetNumStepsBetweenCollisionTestInactive(VehicleConstraint self, uint steps);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetPostCollideCallback")]
        public static partial void VehicleConstraint_SetPostCollideCallback(VehicleConstraint self, delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.VehicleConstraint, global::Ellatix.JoltApi.PhysicsStepListenerContext, nint, void> postCollideCallback, nint postCollideCallbackUserData);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetPostStepCallback")]
        public static partial void VehicleConstraint_SetPostStepCallback(VehicleConstraint self, delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.VehicleConstraint, global::Ellatix.JoltApi.PhysicsStepListenerContext, nint, void> postStepCallback, nint postStepCallbackUserData);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetPreStepCallback")]
        public static partial void VehicleConstraint_SetPreStepCallback(VehicleConstraint self, delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.VehicleConstraint, global::Ellatix.JoltApi.PhysicsStepListenerContext, nint, void> preStepCallback, nint preStepCallbackUserData);
        [LibraryImport("jolt", EntryPoint = "VehicleConstraint_SetVehicleCollisionTester")]
        public static partial void VehicleConstraint_SetVehicleCollisionTester(VehicleConstraint self, VehicleCollisionTester tester);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_AddRef")]
        public static partial void VehicleControllerSettings_AddRef(VehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_CastTo")]
        public static partial void* VehicleControllerSettings_CastTo(VehicleControllerSettings self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_GetRTTI")]
        public static partial RTTI VehicleControllerSettings_GetRTTI(VehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_GetRefCount")]
        public static partial uint VehicleControllerSettings_GetRefCount(VehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_Release")]
        public static partial void VehicleControllerSettings_Release(VehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_RestoreBinaryState")]
        public static partial void VehicleControllerSettings_RestoreBinaryState(VehicleControllerSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "VehicleControllerSettings_SaveBinaryState")]
        public static partial void VehicleControllerSettings_SaveBinaryState(VehicleControllerSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "VehicleController_AsMotorcycleController")]
        public static partial MotorcycleController VehicleController_AsMotorcycleController(VehicleController self);
        [LibraryImport("jolt", EntryPoint = "VehicleController_AsTrackedVehicleController")]
        public static partial TrackedVehicleController VehicleController_AsTrackedVehicleController(VehicleController self);
        [LibraryImport("jolt", EntryPoint = "VehicleController_AsWheeledVehicleController")]
        public static partial WheeledVehicleController VehicleController_AsWheeledVehicleController(VehicleController self);
        [LibraryImport("jolt", EntryPoint = "VehicleController_GetConstraint")]
        public static partial VehicleConstraint VehicleController_GetConstraint(VehicleController self);
        [LibraryImport("jolt", EntryPoint = "VehicleController_GetSettings")]
        public static partial VehicleControllerSettings VehicleController_GetSettings(VehicleController self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_Create")]
        public static partial VehicleEngineSettings VehicleEngineSettings_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_Destroy")]
        public static partial void VehicleEngineSettings_Destroy(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetAngularDamping")]
        public static partial float VehicleEngineSettings_GetAngularDamping(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetInertia")]
        public static partial float VehicleEngineSettings_GetInertia(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetMaxRPM")]
        public static partial float VehicleEngineSettings_GetMaxRPM(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetMaxTorque")]
        public static partial float VehicleEngineSettings_GetMaxTorque(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetMinRPM")]
        public static partial float VehicleEngineSettings_GetMinRPM(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_GetNormalizedTorque")]
        public static partial LinearCurve VehicleEngineSettings_GetNormalizedTorque(VehicleEngineSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_RestoreBinaryState")]
        public static partial void VehicleEngineSettings_RestoreBinaryState(VehicleEngineSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SaveBinaryState")]
        public static partial void VehicleEngineSettings_SaveBinaryState(VehicleEngineSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetAngularDamping")]
        public static partial void VehicleEngineSettings_SetAngularDamping(VehicleEngineSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetInertia")]
        public static partial void VehicleEngineSettings_SetInertia(VehicleEngineSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetMaxRPM")]
        public static partial void VehicleEngineSettings_SetMaxRPM(VehicleEngineSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetMaxTorque")]
        public static partial void VehicleEngineSettings_SetMaxTorque(VehicleEngineSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetMinRPM")]
        public static partial void VehicleEngineSettings_SetMinRPM(VehicleEngineSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngineSettings_SetNormalizedTorque")]
        public static partial void VehicleEngineSettings_SetNormalizedTorque(VehicleEngineSettings self, LinearCurve value);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_AllowSleep")]
        public static partial Bool8 VehicleEngine_AllowSleep(VehicleEngine self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_ApplyDamping")]
        public static partial void VehicleEngine_ApplyDamping(VehicleEngine self, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_ApplyTorque")]
        public static partial void VehicleEngine_ApplyTorque(VehicleEngine self, float torque, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_ClampRPM")]
        public static partial void VehicleEngine_ClampRPM(VehicleEngine self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_ConvertRPMToAngle")]
        public static partial float VehicleEngine_ConvertRPMToAngle(VehicleEngine self, float rpm);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_Create")]
        public static partial VehicleEngine VehicleEngine_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_Destroy")]
        public static partial void VehicleEngine_Destroy(VehicleEngine self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_DrawRPM")]
        public static partial void VehicleEngine_DrawRPM(VehicleEngine self, DebugRenderer renderer, float3 position, float3 forward, float3 up, float size, float shiftDownRPM, float shiftUpRPM);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_GetAngularVelocity")]
        public static partial float VehicleEngine_GetAngularVelocity(VehicleEngine self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_GetAngularVelocityToRPM")]
        public static partial float VehicleEngine_GetAngularVelocityToRPM();
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_GetCurrentRPM")]
        public static partial float VehicleEngine_GetCurrentRPM(VehicleEngine self);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_GetTorque")]
        public static partial float VehicleEngine_GetTorque(VehicleEngine self, float acceleration);
        [LibraryImport("jolt", EntryPoint = "VehicleEngine_SetCurrentRPM")]
        public static partial void VehicleEngine_SetCurrentRPM(VehicleEngine self, float rpm);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_Create")]
        public static partial VehicleTrackSettings VehicleTrackSettings_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_Destroy")]
        public static partial void VehicleTrackSettings_Destroy(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_GetAngularDamping")]
        public static partial float VehicleTrackSettings_GetAngularDamping(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_GetDifferentialRatio")]
        public static partial float VehicleTrackSettings_GetDifferentialRatio(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_GetDrivenWheel")]
        public static partial uint VehicleTrackSettings_GetDrivenWheel(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_GetInertia")]
        public static partial float VehicleTrackSettings_GetInertia(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_GetMaxBrakeTorque")]
        public static partial float VehicleTrackSettings_GetMaxBrakeTorque(VehicleTrackSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_RestoreBinaryState")]
        public static partial void VehicleTrackSettings_RestoreBinaryState(VehicleTrackSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SaveBinaryState")]
        public static partial void VehicleTrackSettings_SaveBinaryState(VehicleTrackSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetAngularDamping")]
        public static partial void VehicleTrackSettings_SetAngularDamping(VehicleTrackSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetDifferentialRatio")]
        public static partial void VehicleTrackSettings_SetDifferentialRatio(VehicleTrackSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetDrivenWheel")]
        public static partial void VehicleTrackSettings_SetDrivenWheel(VehicleTrackSettings self, uint value);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetInertia")]
        public static partial void VehicleTrackSettings_SetInertia(VehicleTrackSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetMaxBrakeTorque")]
        public static partial void VehicleTrackSettings_SetMaxBrakeTorque(VehicleTrackSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTrackSettings_SetWheels")]
        public static partial void VehicleTrackSettings_SetWheels(VehicleTrackSettings self, uint* valueLocal, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "VehicleTrack_Create")]
        public static partial VehicleTrack VehicleTrack_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleTrack_Destroy")]
        public static partial void VehicleTrack_Destroy(VehicleTrack self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrack_GetAngularVelocity")]
        public static partial float VehicleTrack_GetAngularVelocity(VehicleTrack self);
        [LibraryImport("jolt", EntryPoint = "VehicleTrack_SetAngularVelocity")]
        public static partial void VehicleTrack_SetAngularVelocity(VehicleTrack self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_Create")]
        public static partial VehicleTransmissionSettings VehicleTransmissionSettings_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_Destroy")]
        public static partial void VehicleTransmissionSettings_Destroy(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetClutchReleaseTime")]
        public static partial float VehicleTransmissionSettings_GetClutchReleaseTime(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetClutchStrength")]
        public static partial float VehicleTransmissionSettings_GetClutchStrength(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetMode")]
        public static partial TransmissionMode VehicleTransmissionSettings_GetMode(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetShiftDownRPM")]
        public static partial float VehicleTransmissionSettings_GetShiftDownRPM(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetShiftUpRPM")]
        public static partial float VehicleTransmissionSettings_GetShiftUpRPM(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetSwitchLatency")]
        public static partial float VehicleTransmissionSettings_GetSwitchLatency(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_GetSwitchTime")]
        public static partial float VehicleTransmissionSettings_GetSwitchTime(VehicleTransmissionSettings self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_RestoreBinaryState")]
        public static partial void VehicleTransmissionSettings_RestoreBinaryState(VehicleTransmissionSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SaveBinaryState")]
        public static partial void VehicleTransmissionSettings_SaveBinaryState(VehicleTransmissionSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetClutchReleaseTime")]
        public static partial void VehicleTransmissionSettings_SetClutchReleaseTime(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetClutchStrength")]
        public static partial void VehicleTransmissionSettings_SetClutchStrength(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetGearRatios")]
        public static partial void VehicleTransmissionSettings_SetGearRatios(VehicleTransmissionSettings self, float* valueLocal, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetMode")]
        public static partial void VehicleTransmissionSettings_SetMode(VehicleTransmissionSettings self, TransmissionMode value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetReverseGearRatios")]
        public static partial void VehicleTransmissionSettings_SetReverseGearRatios(VehicleTransmissionSettings self, float* valueLocal, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetShiftDownRPM")]
        public static partial void VehicleTransmissionSettings_SetShiftDownRPM(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetShiftUpRPM")]
        public static partial void VehicleTransmissionSettings_SetShiftUpRPM(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetSwitchLatency")]
        public static partial void VehicleTransmissionSettings_SetSwitchLatency(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmissionSettings_SetSwitchTime")]
        public static partial void VehicleTransmissionSettings_SetSwitchTime(VehicleTransmissionSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_AllowSleep")]
        public static partial Bool8 VehicleTransmission_AllowSleep(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_Create")]
        public static partial VehicleTransmission VehicleTransmission_Create();
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_Destroy")]
        public static partial void VehicleTransmission_Destroy(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_GetClutchFriction")]
        public static partial float VehicleTransmission_GetClutchFriction(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_GetCurrentGear")]
        public static partial int VehicleTransmission_GetCurrentGear(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_GetCurrentRatio")]
        public static partial float VehicleTransmission_GetCurrentRatio(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_IsSwitchingGear")]
        public static partial Bool8 VehicleTransmission_IsSwitchingGear(VehicleTransmission self);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_Set")]
        public static partial void VehicleTransmission_Set(VehicleTransmission self, int currentGear, float clutchFriction);
        [LibraryImport("jolt", EntryPoint = "VehicleTransmission_Update")]
        public static partial void VehicleTransmission_Update(VehicleTransmission self, float deltaTime, float currentRPM, float forwardInput, Bool8 canShiftUp);
        [LibraryImport("jolt", EntryPoint = "VerifyJoltVersionID")]
        public static partial Bool8 VerifyJoltVersionID();
        [LibraryImport("jolt", EntryPoint = "VerifyJoltVersionIDInternal")]
        public static partial Bool8 VerifyJoltVersionIDInternal(ulong versionID);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsTV_Create")]
        public static partial WheelSettingsTV WheelSettingsTV_Create();
        [LibraryImport("jolt", EntryPoint = "WheelSettingsTV_GetLateralFriction")]
        public static partial float WheelSettingsTV_GetLateralFriction(WheelSettingsTV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsTV_GetLongitudinalFriction")]
        public static partial float WheelSettingsTV_GetLongitudinalFriction(WheelSettingsTV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsTV_SetLateralFriction")]
        public static partial void WheelSettingsTV_SetLateralFriction(WheelSettingsTV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsTV_SetLongitudinalFriction")]
        public static partial void WheelSettingsTV_SetLongitudinalFriction(WheelSettingsTV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_Create")]
        public static partial WheelSettingsWV WheelSettingsWV_Create();
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetAngularDamping")]
        public static partial float WheelSettingsWV_GetAngularDamping(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetInertia")]
        public static partial float WheelSettingsWV_GetInertia(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetLateralFriction")]
        public static partial LinearCurve WheelSettingsWV_GetLateralFriction(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetLongitudinalFriction")]
        public static partial LinearCurve WheelSettingsWV_GetLongitudinalFriction(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetMaxBrakeTorque")]
        public static partial float WheelSettingsWV_GetMaxBrakeTorque(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetMaxHandBrakeTorque")]
        public static partial float WheelSettingsWV_GetMaxHandBrakeTorque(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_GetMaxSteerAngle")]
        public static partial float WheelSettingsWV_GetMaxSteerAngle(WheelSettingsWV self);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetAngularDamping")]
        public static partial void WheelSettingsWV_SetAngularDamping(WheelSettingsWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetInertia")]
        public static partial void WheelSettingsWV_SetInertia(WheelSettingsWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetLateralFriction")]
        public static partial void WheelSettingsWV_SetLateralFriction(WheelSettingsWV self, LinearCurve value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetLongitudinalFriction")]
        public static partial void WheelSettingsWV_SetLongitudinalFriction(WheelSettingsWV self, LinearCurve value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetMaxBrakeTorque")]
        public static partial void WheelSettingsWV_SetMaxBrakeTorque(WheelSettingsWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetMaxHandBrakeTorque")]
        public static partial void WheelSettingsWV_SetMaxHandBrakeTorque(WheelSettingsWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettingsWV_SetMaxSteerAngle")]
        public static partial void WheelSettingsWV_SetMaxSteerAngle(WheelSettingsWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_AddRef")]
        public static partial void WheelSettings_AddRef(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_CastTo")]
        public static partial void* WheelSettings_CastTo(WheelSettings self, RTTI rtti);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_Create")]
        public static partial WheelSettings WheelSettings_Create();
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetEnableSuspensionForcePoint")]
        public static partial Bool8 WheelSettings_GetEnableSuspensionForcePoint(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetPosition")]
        public static partial float3 WheelSettings_GetPosition(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetRTTI")]
        public static partial RTTI WheelSettings_GetRTTI(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetRadius")]
        public static partial float WheelSettings_GetRadius(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetRefCount")]
        public static partial uint WheelSettings_GetRefCount(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSteeringAxis")]
        public static partial float3 WheelSettings_GetSteeringAxis(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionDirection")]
        public static partial float3 WheelSettings_GetSuspensionDirection(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionForcePoint")]
        public static partial float3 WheelSettings_GetSuspensionForcePoint(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionMaxLength")]
        public static partial float WheelSettings_GetSuspensionMaxLength(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionMinLength")]
        public static partial float WheelSettings_GetSuspensionMinLength(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionPreloadLength")]
        public static partial float WheelSettings_GetSuspensionPreloadLength(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetSuspensionSpring")]
        public static partial SpringSettings WheelSettings_GetSuspensionSpring(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetWheelForward")]
        public static partial float3 WheelSettings_GetWheelForward(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetWheelUp")]
        public static partial float3 WheelSettings_GetWheelUp(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_GetWidth")]
        public static partial float WheelSettings_GetWidth(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_Release")]
        public static partial void WheelSettings_Release(WheelSettings self);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_RestoreBinaryState")]
        public static partial void WheelSettings_RestoreBinaryState(WheelSettings self, StreamIn stream);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SaveBinaryState")]
        public static partial void WheelSettings_SaveBinaryState(WheelSettings self, StreamOut stream);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetEnableSuspensionForcePoint")]
        public static partial void WheelSettings_SetEnableSuspensionForcePoint(WheelSettings self, Bool8 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetPosition")]
        public static partial void WheelSettings_SetPosition(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetRadius")]
        public static partial void WheelSettings_SetRadius(WheelSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSteeringAxis")]
        public static partial void WheelSettings_SetSteeringAxis(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionDirection")]
        public static partial void WheelSettings_SetSuspensionDirection(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionForcePoint")]
        public static partial void WheelSettings_SetSuspensionForcePoint(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionMaxLength")]
        public static partial void WheelSettings_SetSuspensionMaxLength(WheelSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionMinLength")]
        public static partial void WheelSettings_SetSuspensionMinLength(WheelSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionPreloadLength")]
        public static partial void WheelSettings_SetSuspensionPreloadLength(WheelSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetSuspensionSpring")]
        public static partial void WheelSettings_SetSuspensionSpring(WheelSettings self, SpringSettings value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetWheelForward")]
        public static partial void WheelSettings_SetWheelForward(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetWheelUp")]
        public static partial void WheelSettings_SetWheelUp(WheelSettings self, float3 value);
        [LibraryImport("jolt", EntryPoint = "WheelSettings_SetWidth")]
        public static partial void WheelSettings_SetWidth(WheelSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelTV_CalculateAngularVelocity")]
        public static partial void WheelTV_CalculateAngularVelocity(WheelTV self, VehicleConstraint constraint);
        [LibraryImport("jolt", EntryPoint = "WheelTV_Create")]
        public static partial WheelTV WheelTV_Create(WheelSettingsTV wheel);
        [LibraryImport("jolt", EntryPoint = "WheelTV_Destroy")]
        public static partial void WheelTV_Destroy(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_GetBrakeImpulse")]
        public static partial float WheelTV_GetBrakeImpulse(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_GetCombinedLateralFriction")]
        public static partial float WheelTV_GetCombinedLateralFriction(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_GetCombinedLongitudinalFriction")]
        public static partial float WheelTV_GetCombinedLongitudinalFriction(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_GetSettings")]
        public static partial WheelSettingsTV WheelTV_GetSettings(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_GetTrackIndex")]
        public static partial int WheelTV_GetTrackIndex(WheelTV self);
        [LibraryImport("jolt", EntryPoint = "WheelTV_SetBrakeImpulse")]
        public static partial void WheelTV_SetBrakeImpulse(WheelTV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelTV_SetCombinedLateralFriction")]
        public static partial void WheelTV_SetCombinedLateralFriction(WheelTV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelTV_SetCombinedLongitudinalFriction")]
        public static partial void WheelTV_SetCombinedLongitudinalFriction(WheelTV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelTV_SetTrackIndex")]
        public static partial void WheelTV_SetTrackIndex(WheelTV self, int value);
        [LibraryImport("jolt", EntryPoint = "WheelWV_ApplyTorque")]
        public static partial void WheelWV_ApplyTorque(WheelWV self, float torque, float deltaTime);
        [LibraryImport("jolt", EntryPoint = "WheelWV_Create")]
        public static partial WheelWV WheelWV_Create(WheelSettingsWV wheel);
        [LibraryImport("jolt", EntryPoint = "WheelWV_Destroy")]
        public static partial void WheelWV_Destroy(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetBrakeImpulse")]
        public static partial float WheelWV_GetBrakeImpulse(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetCombinedLateralFriction")]
        public static partial float WheelWV_GetCombinedLateralFriction(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetCombinedLongitudinalFriction")]
        public static partial float WheelWV_GetCombinedLongitudinalFriction(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetLateralSlip")]
        public static partial float WheelWV_GetLateralSlip(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetLongitudinalSlip")]
        public static partial float WheelWV_GetLongitudinalSlip(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_GetSettings")]
        public static partial WheelSettingsWV WheelWV_GetSettings(WheelWV self);
        [LibraryImport("jolt", EntryPoint = "WheelWV_SetBrakeImpulse")]
        public static partial void WheelWV_SetBrakeImpulse(WheelWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelWV_SetCombinedLateralFriction")]
        public static partial void WheelWV_SetCombinedLateralFriction(WheelWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelWV_SetCombinedLongitudinalFriction")]
        public static partial void WheelWV_SetCombinedLongitudinalFriction(WheelWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelWV_SetLateralSlip")]
        public static partial void WheelWV_SetLateralSlip(WheelWV self, float value);
        [LibraryImport("jolt", EntryPoint = "WheelWV_SetLongitudinalSlip")]
        public static partial void WheelWV_SetLongitudinalSlip(WheelWV self, float value);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetAngularVelocity")]
        public static partial float Wheel_GetAngularVelocity(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactBodyID")]
        public static partial uint Wheel_GetContactBodyID(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactLateral")]
        public static partial float3 Wheel_GetContactLateral(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactLongitudinal")]
        public static partial float3 Wheel_GetContactLongitudinal(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactNormal")]
        public static partial float3 Wheel_GetContactNormal(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactPointVelocity")]
        public static partial float3 Wheel_GetContactPointVelocity(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactPosition")]
        public static partial float3 Wheel_GetContactPosition(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetContactSubShapeID")]
        public static partial uint Wheel_GetContactSubShapeID(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetLateralLambda")]
        public static partial float Wheel_GetLateralLambda(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetLongitudinalLambda")]
        public static partial float Wheel_GetLongitudinalLambda(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetRotationAngle")]
        public static partial float Wheel_GetRotationAngle(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetSettings")]
        public static partial WheelSettings Wheel_GetSettings(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetSteerAngle")]
        public static partial float Wheel_GetSteerAngle(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetSuspensionLambda")]
        public static partial float Wheel_GetSuspensionLambda(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_GetSuspensionLength")]
        public static partial float Wheel_GetSuspensionLength(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_HasContact")]
        public static partial Bool8 Wheel_HasContact(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_HasHitHardPoint")]
        public static partial Bool8 Wheel_HasHitHardPoint(Wheel self);
        [LibraryImport("jolt", EntryPoint = "Wheel_SetAngularVelocity")]
        public static partial void Wheel_SetAngularVelocity(Wheel self, float vel);
        [LibraryImport("jolt", EntryPoint = "Wheel_SetRotationAngle")]
        public static partial void Wheel_SetRotationAngle(Wheel self, float angle);
        [LibraryImport("jolt", EntryPoint = "Wheel_SetSteerAngle")]
        public static partial void Wheel_SetSteerAngle(Wheel self, float angle);
        [LibraryImport("jolt", EntryPoint = "Wheel_SolveLateralConstraintPart")]
        public static partial Bool8 Wheel_SolveLateralConstraintPart(Wheel self, VehicleConstraint constraint, float minImpulse, float maxImpulse);
        [LibraryImport("jolt", EntryPoint = "Wheel_SolveLongitudinalConstraintPart")]
        public static partial Bool8 Wheel_SolveLongitudinalConstraintPart(Wheel self, VehicleConstraint constraint, float minImpulse, float maxImpulse);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_Create")]
        public static partial WheeledVehicleControllerSettings WheeledVehicleControllerSettings_Create();
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_GetDifferentialLimitedSlipRatio")]
        public static partial float WheeledVehicleControllerSettings_GetDifferentialLimitedSlipRatio(WheeledVehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_GetEngine")]
        public static partial VehicleEngineSettings WheeledVehicleControllerSettings_GetEngine(WheeledVehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_GetTransmission")]
        public static partial VehicleTransmissionSettings WheeledVehicleControllerSettings_GetTransmission(WheeledVehicleControllerSettings self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_SetDifferentialLimitedSlipRatio")]
        public static partial void WheeledVehicleControllerSettings_SetDifferentialLimitedSlipRatio(WheeledVehicleControllerSettings self, float value);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_SetDifferentials")]
        public static partial void WheeledVehicleControllerSettings_SetDifferentials(WheeledVehicleControllerSettings self, VehicleDifferentialSettings* ptr0, nuint valueLength);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_SetEngine")]
        public static partial void WheeledVehicleControllerSettings_SetEngine(WheeledVehicleControllerSettings self, VehicleEngineSettings value);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleControllerSettings_SetTransmission")]
        public static partial void WheeledVehicleControllerSettings_SetTransmission(WheeledVehicleControllerSettings self, VehicleTransmissionSettings value);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_Create")]
        public static partial WheeledVehicleController WheeledVehicleController_Create(WheeledVehicleControllerSettings settings, VehicleConstraint constraint);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_Destroy")]
        public static partial void WheeledVehicleController_Destroy(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetBrakeInput")]
        public static partial float WheeledVehicleController_GetBrakeInput(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetDifferentialLimitedSlipRatio")]
        public static partial float WheeledVehicleController_GetDifferentialLimitedSlipRatio(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetEngine")]
        public static partial VehicleEngine WheeledVehicleController_GetEngine(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetForwardInput")]
        public static partial float WheeledVehicleController_GetForwardInput(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetHandBrakeInput")]
        public static partial float WheeledVehicleController_GetHandBrakeInput(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetRightInput")]
        public static partial float WheeledVehicleController_GetRightInput(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetTransmission")]
        public static partial VehicleTransmission WheeledVehicleController_GetTransmission(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_GetWheelSpeedAtClutch")]
        public static partial float WheeledVehicleController_GetWheelSpeedAtClutch(WheeledVehicleController self);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetBrakeInput")]
        public static partial void WheeledVehicleController_SetBrakeInput(WheeledVehicleController self, float brake);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetDifferentialLimitedSlipRatio")]
        public static partial void WheeledVehicleController_SetDifferentialLimitedSlipRatio(WheeledVehicleController self, float v);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetDriverInput")]
        public static partial void WheeledVehicleController_SetDriverInput(WheeledVehicleController self, float forward, float right, float brake, float handBrake);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetForwardInput")]
        public static partial void WheeledVehicleController_SetForwardInput(WheeledVehicleController self, float forward);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetHandBrakeInput")]
        public static partial void WheeledVehicleController_SetHandBrakeInput(WheeledVehicleController self, float handBrake);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetRPMMeter")]
        public static partial void WheeledVehicleController_SetRPMMeter(WheeledVehicleController self, float3 position, float size);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetRightInput")]
        public static partial void WheeledVehicleController_SetRightInput(WheeledVehicleController self, float right);
        [LibraryImport("jolt", EntryPoint = "WheeledVehicleController_SetTireMaxImpulseCallback")]
        public static partial void WheeledVehicleController_SetTireMaxImpulseCallback(WheeledVehicleController self, delegate* unmanaged[Cdecl]<uint, float*, float*, float, float, float, float, float, float, nint, void> tireMaxImpulseCallback, nint tireMaxImpulseCallbackUserData);
    }
}
