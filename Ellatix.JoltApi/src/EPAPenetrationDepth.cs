/*
 * Exposes a native EPA penetration-depth object as a struct holding only its pointer, so every
 * copy refers to one native object. Create obtains the pointer natively and Dispose passes it back
 * for destruction.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<EPAPenetrationDepth, EPAPenetrationDepth.Handle>))]
public readonly unsafe partial struct EPAPenetrationDepth : IDisposable, IInteropHandle<EPAPenetrationDepth.Handle, EPAPenetrationDepth>, INullable
{
    public static EPAPenetrationDepth Create()
    {
        return Jolt.PInvoke.EPAPenetrationDepth_Create();
    }

    public void Dispose()
    {
        Jolt.PInvoke.EPAPenetrationDepth_Destroy(this);
    }

    /// <summary>
    /// Backed by int, with values 0, 1 and 2 in declaration order.
    /// </summary>
    public enum Status : int
    {
        NotColliding,
        Colliding,
        Indeterminate
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator EPAPenetrationDepth(void* ptr) => new EPAPenetrationDepth { Pointer = new Handle((nint)ptr) };
}
