/*
 * Declares the managed entry points that call exported functions of the native jolt library. They
 * cover shape stats, shape-cast results, SixDOFConstraint and its settings, skeletons, skeleton
 * mappers and poses, and soft-body contacts, manifolds and motion properties. Every method is a
 * static partial declaration with no body; LibraryImport supplies the call stub, and the runtime
 * resolves the name "jolt" to the platform's file, such as jolt.dll or libjolt.so. Each method
 * takes the wrapped object as its first self argument. Buffers cross as a raw pointer plus a
 * separate element count, and many calls also report a uint through an out parameter beside their
 * main result.
 */
using System.Runtime.InteropServices;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

public static partial class Jolt
{
    public static partial class PInvoke
    {
        /// <summary>
        /// The stats struct is written through an out parameter rather than returned, so its field
        /// layout must match what the native function writes.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Shape_GetStats")]
        public static unsafe partial void Shape_GetStats(global::Ellatix.JoltApi.Shape self, out global::Ellatix.JoltApi.Shape.Stats outResult);

        /// <summary>
        /// ShapeCastResult goes by ref, so native code receives the address of the caller's struct
        /// rather than a copy, and the caller must pass a writable variable, not a property value.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "ShapeCastResult_GetEarlyOutFraction")]
        public static unsafe partial float ShapeCastResult_GetEarlyOutFraction(ref global::Ellatix.JoltApi.ShapeCastResult self);

        /// <summary>
        /// The reversed result arrives as the return value, separate from the ref argument, so a
        /// caller who wants it must assign it.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "ShapeCastResult_Reversed")]
        public static unsafe partial global::Ellatix.JoltApi.ShapeCastResult ShapeCastResult_Reversed(ref global::Ellatix.JoltApi.ShapeCastResult self, global::Ellatix.Numerics.float3 worldSpaceCastDirection);

        /// <summary>
        /// From here through SixDOFConstraintSettings_SetLimitedAxis, every call takes an Axis
        /// value and writes a separate out uint named outInRange. Using uint rather than bool keeps
        /// that parameter out of the bool marshalling that LibraryImport would otherwise demand a
        /// MarshalAs attribute for.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetLimitsMin")]
        public static unsafe partial float SixDOFConstraint_GetLimitsMin(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetLimitsMax")]
        public static unsafe partial float SixDOFConstraint_GetLimitsMax(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        /// <summary>
        /// IsFixedAxis and IsFreeAxis return Bool8 from Ellatix.Interop instead of bool, while the
        /// axis report still comes back separately through outInRange.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_IsFixedAxis")]
        public static unsafe partial Bool8 SixDOFConstraint_IsFixedAxis(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_IsFreeAxis")]
        public static unsafe partial Bool8 SixDOFConstraint_IsFreeAxis(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        /// <summary>
        /// Reading and writing the same per-axis spring settings are split between this getter and
        /// the setter below, and both report through outInRange.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetLimitsSpringSettings")]
        public static unsafe partial global::Ellatix.JoltApi.SpringSettings SixDOFConstraint_GetLimitsSpringSettings(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetLimitsSpringSettings")]
        public static unsafe partial void SixDOFConstraint_SetLimitsSpringSettings(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, global::Ellatix.JoltApi.SpringSettings limitsSpringSettings, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetMaxFriction")]
        public static unsafe partial void SixDOFConstraint_SetMaxFriction(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, float friction, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetMaxFriction")]
        public static unsafe partial float SixDOFConstraint_GetMaxFriction(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetMotorSettings")]
        public static unsafe partial global::Ellatix.JoltApi.MotorSettings SixDOFConstraint_GetMotorSettings(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_SetMotorState")]
        public static unsafe partial void SixDOFConstraint_SetMotorState(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, global::Ellatix.JoltApi.MotorState state, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraint_GetMotorState")]
        public static unsafe partial global::Ellatix.JoltApi.MotorState SixDOFConstraint_GetMotorState(global::Ellatix.JoltApi.SixDOFConstraint self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        /// <summary>
        /// The settings-side calls act on a SixDOFConstraintSettings object rather than a live
        /// SixDOFConstraint, using the same nested Axis type.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_MakeFreeAxis")]
        public static unsafe partial void SixDOFConstraintSettings_MakeFreeAxis(global::Ellatix.JoltApi.SixDOFConstraintSettings self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_IsFreeAxis")]
        public static unsafe partial Bool8 SixDOFConstraintSettings_IsFreeAxis(global::Ellatix.JoltApi.SixDOFConstraintSettings self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_MakeFixedAxis")]
        public static unsafe partial void SixDOFConstraintSettings_MakeFixedAxis(global::Ellatix.JoltApi.SixDOFConstraintSettings self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_IsFixedAxis")]
        public static unsafe partial Bool8 SixDOFConstraintSettings_IsFixedAxis(global::Ellatix.JoltApi.SixDOFConstraintSettings self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, out uint outInRange);

        /// <summary>
        /// The bounds go as two floats in the order min then max; a call site that swaps them still
        /// compiles, since both are float.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SixDOFConstraintSettings_SetLimitedAxis")]
        public static unsafe partial void SixDOFConstraintSettings_SetLimitedAxis(global::Ellatix.JoltApi.SixDOFConstraintSettings self, global::Ellatix.JoltApi.SixDOFConstraintSettings.Axis axis, float min, float max, out uint outInRange);

        /// <summary>
        /// The joint name crosses as a raw byte pointer, so no string marshalling takes place and
        /// the caller chooses the encoding and keeps the bytes alive for the call. parentIndex is a
        /// signed int, while the new joint comes back as a uint and outBufferCheck is written
        /// separately.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "Skeleton_AddJoint_2")]
        public static unsafe partial uint Skeleton_AddJoint_2(global::Ellatix.JoltApi.Skeleton self, byte* name, int parentIndex, out uint outBufferCheck);

        /// <summary>
        /// Both neutral poses cross as float4x4 pointers with separate counts, since a raw pointer
        /// carries no length, and any managed array behind them must stay pinned, for example with
        /// fixed, until the call returns. canMapJoint is an unmanaged Cdecl function pointer, so it
        /// must point at a static method marked UnmanagedCallersOnly with a matching signature.
        /// Function pointers capture no state, so context reaches the callback only through its
        /// parameters, one of which is an nint of the same type as canMapJointUserData.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_Initialize")]
        public static unsafe partial void SkeletonMapper_Initialize(
            global::Ellatix.JoltApi.SkeletonMapper self,
            global::Ellatix.JoltApi.Skeleton skeleton1,
            global::Ellatix.Numerics.float4x4* neutralPose1,
            uint neutralPose1Count,
            global::Ellatix.JoltApi.Skeleton skeleton2,
            global::Ellatix.Numerics.float4x4* neutralPose2,
            uint neutralPose2Count,
            delegate* unmanaged[Cdecl]<global::Ellatix.JoltApi.Skeleton, int, global::Ellatix.JoltApi.Skeleton, int, nint, Bool8> canMapJoint,
            nint canMapJointUserData,
            out uint outBufferCheck);

        /// <summary>
        /// lockedTranslations is a pointer to C# bool, one byte per element, so native code reads
        /// the caller's array exactly as laid out. Its count and the count for neutralPose2 are
        /// passed separately.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_LockTranslations")]
        public static unsafe partial void SkeletonMapper_LockTranslations(global::Ellatix.JoltApi.SkeletonMapper self, global::Ellatix.JoltApi.Skeleton skeleton2, bool* lockedTranslations, uint lockedTranslationsCount, global::Ellatix.Numerics.float4x4* neutralPose2, uint neutralPose2Count, out uint outBufferCheck);

        /// <summary>
        /// Takes the same skeleton and neutral pose buffer as LockTranslations, but without the
        /// per-joint bool array.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_LockAllTranslations")]
        public static unsafe partial void SkeletonMapper_LockAllTranslations(global::Ellatix.JoltApi.SkeletonMapper self, global::Ellatix.JoltApi.Skeleton skeleton2, global::Ellatix.Numerics.float4x4* neutralPose2, uint neutralPose2Count, out uint outBufferCheck);

        /// <summary>
        /// Map takes three float4x4 buffers, each with its own uint count, and all three pointers
        /// must stay valid and pinned until the call returns.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_Map")]
        public static unsafe partial void SkeletonMapper_Map(
            global::Ellatix.JoltApi.SkeletonMapper self,
            global::Ellatix.Numerics.float4x4* pose1ModelSpace,
            uint pose1ModelSpaceCount,
            global::Ellatix.Numerics.float4x4* pose2LocalSpace,
            uint pose2LocalSpaceCount,
            global::Ellatix.Numerics.float4x4* pose2ModelSpace,
            uint pose2ModelSpaceCount,
            out uint outBufferCheck);

        /// <summary>
        /// MapReverse takes its buffers ordered pose2 then pose1, the opposite of the pose1-first
        /// order in Map, so arguments copied between the two calls must be swapped.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_MapReverse")]
        public static unsafe partial void SkeletonMapper_MapReverse(global::Ellatix.JoltApi.SkeletonMapper self, global::Ellatix.Numerics.float4x4* pose2ModelSpace, uint pose2ModelSpaceCount, global::Ellatix.Numerics.float4x4* pose1ModelSpace, uint pose1ModelSpaceCount, out uint outBufferCheck);

        /// <summary>
        /// Mappings, unmapped entries and locked translations each come back as a NativeSpanView
        /// through an out parameter, so these calls allocate no managed array.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_GetMappings")]
        public static unsafe partial void SkeletonMapper_GetMappings(global::Ellatix.JoltApi.SkeletonMapper self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_GetUnmapped")]
        public static unsafe partial void SkeletonMapper_GetUnmapped(global::Ellatix.JoltApi.SkeletonMapper self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        [LibraryImport("jolt", EntryPoint = "SkeletonMapper_GetLockedTranslations")]
        public static unsafe partial void SkeletonMapper_GetLockedTranslations(global::Ellatix.JoltApi.SkeletonMapper self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        /// <summary>
        /// Joints are read as a whole through a NativeSpanView, but single joints are written
        /// through SetJoint by index.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetJoints")]
        public static unsafe partial void SkeletonPose_GetJoints(global::Ellatix.JoltApi.SkeletonPose self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        /// <summary>
        /// The JointState goes with in, as a read-only reference rather than a copy. Here the joint
        /// index is an int, while the soft-body calls below index with uint.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_SetJoint")]
        public static unsafe partial void SkeletonPose_SetJoint(global::Ellatix.JoltApi.SkeletonPose self, int joint, in global::Ellatix.JoltApi.SkeletalAnimation.JointState value, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetJointMatrices")]
        public static unsafe partial void SkeletonPose_GetJointMatrices(global::Ellatix.JoltApi.SkeletonPose self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        /// <summary>
        /// Returns one float4x4 by value and reports the index check in outInRange, unlike
        /// GetJointMatrices above, which yields the whole set as a span view.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_GetJointMatrix")]
        public static unsafe partial global::Ellatix.Numerics.float4x4 SkeletonPose_GetJointMatrix(global::Ellatix.JoltApi.SkeletonPose self, int joint, out uint outInRange);

        /// <summary>
        /// The caller supplies the matrices buffer and its element count; outBufferCheck is written
        /// apart from the matrices.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_CalculateLocalSpaceJointMatrices")]
        public static unsafe partial void SkeletonPose_CalculateLocalSpaceJointMatrices(global::Ellatix.JoltApi.SkeletonPose self, global::Ellatix.Numerics.float4x4* matrices, uint matricesCount, out uint outBufferCheck);

        /// <summary>
        /// drawSettings and offset go by read-only reference and renderer by value. With no out
        /// parameter, nothing about the draw reports back to managed code.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SkeletonPose_Draw")]
        public static unsafe partial void SkeletonPose_Draw(global::Ellatix.JoltApi.SkeletonPose self, in global::Ellatix.JoltApi.SkeletonPose.DrawSettings drawSettings, global::Ellatix.JoltApi.DebugRenderer renderer, in global::Ellatix.Numerics.float4x4 offset);

        /// <summary>
        /// settings goes by ref, so any change native code makes to the SoftBodyContactSettings is
        /// visible in the caller's variable after the call, alongside the returned
        /// SoftBodyValidateResult.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyContactListener_OnSoftBodyContactValidate")]
        public static unsafe partial global::Ellatix.JoltApi.SoftBodyValidateResult SoftBodyContactListener_OnSoftBodyContactValidate(global::Ellatix.JoltApi.SoftBodyContactListener self, global::Ellatix.JoltApi.Body softBody, global::Ellatix.JoltApi.Body otherBody, ref global::Ellatix.JoltApi.SoftBodyContactSettings settings);

        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetVertices")]
        public static unsafe partial void SoftBodyManifold_GetVertices(global::Ellatix.JoltApi.SoftBodyManifold self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        /// <summary>
        /// The manifold queries from here through GetContactBodyID take the vertex by read-only
        /// reference and write no range value. GetSensorContactBodyID instead takes a uint index
        /// and writes outInRange.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_HasContact")]
        public static unsafe partial Bool8 SoftBodyManifold_HasContact(global::Ellatix.JoltApi.SoftBodyManifold self, in global::Ellatix.JoltApi.SoftBodyVertex vertex);

        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetLocalContactPoint")]
        public static unsafe partial global::Ellatix.Numerics.float3 SoftBodyManifold_GetLocalContactPoint(global::Ellatix.JoltApi.SoftBodyManifold self, in global::Ellatix.JoltApi.SoftBodyVertex vertex);

        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetContactNormal")]
        public static unsafe partial global::Ellatix.Numerics.float3 SoftBodyManifold_GetContactNormal(global::Ellatix.JoltApi.SoftBodyManifold self, in global::Ellatix.JoltApi.SoftBodyVertex vertex);

        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetContactBodyID")]
        public static unsafe partial uint SoftBodyManifold_GetContactBodyID(global::Ellatix.JoltApi.SoftBodyManifold self, in global::Ellatix.JoltApi.SoftBodyVertex vertex);

        [LibraryImport("jolt", EntryPoint = "SoftBodyManifold_GetSensorContactBodyID")]
        public static unsafe partial uint SoftBodyManifold_GetSensorContactBodyID(global::Ellatix.JoltApi.SoftBodyManifold self, uint index, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetVertices")]
        public static unsafe partial void SoftBodyMotionProperties_GetVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, out global::Ellatix.JoltApi.NativeSpanView outResult);

        /// <summary>
        /// SoftBodyVertex is an unmanaged struct, since SetVertices takes a pointer to it, so the
        /// returned vertex is a copy. Edits to it reach the body only through SetVertex or
        /// SetVertices.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetVertex")]
        public static unsafe partial global::Ellatix.JoltApi.SoftBodyVertex SoftBodyMotionProperties_GetVertex(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetVertex")]
        public static unsafe partial void SoftBodyMotionProperties_SetVertex(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, in global::Ellatix.JoltApi.SoftBodyVertex value, out uint outInRange);

        /// <summary>
        /// The vertex count is nuint, unlike the uint counts elsewhere, so an int span Length needs
        /// a cast. startIndex and the outInRange report are separate arguments.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_SetVertices")]
        public static unsafe partial void SoftBodyMotionProperties_SetVertices(global::Ellatix.JoltApi.SoftBodyMotionProperties self, global::Ellatix.JoltApi.SoftBodyVertex* value, nuint valueCount, uint startIndex, out uint outInRange);

        /// <summary>
        /// Rod rotation and angular velocity are looked up by uint index and returned by value as
        /// floatQuat and float3, each with its own outInRange report.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetRodRotation")]
        public static unsafe partial global::Ellatix.Numerics.floatQuat SoftBodyMotionProperties_GetRodRotation(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, out uint outInRange);

        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetRodAngularVelocity")]
        public static unsafe partial global::Ellatix.Numerics.float3 SoftBodyMotionProperties_GetRodAngularVelocity(global::Ellatix.JoltApi.SoftBodyMotionProperties self, uint index, out uint outInRange);

        /// <summary>
        /// Faces come back as a NativeSpanView, like GetVertices above, with no index or range
        /// value involved.
        /// </summary>
        [LibraryImport("jolt", EntryPoint = "SoftBodyMotionProperties_GetFaces")]
        public static unsafe partial void SoftBodyMotionProperties_GetFaces(global::Ellatix.JoltApi.SoftBodyMotionProperties self, out global::Ellatix.JoltApi.NativeSpanView outResult);
    }
}
