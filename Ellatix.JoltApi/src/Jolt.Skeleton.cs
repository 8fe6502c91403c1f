using System;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

/// <summary>
/// A joint hierarchy - the object that everything posing a skeletal mesh gets pointed at. A fresh
/// <see cref="Create"/>d skeleton has no joints, and <see cref="AddJoint(Ellatix.Strings.RefString8,int)"/>
/// only accepts a parent index that already exists (or the root sentinel, <c>-1</c>).
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Skeleton, Skeleton.Handle>))]
public readonly partial struct Skeleton : IInteropHandle<Skeleton.Handle, Skeleton>, INullable
{
    public static Skeleton Create() => Jolt.PInvoke.Skeleton_Create();

    public int GetJointCount() => Jolt.PInvoke.Skeleton_GetJointCount(this);

    /// <summary>
    /// Adds a joint by <i>name</i>, with the parent looked up by its name too.
    /// </summary>
    public unsafe uint AddJoint(RefString8 name, RefString8 parentName) {
        // Both names are pinned as 8-bit strings for the call; the parent is matched by name, so
        // the parent joint must already exist.
        fixed (byte* parentNameBegin = &parentName.GetPinnableReference())
        fixed (byte* nameBegin = &name.GetPinnableReference())
            return Jolt.PInvoke.Skeleton_AddJoint(this, nameBegin, parentNameBegin);
    }

    /// <summary>
    /// Adds a joint by <paramref name="parentIndex"/> - <c>-1</c> for a root, otherwise the index
    /// of a joint already added.
    /// </summary>
    public unsafe uint AddJoint(RefString8 name, int parentIndex) {
        fixed (byte* nameBegin = &name.GetPinnableReference()) {
            // A status of 1 means the parent index was invalid. This check keeps every parent
            // earlier than its child, which the mapper requires.
            uint result = Jolt.PInvoke.Skeleton_AddJoint_2(this, nameBegin, parentIndex, out uint status);
            if (status == 1)
                throw new ArgumentException("parentIndex must be -1 (no parent) or the index of a joint already added.", nameof(parentIndex));
            return result;
        }
    }

    /// <summary> The index of the joint with this name. </summary>
    public unsafe int GetJointIndex(RefString8 name) {
        fixed (byte* nameBegin = &name.GetPinnableReference())
            return Jolt.PInvoke.Skeleton_GetJointIndex(this, nameBegin);
    }

    /// <summary>
    /// Derives every joint's parent index from its parent's name.
    /// </summary>
    public void CalculateParentJointIndices()
        => Jolt.PInvoke.Skeleton_CalculateParentJointIndices(this);

    /// <summary>
    /// Whether the joints are ordered correctly.
    /// </summary>
    public bool AreJointsCorrectlyOrdered()
        => Jolt.PInvoke.Skeleton_AreJointsCorrectlyOrdered(this);

    /// <inheritdoc cref="Ellatix.JoltApi.SkeletalAnimation.SaveBinaryState(Ellatix.JoltApi.StreamOut)"/>
    public void SaveBinaryState(StreamOut stream) => Jolt.PInvoke.Skeleton_SaveBinaryState(this, stream);

    /// <summary> Reads a skeleton written by <see cref="SaveBinaryState"/>. </summary>
    public static Skeleton RestoreFromBinaryState(StreamIn stream) {
        var result = Jolt.PInvoke.Skeleton_RestoreFromBinaryState(stream);
        // A null handle means the read failed; the cause is carried in the last Jolt error.
        if (result.IsNull())
            throw JoltException.FromLastError();
        return result;
    }

    /// <inheritdoc cref="Ellatix.JoltApi.SkeletalAnimation.SaveObjectStream(System.Span{byte},ObjectStreamType)"/>
    public unsafe ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text) {
        fixed (byte* bufferBegin = &buffer.GetPinnableReference()) {
            // Only formats 0 and 1 are valid, and the check runs before the native call is made.
            if ((uint)streamType > 1u)
                throw new ArgumentOutOfRangeException(nameof(streamType), streamType, "Not an object stream format.");
            nuint result = Jolt.PInvoke.Skeleton_SaveObjectStream(this, bufferBegin, (nuint)buffer.Length, streamType);
            // Zero bytes written means the save failed, so it is reported as an exception rather
            // than returned as a size.
            if ((nint)result == 0)
                throw JoltException.FromLastError();
            return (ByteSize)result;
    }}

    /// <inheritdoc cref="Ellatix.JoltApi.SkeletalAnimation.RestoreFromObjectStream(System.ReadOnlySpan{byte})"/>
    public static unsafe Skeleton RestoreFromObjectStream(ReadOnlySpan<byte> data) {
        fixed (byte* dataBegin = &data.GetPinnableReference()) {
            var result = Jolt.PInvoke.Skeleton_RestoreFromObjectStream(dataBegin, (nuint)data.Length);
            // As with the binary restore, a null handle means the data could not be parsed.
            if (result.IsNull()) {
                throw JoltException.FromLastError();
            }
            return result;
        }}

    /// <summary>
    /// The skeleton is reference-counted, and objects that use it may hold their own references, so
    /// call Release once for each reference you took.
    /// </summary>
    public void AddRef() => Jolt.PInvoke.Skeleton_AddRef(this);
    public void Release() => Jolt.PInvoke.Skeleton_Release(this);
    public uint GetRefCount() => Jolt.PInvoke.Skeleton_GetRefCount(this);

    public void Dispose()
    {
        // A null handle is skipped, so disposing a default Skeleton does nothing.
        if (IsNull()) return;
        Release();
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator Skeleton(void* ptr) => new Skeleton { Pointer = new Handle((nint)ptr) };
}
