/*
 * Wraps a native simulation shape filter behind a value handle. Create obtains one, ShouldCollide
 * passes two bodies with their shapes and sub-shape IDs to native code for a collide decision, and
 * Dispose destroys it.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SimShapeFilter, SimShapeFilter.Handle>))]
public readonly struct SimShapeFilter : IDisposable, IInteropHandle<SimShapeFilter.Handle, SimShapeFilter>, INullable
{
    public static SimShapeFilter Create()
    {
        return Jolt.PInvoke.SimShapeFilter_Create();
    }

    public bool ShouldCollide(Body body1, Shape shape1, uint subShapeIDOfShape1, Body body2, Shape shape2, uint subShapeIDOfShape2)
    {
        // The native return value is turned into the result by an explicit cast to bool, and each
        // shape travels beside its own body and sub-shape ID, in the order given.
        return (bool)Jolt.PInvoke.SimShapeFilter_ShouldCollide(this, body1, shape1, subShapeIDOfShape1, body2, shape2, subShapeIDOfShape2);
    }

    public void Dispose()
    {
        Jolt.PInvoke.SimShapeFilter_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator SimShapeFilter(void* ptr)
    {
        return new SimShapeFilter { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
