/*
 * Wraps a native GJK closest-point object as an owning handle. Create gets it from the native side
 * and Dispose destroys it. The struct holds only the raw pointer, so copies share one native
 * object and it must be disposed once.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GJKClosestPoint, GJKClosestPoint.Handle>))]
public readonly struct GJKClosestPoint : IDisposable, IInteropHandle<GJKClosestPoint.Handle, GJKClosestPoint>, INullable
{
    public static GJKClosestPoint Create()
    {
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GJKClosestPoint_Create());
    }

    public void Dispose()
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GJKClosestPoint_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero pointer counts as null, and the pointer is not checked in any other way.
    /// </summary>
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator GJKClosestPoint(void* ptr)
    {
        return new GJKClosestPoint { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
