/*
 * Wraps a native filter built from one body ID plus another BodyFilter passed to Create. Collision
 * queries reinterpret this struct as a BodyFilter and call into it, and Dispose hands the handle
 * to the native destroy call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<IgnoreSingleBodyFilterChained, IgnoreSingleBodyFilterChained.Handle>))]
public readonly struct IgnoreSingleBodyFilterChained : IDisposable, IInteropHandle<IgnoreSingleBodyFilterChained.Handle, IgnoreSingleBodyFilterChained>, INullable
{
    //
    // Summary:
    //     Constructor
    public static IgnoreSingleBodyFilterChained Create(uint bodyID, BodyFilter filter)
    {
        // This struct stores only its own Pointer and keeps no managed copy of filter or bodyID;
        // anything retained lives on the native side.
        return Jolt.PInvoke.IgnoreSingleBodyFilterChained_Create(bodyID, filter);
    }

    /// <inheritdoc cref="BodyFilter.ShouldCollide"/>
    public bool ShouldCollide(uint bodyID)
    {
        return ((BodyFilter)this).ShouldCollide(bodyID);
    }

    //
    // Summary:
    //     Should we collide with this body.
    public bool ShouldCollideLocked(Body body)
    {
        return ((BodyFilter)this).ShouldCollideLocked(body);
    }

    public static implicit operator BodyFilter(IgnoreSingleBodyFilterChained value)
    {
        // BitCast reinterprets the bits, so the BodyFilter and this struct hold the same pointer
        // and no native call is made for the conversion.
        return Unsafe.BitCast<IgnoreSingleBodyFilterChained, BodyFilter>(value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.IgnoreSingleBodyFilterChained_Destroy(this);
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

    public static unsafe implicit operator IgnoreSingleBodyFilterChained(void* ptr)
    {
        return new IgnoreSingleBodyFilterChained { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
