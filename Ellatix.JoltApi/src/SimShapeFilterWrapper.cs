/*
 * Wraps a native object built from a SimShapeFilter and a first body, so later checks need only
 * the remaining arguments. Create fixes the filter and body1, SetBody2 supplies the second body,
 * and the two ShouldCollide overloads ask native code about shape pairs. GetFilter returns a
 * ShapeFilter handle obtained from it.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SimShapeFilterWrapper, SimShapeFilterWrapper.Handle>))]
public readonly struct SimShapeFilterWrapper : IDisposable, IInteropHandle<SimShapeFilterWrapper.Handle, SimShapeFilterWrapper>, INullable
{
    /// <summary>
    /// Dispose below calls only the wrapper's destroy function and never the filter's, so the
    /// filter handed in here keeps its own separate Dispose.
    /// </summary>
    public static SimShapeFilterWrapper Create(SimShapeFilter filter, Body body1)
    {
        return Jolt.PInvoke.SimShapeFilterWrapper_Create(filter, body1);
    }

    public bool ShouldCollide(Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2)
    {
        return (bool)Jolt.PInvoke.SimShapeFilterWrapper_ShouldCollide(this, shape1, subShapeIDOfShape1, shape2, subShapeIDOfShape2);
    }

    public bool ShouldCollide(Shape shape2, uint subShapeIDOfShape2)
    {
        return (bool)Jolt.PInvoke.SimShapeFilterWrapper_ShouldCollide_2(this, shape2, subShapeIDOfShape2);
    }

    public void SetBody2(Body body2)
    {
        Jolt.PInvoke.SimShapeFilterWrapper_SetBody2(this, body2);
    }

    public ShapeFilter GetFilter()
    {
        return Jolt.PInvoke.SimShapeFilterWrapper_GetFilter(this);
    }

    public void Dispose()
    {
        Jolt.PInvoke.SimShapeFilterWrapper_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator SimShapeFilterWrapper(void* ptr)
    {
        return new SimShapeFilterWrapper { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
