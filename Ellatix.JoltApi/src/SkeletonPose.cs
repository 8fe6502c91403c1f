using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi
{
    [InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<SkeletonPose, SkeletonPose.Handle>))]
    public readonly partial struct SkeletonPose : INullable, IDisposable, IInteropHandle<SkeletonPose.Handle, SkeletonPose>
    {
        /// <summary>
        /// Explicit layout packs the three one-byte flags into exactly three bytes with no padding,
        /// so the struct can be passed by reference to native code as is. Changing a field's width
        /// or offset would shift every later flag.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 3)]
        public struct DrawSettings()
        {
            [FieldOffset(0)] public Bool8 DrawJoints;
            [FieldOffset(1)] public Bool8 DrawJointOrientations;
            [FieldOffset(2)] public Bool8 DrawJointNames;
        }

        /// <summary>
        /// Create a default pose.
        /// </summary>
        public static SkeletonPose Create()
        {
            // The returned pose owns a native object, so it has to be disposed exactly once.
            return Jolt.PInvoke.SkeletonPose_Create();
        }

        /// <summary>
        /// Set the skeleton used for this pose before you call <see cref="CalculateJointMatrices"/> and/or
        /// <see cref="CalculateJointStates"/>.
        /// No joints will be pre-initialized. If you want the bind pose to be initialized run <see cref="CalculateJointStates"/>
        /// after setting the new skeleton.
        /// </summary>
        public void SetSkeleton(Skeleton skeleton)
        {
            // The new skeleton gives no joint states, so read joints or matrices only after
            // running CalculateJointStates or setting each joint.
            Jolt.PInvoke.SkeletonPose_SetSkeleton(this, skeleton);
        }

        public Skeleton GetSkeleton()
        {
            return Jolt.PInvoke.SkeletonPose_GetSkeleton(this);
        }

        /// <summary>
        /// Set the constant root matrix, everything will be transformed by this before rendering.
        /// </summary>
        public void SetRootOffset(float3 offset)
        {
            Jolt.PInvoke.SkeletonPose_SetRootOffset(this, offset);
        }

        public float3 GetRootOffset()
        {
            return Jolt.PInvoke.SkeletonPose_GetRootOffset(this);
        }

        public uint GetJointCount()
        {
            return Jolt.PInvoke.SkeletonPose_GetJointCount(this);
        }

        [return: Fixed]
        public unsafe ReadOnlySpan<SkeletalAnimation.JointState> GetJoints()
        {
            // The span refers straight to native memory owned by the pose, so it stays valid only
            // until the pose is changed or disposed.
            Jolt.PInvoke.SkeletonPose_GetJoints(this, out var joints);
            // checked throws OverflowException if the native count does not fit in an int, so the
            // span never comes back with a wrapped negative length.
            return new ReadOnlySpan<SkeletalAnimation.JointState>((void*)joints.Data, checked((int)joints.Count));
        }

        /// <summary>
        /// Set joint state.
        /// You need to run <see cref="CalculateJointMatrices"/> afterwards to update
        /// the matrices that use this joint.
        /// </summary>
        public void SetJoint(int joint, in SkeletalAnimation.JointState value)
        {
            // The native call reports a bad index through inRange rather than failing itself. A
            // value of zero means the index was not below the joint count.
            Jolt.PInvoke.SkeletonPose_SetJoint(this, joint, value, out var inRange);
            if (inRange == 0)
                throw new ArgumentOutOfRangeException(nameof(joint), joint, "Expected an index below the number of joints in the pose.");
        }

        /// <summary>
        /// Get matrices that transform from joint space to model space.
        /// To go from world space to model space (this done in the shader normally):
        /// JointMatrix = mModelToWorld * GetJointMatrix * mRootOffset;
        /// </summary>
        [return: Fixed]
        public unsafe Span<float4x4> GetJointMatrices()
        {
            // The span writes straight into the pose's native matrices, so what is written here is
            // what Draw and later reads see, until CalculateJointMatrices replaces it.
            Jolt.PInvoke.SkeletonPose_GetJointMatrices(this, out var matrices);
            return new Span<float4x4>((void*)matrices.Data, checked((int)matrices.Count));
        }

        public float4x4 GetJointMatrix(int joint)
        {
            // When inRange is zero the returned matrix is not a real joint matrix, so it is dropped
            // and never returned.
            var matrix = Jolt.PInvoke.SkeletonPose_GetJointMatrix(this, joint, out var inRange);
            if (inRange == 0)
                throw new ArgumentOutOfRangeException(nameof(joint), joint, "Expected an index below the number of joint matrices.");
            return matrix;
        }

        /// <summary>
        /// Calculate matrices that go from joint to model space and replaces JointMatrices (which is of size JointCount before this call).
        /// mJointMatrices[joint] = mJointStates[joint].mRotation * (mJointStates[joint].mPosition + parent.mRotation * parent.mPosition +
        /// parent.mRotation * (parent.mRotation * parent.mPosition + grandparent.mRotation * grandparent.mPosition + ...))
        /// </summary>
        public void CalculateJointMatrices()
        {
            Jolt.PInvoke.SkeletonPose_CalculateJointMatrices(this);
        }

        public void CalculateJointStates()
        {
            Jolt.PInvoke.SkeletonPose_CalculateJointStates(this);
        }

        /// <summary>
        /// Fills the caller's buffer, whose length must equal the joint count. For a pose with 12
        /// joints the span needs exactly 12 elements.
        /// </summary>
        public void CalculateLocalSpaceJointMatrices(Span<float4x4> matrices)
        {
            unsafe
            {
                // Pinning keeps the span still while native code writes into it. An empty span
                // pins a null address, which the length check below rejects whenever the pose has
                // joints.
                fixed (float4x4* addr = &matrices.GetPinnableReference())
                {
                    Jolt.PInvoke.SkeletonPose_CalculateLocalSpaceJointMatrices(this, addr, (uint)matrices.Length, out var result);
                    // Here a result of 1 is the failure value, unlike SetJoint and GetJointMatrix,
                    // where 0 means failure.
                    if (result == 1)
                        throw new ArgumentOutOfRangeException(nameof(matrices), matrices.Length, "Expected one element per joint in the pose.");
                }
            }
        }

        public void Draw(in DrawSettings drawSettings, DebugRenderer renderer, in float4x4 offset)
        {
            Jolt.PInvoke.SkeletonPose_Draw(this, drawSettings, renderer, offset);
        }

        public void Dispose()
        {
            // Frees the native pose at once with no reference counting, so every copy of this
            // struct holds a dangling handle afterward.
            Jolt.PInvoke.SkeletonPose_Destroy(this);
        }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SkeletonPose(void* ptr) => new SkeletonPose { Pointer = new Handle((nint)ptr) };
    }
}
