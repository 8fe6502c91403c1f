using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native filter that holds a set of body IDs; copies share the set, so changes through
/// one copy show in all.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IgnoreMultipleBodiesFilter, IgnoreMultipleBodiesFilter.Handle>))]
public readonly struct IgnoreMultipleBodiesFilter : IDisposable, IInteropHandle<IgnoreMultipleBodiesFilter.Handle, IgnoreMultipleBodiesFilter>, INullable
{
    //
    // Summary:
    //     Constructor
    public static IgnoreMultipleBodiesFilter Create()
    {
        return Jolt.PInvoke.IgnoreMultipleBodiesFilter_Create();
    }

    //
    // Summary:
    //     Remove all entries
    public void Clear()
    {
        Jolt.PInvoke.IgnoreMultipleBodiesFilter_Clear(this);
    }

    /// <summary>
    /// Reserve room for a number of bodies (as optimization to avoid reallocations).
    /// </summary>
    public void Reserve(uint size)
    {
        Jolt.PInvoke.IgnoreMultipleBodiesFilter_Reserve(this, size);
    }

    /// <summary>
    /// Ignore body.
    /// </summary>
    public void IgnoreBody(uint bodyID)
    {
        Jolt.PInvoke.IgnoreMultipleBodiesFilter_IgnoreBody(this, bodyID);
    }

    /// <inheritdoc cref="BodyFilter.ShouldCollide"/>
    public bool ShouldCollide(uint bodyID)
    {
        // Goes through the BodyFilter view so the call uses the base filter entry point on the
        // same native object.
        return ((BodyFilter)this).ShouldCollide(bodyID);
    }

    public static implicit operator BodyFilter(IgnoreMultipleBodiesFilter value)
    {
        // BitCast copies the handle bits unchanged, so both structs must hold only one pointer of
        // the same size, and the native object must be usable as a body filter.
        return Unsafe.BitCast<IgnoreMultipleBodiesFilter, BodyFilter>(value);
    }

    public void Dispose()
    {
        // Any BodyFilter made from this value points at freed memory after this call.
        Jolt.PInvoke.IgnoreMultipleBodiesFilter_Destroy(this);
    }

    //
    // Summary:
    //     Should we collide with this body.
    public bool ShouldCollideLocked(Body body)
    {
        return ((BodyFilter)this).ShouldCollideLocked(body);
    }

    /// <summary>
    /// Pointer to memory allocated on the Jolt's side.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        // Zero pointer means no native filter, as with a default struct.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IgnoreMultipleBodiesFilter(void* ptr)
    {
        return new IgnoreMultipleBodiesFilter { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
