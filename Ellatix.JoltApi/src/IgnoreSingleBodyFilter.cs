/*
 * Wraps a native body filter created for one body ID. ShouldCollide and ShouldCollideLocked
 * reinterpret the struct as a BodyFilter through the implicit operator and call that type's
 * methods, so both run against the same native pointer. Dispose passes the handle to the native
 * destroy call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IgnoreSingleBodyFilter, IgnoreSingleBodyFilter.Handle>))]
public readonly struct IgnoreSingleBodyFilter : IDisposable, IInteropHandle<IgnoreSingleBodyFilter.Handle, IgnoreSingleBodyFilter>, INullable
{
    //
    // Summary:
    //     Constructor
    public static IgnoreSingleBodyFilter Create(uint bodyID)
    {
        return Jolt.PInvoke.IgnoreSingleBodyFilter_Create(bodyID);
    }

    /// <inheritdoc cref="BodyFilter.ShouldCollide"/>
    public bool ShouldCollide(uint bodyID)
    {
        return ((BodyFilter)this).ShouldCollide(bodyID);
    }

    public static implicit operator BodyFilter(IgnoreSingleBodyFilter value)
    {
        // Unsafe.BitCast copies the raw bits of this struct into a BodyFilter, which requires both
        // types to be the same size; the result carries the identical handle rather than a new
        // native object.
        return Unsafe.BitCast<IgnoreSingleBodyFilter, BodyFilter>(value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IgnoreSingleBodyFilter_Destroy(this);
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
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator IgnoreSingleBodyFilter(void* ptr)
    {
        return new IgnoreSingleBodyFilter { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
