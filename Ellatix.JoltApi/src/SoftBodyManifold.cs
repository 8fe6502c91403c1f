using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Managed handle wrapper for <c>JPL::SoftBodyManifold</c>.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodyManifold, Handle>))]
public readonly struct SoftBodyManifold : IInteropHandle<SoftBodyManifold.Handle, SoftBodyManifold>, INullable
{
    /// <summary>
    /// Gets <c>vertices</c>.
    /// </summary>
    /// <returns>
    /// A read-only span over the native <see cref="SoftBodyVertex"/> values.
    /// </returns>
    [return: Fixed]
    public unsafe ReadOnlySpan<SoftBodyVertex> GetVertices()
    {
        // The span points straight into native memory owned by the manifold, so it is valid only
        // while the manifold is and must not be kept past the callback that supplied it.
        Jolt.PInvoke.SoftBodyManifold_GetVertices(this, out NativeSpanView native);
        // The checked cast throws OverflowException rather than wrapping when the native count
        // exceeds int.MaxValue, because a span length cannot go past that.
        return new ReadOnlySpan<SoftBodyVertex>((void*)native.Data, checked((int)native.Count));
    }

    /// <summary>
    /// Determines whether <c>has contact</c>.
    /// </summary>
    /// <param name="vertex">
    /// A reference to the <see cref="SoftBodyVertex"/> value.
    /// </param>
    /// <returns>
    /// <see langword="true"/> when the condition is true; otherwise, <see langword="false"/>.
    /// </returns>
    public bool HasContact(in SoftBodyVertex vertex)
    {
        // Vertices should come from GetVertices on this same manifold, since the lookup is made
        // against this manifold's native data.
        return Jolt.PInvoke.SoftBodyManifold_HasContact(this, vertex);
    }

    /// <summary>
    /// Gets <c>local contact point</c>.
    /// </summary>
    /// <param name="vertex">
    /// A reference to the <see cref="SoftBodyVertex"/> value.
    /// </param>
    /// <returns>
    /// A <see cref="float3"/> containing the resulting JPL::float3 values.
    /// </returns>
    public float3 GetLocalContactPoint(in SoftBodyVertex vertex)
    {
        return Jolt.PInvoke.SoftBodyManifold_GetLocalContactPoint(this, vertex);
    }

    /// <summary>
    /// Gets <c>contact normal</c>.
    /// </summary>
    /// <param name="vertex">
    /// A reference to the <see cref="SoftBodyVertex"/> value.
    /// </param>
    /// <returns>
    /// A <see cref="float3"/> containing the resulting JPL::float3 values.
    /// </returns>
    public float3 GetContactNormal(in SoftBodyVertex vertex)
    {
        return Jolt.PInvoke.SoftBodyManifold_GetContactNormal(this, vertex);
    }

    /// <summary>
    /// Gets <c>contact body id</c>.
    /// </summary>
    /// <param name="vertex">
    /// A reference to the <see cref="SoftBodyVertex"/> value.
    /// </param>
    /// <returns>
    /// The resulting unsigned 32-bit value value.
    /// </returns>
    public uint GetContactBodyID(in SoftBodyVertex vertex)
    {
        return Jolt.PInvoke.SoftBodyManifold_GetContactBodyID(this, vertex);
    }

    /// <summary>
    /// Gets <c>num sensor contacts</c>.
    /// </summary>
    /// <returns>
    /// The resulting unsigned 32-bit value value.
    /// </returns>
    public uint GetNumSensorContacts()
    {
        return Jolt.PInvoke.SoftBodyManifold_GetNumSensorContacts(this);
    }

    /// <summary>
    /// Gets <c>sensor contact body iD</c>.
    /// </summary>
    /// <param name="index">
    /// Index of the value to retrieve.
    /// </param>
    /// <returns>
    /// The resulting unsigned 32-bit value value.
    /// </returns>
    /// <remarks>
    /// Expects <paramref name="index"/> to be a valid index, below GetNumSensorContacts.
    /// </remarks>
    public uint GetSensorContactBodyID(uint index)
    {
        uint result = Jolt.PInvoke.SoftBodyManifold_GetSensorContactBodyID(this, index, out uint success);

        // Native code reports an out-of-range index through this flag instead of the return value,
        // so the result is ignored unless the flag is nonzero.
        if (success == 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(index),
                index,
                "Expected an index below the number of sensor contacts."
            );
        }

        return result;
    }

    /// <inheritdoc/>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        // Manifold handles are never disposed here; a zero pointer is the only invalid state this
        // type checks for.
        return Pointer.Value == default;
    }

    /// <summary>
    /// Creates a <see cref="SoftBodyManifold"/> handle wrapper from a native pointer.
    /// </summary>
    /// <param name="ptr">
    /// Native object pointer.
    /// </param>
    public static unsafe implicit operator SoftBodyManifold(void* ptr)
    {
        return new SoftBodyManifold { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Represents the native pointer inside <see cref="SoftBodyManifold"/>.
    /// </summary>
    /// <param name="Value">Native object pointer.</param>
    public record struct Handle(nint Value);
}
