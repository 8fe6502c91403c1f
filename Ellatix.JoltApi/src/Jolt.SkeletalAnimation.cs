using System;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// A set of poses over time - the clip a <see cref="Skeleton"/> plays back.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SkeletalAnimation, SkeletalAnimation.Handle>))]
public readonly partial struct SkeletalAnimation : IInteropHandle<SkeletalAnimation.Handle, SkeletalAnimation>, INullable
{
    /// <summary> The sample for one joint: its rotation and translation. </summary>
    [System.Runtime.InteropServices.StructLayout(
        System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
    public struct JointState
    {
        /// <summary>
        /// The quaternion takes 16 bytes, so the translation starts at offset 16; the total Size of
        /// 32 matches the native layout.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)] public Ellatix.Numerics.floatQuat Rotation;
        [System.Runtime.InteropServices.FieldOffset(16)] public Ellatix.Numerics.float3 Translation;
    }

    /// <summary>
    /// An animation with nothing in it.
    /// </summary>
    public static SkeletalAnimation Create() => Jolt.PInvoke.SkeletalAnimation_Create();

    /// <summary> The length of the animation. </summary>
    public float GetDuration() => Jolt.PInvoke.SkeletalAnimation_GetDuration(this);

    /// <summary>
    /// Scales the joints of the animation by <paramref name="scale"/>. <b>Mutates the
    /// animation in place</b>.
    /// </summary>
    public void ScaleJoints(float scale) => Jolt.PInvoke.SkeletalAnimation_ScaleJoints(this, scale);

    /// <summary> Sets whether the animation loops. </summary>
    public void SetIsLooping(bool isLooping) => Jolt.PInvoke.SkeletalAnimation_SetIsLooping(this, isLooping);

    /// <summary>
    /// Whether the animation loops.
    /// </summary>
    public bool IsLooping() => Jolt.PInvoke.SkeletalAnimation_IsLooping(this);

    /// <summary>
    /// Samples the animation at <paramref name="time"/> into <paramref name="pose"/>.
    /// </summary>
    public void Sample(float time, SkeletonPose pose)
        => Jolt.PInvoke.SkeletalAnimation_Sample(this, time, pose);

    /// <summary> Writes the animation in Jolt's binary format into <paramref name="stream"/>. </summary>
    public void SaveBinaryState(Ellatix.JoltApi.StreamOut stream) => Jolt.PInvoke.SkeletalAnimation_SaveBinaryState(this, stream);

    /// <summary> Reads an animation written by <see cref="SaveBinaryState"/>. </summary>
    public static SkeletalAnimation RestoreFromBinaryState(Ellatix.JoltApi.StreamIn stream) {
        // The native side returns a null handle on any read failure, and the error details are
        // taken from the last Jolt error.
        var result = Jolt.PInvoke.SkeletalAnimation_RestoreFromBinaryState(stream);
        if (result.IsNull())
            throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// Saves this animation into <paramref name="buffer"/> on Jolt's object-stream format - the
    /// inverse of the static <c>RestoreFromObjectStream</c>. Returns the size written.
    /// </summary>
    public unsafe ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text) {
        fixed (byte* bufferBegin = &buffer.GetPinnableReference()) {
            // The format is checked while the buffer is pinned but before the native call; only
            // values 0 and 1 are valid formats.
            if ((uint)streamType > 1u)
                throw new ArgumentOutOfRangeException(nameof(streamType), streamType, "Not an object stream format.");
            nuint result = Jolt.PInvoke.SkeletalAnimation_SaveObjectStream(this, bufferBegin, (nuint)buffer.Length, streamType);
            // A result of 0 means failure (for example, the buffer was too small), because a
            // successful stream is never empty.
            if ((nint)result == 0)
                throw JoltException.FromLastError();
            return (ByteSize)result;
    }}

    /// <summary>
    /// See <see cref="SaveObjectStream(System.Span{byte},ObjectStreamType)"/>.
    /// </summary>
    public static unsafe SkeletalAnimation RestoreFromObjectStream(ReadOnlySpan<byte> data) {
        fixed (byte* dataBegin = &data.GetPinnableReference()) {
            var result = Jolt.PInvoke.SkeletalAnimation_RestoreFromObjectStream(dataBegin, (nuint)data.Length);
            if (result.IsNull()) {
                throw JoltException.FromLastError();
            }
            return result;
        }}

    /// <summary>
    /// The animation is reference-counted; pair every AddRef with a Release.
    /// </summary>
    public void AddRef() => Jolt.PInvoke.SkeletalAnimation_AddRef(this);
    public void Release() => Jolt.PInvoke.SkeletalAnimation_Release(this);
    public uint GetRefCount() => Jolt.PInvoke.SkeletalAnimation_GetRefCount(this);

    public void Dispose()
    {
        // Calling Dispose on a null handle does nothing, so it is safe to call on a default value.
        if (IsNull()) return;
        Release();
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SkeletalAnimation(void* ptr) => new SkeletalAnimation { Pointer = new Handle((nint)ptr) };
}
