using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RagdollSettings, RagdollSettings.Handle>))]
public readonly struct RagdollSettings : IDisposable, IInteropHandle<RagdollSettings.Handle, RagdollSettings>, INullable
{
    /// <summary>
    /// Creates empty ragdoll settings with no parts, skeleton, or resource settings.
    /// </summary>
    public static RagdollSettings Create()
    {
        return Jolt.PInvoke.RagdollSettings_Create();
    }

    /// <summary>
    /// Analyzes the skeleton and sets the directions of the constraints between the bodies.
    /// </summary>
    /// <returns>Returns true if the constraints were successfully updated.</returns>
    public bool Stabilize()
    {
        return (bool)Jolt.PInvoke.RagdollSettings_Stabilize(this);
    }

    /// <summary>
    /// Analyzes the ragdoll and gives each joint a priority.
    /// </summary>
    /// <remarks>
    /// This analysis of priority is done by "coloring" bodies based on the joint hierarchy. Two neighbors
    /// in the hierarchy can never have the same color. This means that, for an upper and lower leg the upper
    /// and lower leg get different colors.
    /// </remarks>
    /// <param name="basePriority">Base priority for colors, increase if to make this pattern more important relative to another pattern.</param>
    public void CalculateConstraintPriorities(uint basePriority = 0)
    {
        Jolt.PInvoke.RagdollSettings_CalculateConstraintPriorities(this, basePriority);
    }

    /// <summary>
    /// Disable collisions between a body and its parent (true by default).
    /// </summary>
    /// <param name="jointMatrices">A span of skeleton pose matrices (skeleton must not be null), or an empty span if you don't have this information. Flags the constraints between bodies that have a minimal separation axis that is too close to a degree of freedom of the connecting joint as not colliding.</param>
    /// <param name="minSeparationDistance">Distance along the hinge axis that must separate the bodies for the constraint to be turned into no collision</param>
    /// <exception cref="InvalidOperationException">The ragdoll settings have no skeleton. Set one with SetSkeleton before calling this.</exception>
    /// <exception cref="ArgumentOutOfRangeException">Expected one element per joint in the skeleton, or an empty span.</exception>
    public void DisableParentChildCollisions(ReadOnlySpan<float4x4> jointMatrices = default, float minSeparationDistance = 0.0f)
    {
        unsafe
        {
            // An empty span yields a reference to null through GetPinnableReference, so a null
            // pointer with length 0 reaches native code and selects the "no pose information"
            // path.
            fixed (float4x4* jointMatricesPtr = &jointMatrices.GetPinnableReference())
            {
                // The native side reports failures through an out code instead of throwing: 0
                // means success, 1 means no skeleton, 2 means the span length does not match the
                // skeleton's joint count.
                Jolt.PInvoke.RagdollSettings_DisableParentChildCollisions(this, jointMatricesPtr, (uint)jointMatrices.Length, minSeparationDistance, out var result);
                // Any code other than 1 or 2 is treated as success and returns normally.
                switch (result)
                {
                    case 1:
                        throw new InvalidOperationException("The ragdoll settings have no skeleton. Set one with SetSkeleton before calling this.");
                    case 2:
                        throw new ArgumentOutOfRangeException(nameof(jointMatrices), jointMatrices.Length, "Expected one element per joint in the skeleton, or an empty span.");
                }
            }
        }
    }

    /// <summary>
    /// Save the state of this object as binary.
    /// </summary>
    /// <param name="stream">The stream to write to.</param>
    /// <param name="saveShapes">If the shapes should be saved.</param>
    /// <param name="saveGroupFilter">If the group filter should be saved.</param>
    public void SaveBinaryState(StreamOut stream, bool saveShapes, bool saveGroupFilter)
    {
        Jolt.PInvoke.RagdollSettings_SaveBinaryState(this, stream, (Bool8)saveShapes, (Bool8)saveGroupFilter);
    }

    /// <summary>
    /// Restore the state of a ragdoll settings object from binary data, existing contents will be replaced.
    /// </summary>
    /// <param name="stream">The stream to read from.</param>
    /// <exception cref="JoltException">The data could not be restored. Check <see cref="JoltException.LastMessage"/>.</exception>
    public static RagdollSettings RestoreFromBinaryState(StreamIn stream)
    {
        var result = Jolt.PInvoke.RagdollSettings_RestoreFromBinaryState(stream);
        if (result.IsNull()) throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// Create a ragdoll from this settings object, will add all bodies and constraints to the specified physics system.
    /// </summary>
    /// <param name="collisionGroup">The collision group to enable/disable parts of the ragdoll</param>
    /// <param name="userData">User data to be stored on the ragdoll.</param>
    /// <param name="system">The physics system to be created with.</param>
    /// <exception cref="InvalidOperationException">A part with a constraint to its parent has no parent joint created before it. After loading ragdoll settings call Skeleton.CalculateParentJointIndices(), and order joints parents first. Or an additional constraint has no constraint settings, or names a body index outside the parts.</exception>
    public Ragdoll CreateRagdoll(uint collisionGroup, ulong userData, PhysicsSystem system)
    {
        // The ragdoll is returned from native code before the error code is checked, so on error
        // codes 1 or 2 the returned value is discarded and the exception is all the caller sees.
        var result = Jolt.PInvoke.RagdollSettings_CreateRagdoll(this, collisionGroup, userData, system, out var error);
        switch (error)
        {
            case 1:
                throw new InvalidOperationException("A part with a constraint to its parent has no parent joint created before it. After loading ragdoll settings call Skeleton.CalculateParentJointIndices(), and order joints parents first.");
            case 2:
                throw new InvalidOperationException("An additional constraint has no constraint settings, or names a body index outside the parts.");
        }
        return result;
    }

    /// <summary>
    /// A skeleton enumerates the joints for the body parts in this ragdoll.
    /// </summary>
    public Skeleton GetSkeleton()
    {
        return Jolt.PInvoke.RagdollSettings_GetSkeleton(this);
    }

    /// <summary>
    /// Calculates the value for the BodyToConstraint mapping below.
    /// </summary>
    public void CalculateBodyIndexToConstraintIndex()
    {
        Jolt.PInvoke.RagdollSettings_CalculateBodyIndexToConstraintIndex(this);
    }

    /// <summary>
    /// Maps the body index to the constraint index (constraint between part and its parent, but note that constraint may have been released when CreateRagdoll was called). If two bodies are not connected then the result is -1.
    /// </summary>
    [return: Fixed]
    public ReadOnlySpan<int> GetBodyIndexToConstraintIndex()
    {
        unsafe
        {
            Jolt.PInvoke.RagdollSettings_GetBodyIndexToConstraintIndex(this, out var result);
            // The span views native memory owned by these settings and is not copied; it stays
            // valid only while the settings are alive and the mapping is not recalculated. The
            // checked cast throws OverflowException if the native count exceeds int.MaxValue
            // rather than producing a negative length.
            return new ReadOnlySpan<int>((void*)result.Data, checked((int)result.Count));
        }
    }

    /// <summary>
    /// Returns the constraint index for a body.
    /// </summary>
    /// <param name="bodyIndex">The body index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Expected an index below the number of bodies.</exception>
    public int GetConstraintIndexForBodyIndex(int bodyIndex)
    {
        var result = Jolt.PInvoke.RagdollSettings_GetConstraintIndexForBodyIndex(this, bodyIndex, out var inRange);
        // Here the error flag is inverted compared with other calls: 0 means failure (index out of
        // range) and any nonzero value means the result is valid.
        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(bodyIndex), bodyIndex, "Expected an index below the number of bodies.");
        }
        return result;
    }

    /// <summary>
    /// Calculates the value for the ConstraintToBody mapping below
    /// </summary>
    public void CalculateConstraintIndexToBodyIdxPair()
    {
        Jolt.PInvoke.RagdollSettings_CalculateConstraintIndexToBodyIdxPair(this);
    }

    /// <summary>
    /// Returns the body indices of the connected bodies for each constraint.
    /// </summary>
    [return: Fixed]
    public ReadOnlySpan<int2> GetConstraintIndexToBodyIdxPair()
    {
        unsafe
        {
            Jolt.PInvoke.RagdollSettings_GetConstraintIndexToBodyIdxPair(this, out var result);
            // Like the body-to-constraint span, this points straight into native storage and goes
            // stale after CalculateConstraintIndexToBodyIdxPair or release of the settings.
            return new ReadOnlySpan<int2>((void*)result.Data, checked((int)result.Count));
        }
    }

    /// <summary>
    /// Returns a constraint's body indices.
    /// </summary>
    /// <param name="constraintIndex">The constraint index.</param>
    /// <exception cref="ArgumentOutOfRangeException">Expected an index below the number of constraints.</exception>
    public int2 GetBodyIndicesForConstraintIndex(int constraintIndex)
    {
        var result = Jolt.PInvoke.RagdollSettings_GetBodyIndicesForConstraintIndex(this, constraintIndex, out var inRange);
        // A zero flag signals an out-of-range index; nonzero means success.
        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(constraintIndex), constraintIndex, "Expected an index below the number of constraints.");
        }
        return result;
    }

    /// <summary>
    /// Saves the state of this object in the form of an object stream into the supplied buffer, which must be large enough for it.
    /// </summary>
    /// <param name="buffer">The buffer to write to.</param>
    /// <param name="streamType">The kind of object stream to write, <see cref="ObjectStreamType.Text"/> or <see cref="ObjectStreamType.Binary"/>.</param>
    /// <returns>The number of bytes written into the buffer.</returns>
    /// <exception cref="ArgumentOutOfRangeException"> Not an object stream format.</exception>
    /// <exception cref="JoltException">An error occurred while writing. Check <see cref="JoltException.LastMessage"/>.</exception>
    public ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text)
    {
        unsafe
        {
            // The buffer is pinned before the format check so the native call receives a fixed
            // address; an empty buffer pins to null and relies on the native side reporting zero
            // bytes written.
            fixed (byte* bufferPtr = &buffer.GetPinnableReference())
            {
                // Only Text and Binary are accepted; any other enum value, including an undefined
                // cast integer, is rejected before native code sees it.
                if (streamType is not (ObjectStreamType.Text or ObjectStreamType.Binary))
                    throw new ArgumentOutOfRangeException(nameof(streamType), streamType, "Not an object stream format.");

                var bytesWritten = Jolt.PInvoke.RagdollSettings_SaveObjectStream(this, bufferPtr, (nuint)buffer.Length, streamType);
                // Zero bytes written is the only failure signal, which covers both a buffer that
                // is too small and a native write error; a valid stream is never empty.
                if (bytesWritten == 0) throw JoltException.FromLastError();
                return (ByteSize)bytesWritten;
            }
        }
    }

    /// <summary>
    /// Restores the state of this object from an object stream, replacing its previous contents.
    /// </summary>
    /// <param name="data">The exact bytes of an object stream the state was saved to. The stream type is detected from the content.</param>
    /// <exception cref="JoltException">The data was not recognized as an object stream, or could not be restored. Check <see cref="JoltException.LastMessage"/>.</exception>
    public static unsafe RagdollSettings RestoreFromObjectStream(ReadOnlySpan<byte> data)
    {
        fixed (byte* dataPtr = &data.GetPinnableReference())
        {
            var result = Jolt.PInvoke.RagdollSettings_RestoreFromObjectStream(dataPtr, (nuint)data.Length);
            // A null handle is the native failure result; the reason is kept in the last error
            // message that FromLastError reads.
            if (result.IsNull()) throw JoltException.FromLastError();
            return result;
        }
    }

    /// <summary>
    /// Sets the number of parts in this ragdoll.
    /// </summary>
    public void SetPartCount(int count)
    {
        // Validated here because the native call takes the count directly and a negative value
        // would be meaningless to it.
        if (count < 0)
            throw new ArgumentOutOfRangeException(nameof(count), count, "Expected a count of 0 or more.");
        Jolt.PInvoke.RagdollSettings_SetPartCount(this, count);
    }

    /// <summary>
    /// Returns the constraint settings for a part.
    /// </summary>
    /// <param name="index">The index of the part.</param>
    /// <exception cref="ArgumentOutOfRangeException">Expected an index below the part count.</exception>
    public TwoBodyConstraintSettings GetPartToParent(int index)
    {
        // Bounds come from the current parts span, so after SetPartCount the valid range is 0 to
        // count - 1; for example, with 3 parts only indices 0, 1 and 2 pass.
        if (index < 0 || index >= GetParts().Count)
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the part count.");
        return Jolt.PInvoke.RagdollSettings_GetPartToParent(this, index);
    }

    /// <summary>
    /// Assigns a part's constraint settings.
    /// </summary>
    /// <param name="index">The index of the part.</param>
    /// <param name="constraint">The constraint settings.</param>
    /// <exception cref="ArgumentOutOfRangeException">Expected an index below the part count.</exception>
    public void SetPartToParent(int index, TwoBodyConstraintSettings constraint)
    {
        if (index < 0 || index >= GetParts().Count)
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the part count.");
        Jolt.PInvoke.RagdollSettings_SetPartToParent(this, index, constraint);
    }

    /// <summary>
    /// Gets/Sets the skeleton for this ragdoll.
    /// </summary>
    public void SetSkeleton(Skeleton value)
    {
        Jolt.PInvoke.RagdollSettings_SetSkeleton(this, value);
    }

    /// <summary>
    /// Gets the settings for each body part.
    /// </summary>
    /// <remarks>
    ///     Modifying this array has no effect after the ragdoll has been created.
    /// </remarks>
    [return: Fixed]
    public NativeHandleSpan<BodyCreationSettings> GetParts()
    {
        Jolt.PInvoke.RagdollSettings_GetParts(this, out var result);
        return new NativeHandleSpan<BodyCreationSettings>(result);
    }

    /// <inheritdoc cref="IReferenceCounted.AddRef"/>
    public void AddRef() => Jolt.PInvoke.RagdollSettings_AddRef(this);

    /// <inheritdoc cref="IReferenceCounted.Release"/>
    public void Release() => Jolt.PInvoke.RagdollSettings_Release(this);

    /// <inheritdoc cref="IReferenceCounted.GetRefCount"/>
    public uint GetRefCount() => Jolt.PInvoke.RagdollSettings_GetRefCount(this);

    /// <summary>
    /// Releases a reference to this instance.
    /// </summary>
    public void Dispose()
    {
        // A default struct has a zero handle, so Dispose on it is a no-op instead of a native call
        // with a null pointer.
        if (IsNull()) return;
        // Dispose drops one reference and does not destroy the settings outright; the native
        // object survives while other references remain. Calling it twice releases twice.
        Release();
    }

    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value is 0;
    /// <summary>
    /// Wraps a raw native pointer without adding a reference; ownership of whatever reference the
    /// pointer carries passes to this struct.
    /// </summary>
    public static unsafe implicit operator RagdollSettings(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
