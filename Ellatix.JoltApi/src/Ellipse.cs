/*
 * Wraps a native two-dimensional ellipse in a pointer-sized handle: Create builds it from a and b,
 * the point queries send the handle and a float2 to native code, and Dispose destroys it.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using float3 = Ellatix.Numerics.float3;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Ellipse, Ellipse.Handle>))]
public readonly unsafe partial struct Ellipse : IDisposable, IInteropHandle<Ellipse.Handle, Ellipse>, INullable
{
    public static Ellipse Create(float a, float b)
    {
        return Jolt.PInvoke.Ellipse_Create(a, b);
    }

    public bool IsInside(float2 point)
    {
        return Jolt.PInvoke.Ellipse_IsInside(this, point);
    }

    public float2 GetClosestPoint(float2 point)
    {
        // The native call fills an out parameter instead of returning a value; the wrapper turns
        // that into a plain return value, as GetNormal does.
        Jolt.PInvoke.Ellipse_GetClosestPoint(this, point, out float2 __result0);
        return __result0;
    }

    public float2 GetNormal(float2 point)
    {
        Jolt.PInvoke.Ellipse_GetNormal(this, point, out float2 __result0);
        return __result0;
    }

    public void Dispose()
    {
        Jolt.PInvoke.Ellipse_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator Ellipse(void* ptr) => new Ellipse { Pointer = new Handle((nint)ptr) };
}
