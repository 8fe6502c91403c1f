using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using System;
using System.Runtime.InteropServices;

namespace Ellatix.JoltApi;

/// <summary>
/// Maps the poses of one skeleton onto another.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SkeletonMapper, SkeletonMapper.Handle>))]
public readonly partial struct SkeletonMapper : IInteropHandle<SkeletonMapper.Handle, SkeletonMapper>, INullable
{
    /// <summary> Creates a mapper. Call <see cref="Initialize"/> before using it. </summary>
    public static SkeletonMapper Create() => Jolt.PInvoke.SkeletonMapper_Create();

    /// <summary>
    /// The default <i>"is this pair compatible?"</i> predicate for joint <paramref name="index1"/>
    /// of <paramref name="skeleton1"/> and joint <paramref name="index2"/> of <paramref name="skeleton2"/>.
    /// </summary>
    public static bool DefaultCanMapJoint(Skeleton skeleton1, int index1, Skeleton skeleton2, int index2)
        => Jolt.PInvoke.SkeletonMapper_DefaultCanMapJoint(skeleton1, index1, skeleton2, index2);

    /// <summary>
    /// Builds the mapper from two skeletons and their neutral poses. <b>Parents must come first</b>
    /// in both skeletons, and each neutral pose needs one element per joint of its skeleton.
    /// </summary>
    /// <param name="canMapJoint"> <i>"Is this pair compatible?"</i> </param>
    /// <param name="canMapJointUserData"> Opaque, passed back to <paramref name="canMapJoint"/>. </param>
    public unsafe void Initialize(
        Skeleton skeleton1,
        ReadOnlySpan<float4x4> neutralPose1,
        Skeleton skeleton2,
        ReadOnlySpan<float4x4> neutralPose2,
        delegate* unmanaged[Cdecl]<Skeleton, int, Skeleton, int, nint, Bool8> canMapJoint,
        nint canMapJointUserData)
    {
        // The fixed statements pin both spans for the duration of the native call; an empty span
        // pins to a null pointer, which reaches the native side together with a zero length.
        fixed (float4x4* neutralPose2Begin = &neutralPose2.GetPinnableReference())
        fixed (float4x4* neutralPose1Begin = &neutralPose1.GetPinnableReference())
        {
            // The native side reports the first bad argument by number in failedArgument and 0
            // when all checks pass, so a missing case is a silent success.
            Jolt.PInvoke.SkeletonMapper_Initialize(
                this, skeleton1, neutralPose1Begin, (uint)neutralPose1.Length,
                skeleton2, neutralPose2Begin, (uint)neutralPose2.Length,
                canMapJoint, canMapJointUserData, out uint failedArgument);
            // The codes are matched to the native checks by position; reordering or renumbering
            // them on either side makes these exceptions name the wrong argument.
            switch (failedArgument)
            {
                case 1: throw new ArgumentNullException(nameof(skeleton1), "The skeleton handle is null.");
                case 2: throw new ArgumentException("skeleton1 has a joint whose parent index isn't an earlier joint - parents must come first, as Jolt requires.", nameof(skeleton1));
                case 3: throw new ArgumentNullException(nameof(skeleton2), "The skeleton handle is null.");
                case 4: throw new ArgumentException("skeleton2 has a joint whose parent index isn't an earlier joint - parents must come first, as Jolt requires.", nameof(skeleton2));
                // Lengths are passed as uint, so a pose whose length differs from the joint count,
                // longer or shorter, is rejected here rather than truncated.
                case 5: throw new ArgumentOutOfRangeException(nameof(neutralPose1), neutralPose1.Length, "Expected one element per joint in skeleton 1.");
                case 6: throw new ArgumentOutOfRangeException(nameof(neutralPose2), neutralPose2.Length, "Expected one element per joint in skeleton 2.");
            }
        }
    }

    /// <summary>
    /// Locks (or unlocks) the <i>translation</i> of some of skeleton 2's joints. A root (one with
    /// no parent) can't be locked.
    /// </summary>
    public unsafe void LockTranslations(Skeleton skeleton2, ReadOnlySpan<bool> lockedTranslations, ReadOnlySpan<float4x4> neutralPose2)
    {
        // Both spans stay pinned while the native call reads them; the lock flags are read as one
        // byte per joint, matching the size of a C# bool.
        fixed (float4x4* neutralPose2Begin = &neutralPose2.GetPinnableReference())
        fixed (bool* lockedTranslationsBegin = &lockedTranslations.GetPinnableReference())
        {
            Jolt.PInvoke.SkeletonMapper_LockTranslations(
                this, skeleton2, lockedTranslationsBegin, (uint)lockedTranslations.Length,
                neutralPose2Begin, (uint)neutralPose2.Length, out uint failedArgument);
            // As in Initialize, each number names the first failing check and 0 means success, so
            // the case order must follow the native numbering.
            switch (failedArgument)
            {
                case 1: throw new ArgumentNullException(nameof(skeleton2), "The skeleton handle is null.");
                case 2: throw new ArgumentException("skeleton2 has a joint whose parent index isn't an earlier joint - parents must come first, as Jolt requires.", nameof(skeleton2));
                // A root joint has no parent to hold a locked offset against, so locking it is
                // rejected as a bad argument rather than being ignored.
                case 3: throw new ArgumentException("A root joint (one with no parent) can't have its translation locked - it positions the whole skeleton.", nameof(lockedTranslations));
                case 4: throw new ArgumentOutOfRangeException(nameof(lockedTranslations), lockedTranslations.Length, "Expected one element per joint in skeleton 2.");
                case 5: throw new ArgumentOutOfRangeException(nameof(neutralPose2), neutralPose2.Length, "Expected one element per joint in skeleton 2.");
            }
        }
    }

    /// <summary> Locks the translation of every mapped joint of skeleton 2. Requires <see cref="Initialize"/> to have been called with the same skeleton 2. </summary>
    public unsafe void LockAllTranslations(Skeleton skeleton2, ReadOnlySpan<float4x4> neutralPose2)
    {
        // Only the neutral pose is pinned here; the choice of which joints to lock comes from the
        // mappings that Initialize built.
        fixed (float4x4* neutralPose2Begin = &neutralPose2.GetPinnableReference())
        {
            Jolt.PInvoke.SkeletonMapper_LockAllTranslations(
                this, skeleton2, neutralPose2Begin, (uint)neutralPose2.Length, out uint failedArgument);
            // Codes 3 and 4 depend on earlier state: 3 means Initialize never produced any
            // mappings, and 4 means a skeleton other than the one used at initialisation was
            // passed in.
            switch (failedArgument)
            {
                case 1: throw new ArgumentNullException(nameof(skeleton2), "The skeleton handle is null.");
                case 2: throw new ArgumentException("skeleton2 has a joint whose parent index isn't an earlier joint - parents must come first, as Jolt requires.", nameof(skeleton2));
                case 3: throw new InvalidOperationException("The mapper has no mappings. Call Initialize first.");
                case 4: throw new ArgumentException("skeleton2 is not the skeleton the mapper was initialised with.", nameof(skeleton2));
                case 5: throw new ArgumentOutOfRangeException(nameof(neutralPose2), neutralPose2.Length, "Expected one element per joint in skeleton 2.");
            }
        }
    }

    /// <summary>
    /// Carries a model-space pose of skeleton 1 over to skeleton 2, using skeleton 2's
    /// local-space pose for what isn't mapped.
    /// </summary>
    public unsafe void Map(
        ReadOnlySpan<float4x4> pose1ModelSpace,
        ReadOnlySpan<float4x4> pose2LocalSpace,
        Span<float4x4> pose2ModelSpace)
    {
        // All three spans are pinned; pose2ModelSpace is the output and is written through its
        // pointer, so it must not alias the inputs.
        fixed (float4x4* pose2ModelSpaceBegin = &pose2ModelSpace.GetPinnableReference())
        fixed (float4x4* pose2LocalSpaceBegin = &pose2LocalSpace.GetPinnableReference())
        fixed (float4x4* pose1ModelSpaceBegin = &pose1ModelSpace.GetPinnableReference())
        {
            // These are minimum lengths ("at least"), so longer buffers are accepted and the
            // elements past the joint count are left untouched.
            Jolt.PInvoke.SkeletonMapper_Map(
                this,
                pose1ModelSpaceBegin, (uint)pose1ModelSpace.Length,
                pose2LocalSpaceBegin, (uint)pose2LocalSpace.Length,
                pose2ModelSpaceBegin, (uint)pose2ModelSpace.Length,
                out uint failedArgument);
            // Code 1 reports corrupted mapper state rather than a bad argument, which is why it
            // throws InvalidOperationException.
            switch (failedArgument)
            {
                // A -1 is allowed only as the parent of an unmapped joint (a root); a negative
                // value anywhere else would make the native side index outside the pose arrays.
                case 1: throw new InvalidOperationException("The mapper holds a negative joint index. Only an unmapped joint's ParentJointIdx may be -1.");
                case 2: throw new ArgumentOutOfRangeException(nameof(pose1ModelSpace), pose1ModelSpace.Length, "Expected at least one element per mapped joint of skeleton 1.");
                case 3: throw new ArgumentOutOfRangeException(nameof(pose2LocalSpace), pose2LocalSpace.Length, "Expected at least one element per joint of skeleton 2.");
                case 4: throw new ArgumentOutOfRangeException(nameof(pose2ModelSpace), pose2ModelSpace.Length, "Expected at least one element per joint of skeleton 2.");
            }
        }
    }

    /// <summary>
    /// Carries a model-space pose of skeleton 2 back to skeleton 1.
    /// </summary>
    public unsafe void MapReverse(ReadOnlySpan<float4x4> pose2ModelSpace, Span<float4x4> pose1ModelSpace)
    {
        // The output is pose1ModelSpace, so only joints that have a mapping receive a value.
        fixed (float4x4* pose1ModelSpaceBegin = &pose1ModelSpace.GetPinnableReference())
        fixed (float4x4* pose2ModelSpaceBegin = &pose2ModelSpace.GetPinnableReference())
        {
            // The same numbering convention applies: the first failing check is reported, and 0
            // means success.
            Jolt.PInvoke.SkeletonMapper_MapReverse(
                this, pose2ModelSpaceBegin, (uint)pose2ModelSpace.Length,
                pose1ModelSpaceBegin, (uint)pose1ModelSpace.Length, out uint failedArgument);
            switch (failedArgument)
            {
                case 1: throw new InvalidOperationException("The mapper holds a negative joint index. Only an unmapped joint's ParentJointIdx may be -1.");
                case 2: throw new ArgumentOutOfRangeException(nameof(pose2ModelSpace), pose2ModelSpace.Length, "Expected at least one element per joint of skeleton 2.");
                case 3: throw new ArgumentOutOfRangeException(nameof(pose1ModelSpace), pose1ModelSpace.Length, "Expected at least one element per mapped joint of skeleton 1.");
            }
        }
    }

    /// <summary>
    /// The joint in skeleton 2 that <paramref name="joint1Idx"/> (skeleton 1) maps to.
    /// </summary>
    public int GetMappedJointIdx(int joint1Idx) => Jolt.PInvoke.SkeletonMapper_GetMappedJointIdx(this, joint1Idx);

    /// <summary> Whether <paramref name="joint2Idx"/> (of skeleton 2) has its translation locked. </summary>
    public bool IsJointTranslationLocked(int joint2Idx) => Jolt.PInvoke.SkeletonMapper_IsJointTranslationLocked(this, joint2Idx);

    /// <summary>
    /// The joint pairs built by <see cref="Initialize"/>.
    /// </summary>
    [return: Fixed] public unsafe ReadOnlySpan<Mapping> GetMappings()
    {
        // The span points into memory owned by the mapper, and [return: Fixed] marks it as
        // unmanaged. It becomes invalid once the mapper is re-initialised or released.
        Jolt.PInvoke.SkeletonMapper_GetMappings(this, out var span);
        // checked turns a count above int.MaxValue into an OverflowException instead of a negative
        // span length.
        return new ReadOnlySpan<Mapping>((void*)span.Data, checked((int)span.Count));
    }

    /// <summary> The joints that were left without a mapping. </summary>
    [return: Fixed] public unsafe Span<Unmapped> GetUnmapped()
    {
        // This span is writable and aliases the mapper's own unmapped list, so writing to it
        // changes what Map does with those joints.
        Jolt.PInvoke.SkeletonMapper_GetUnmapped(this, out var span);
        return new Span<Unmapped>((void*)span.Data, checked((int)span.Count));
    }

    /// <summary> The joints whose translation is locked, each with its translation. </summary>
    [return: Fixed] public unsafe ReadOnlySpan<Locked> GetLockedTranslations()
    {
        Jolt.PInvoke.SkeletonMapper_GetLockedTranslations(this, out var span);
        return new ReadOnlySpan<Locked>((void*)span.Data, checked((int)span.Count));
    }

    /// <summary>
    /// The mapper is reference-counted; every AddRef must be matched by exactly one Release.
    /// </summary>
    public void AddRef() => Jolt.PInvoke.SkeletonMapper_AddRef(this);
    public void Release() => Jolt.PInvoke.SkeletonMapper_Release(this);
    public uint GetRefCount() => Jolt.PInvoke.SkeletonMapper_GetRefCount(this);

    public void Dispose()
    {
        // A default-constructed handle is null; the early return lets Dispose run on it without
        // making a native call.
        if (IsNull()) return;
        Release();
    }

    /// <summary> Element of <see cref="GetMappings"/>: both joints, and the transform in both directions. Laid out to match the native struct. </summary>
    [StructLayout(LayoutKind.Explicit, Size = 144)]
    public struct Mapping
    {
        /// <summary>
        /// Offsets 8 to 15 are padding, which places each float4x4 on a 16-byte boundary as the
        /// native struct does; 16 + 64 = 80 and 80 + 64 = 144.
        /// </summary>
        [FieldOffset(0)] public int JointIdx1;
        [FieldOffset(4)] public int JointIdx2;
        [FieldOffset(16)] public float4x4 Joint1To2;
        [FieldOffset(80)] public float4x4 Joint2To1;
    }

    /// <summary>
    /// Element of <see cref="GetUnmapped"/>.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct Unmapped
    {
        /// <summary>
        /// ParentJointIdx is -1 when the joint has no parent.
        /// </summary>
        [FieldOffset(0)] public int JointIdx;
        [FieldOffset(4)] public int ParentJointIdx;
    }

    /// <summary>
    /// Element of <see cref="GetLockedTranslations"/>.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct Locked
    {
        [FieldOffset(0)] public int JointIdx;
        [FieldOffset(4)] public int ParentJointIdx;
        /// <summary>
        /// The 8 bytes of padding put the translation at offset 16, the same alignment as the
        /// native vector; the Size of 32 also covers its trailing padding.
        /// </summary>
        [FieldOffset(16)] public float3 Translation;
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SkeletonMapper(void* ptr) => new SkeletonMapper { Pointer = new Handle((nint)ptr) };
}
