/*
 * Wraps a native shape filter: Create allocates it, ShouldCollide and the body-ID accessors
 * forward to native code, and Dispose destroys it.
 */
using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

using PInvoke = Ellatix.JoltApi.Jolt.PInvoke;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ShapeFilter, ShapeFilter.Handle>))]
public readonly struct ShapeFilter : IDisposable, IInteropHandle<ShapeFilter.Handle, ShapeFilter>, INullable
{
    public static ShapeFilter Create()
    {
        return PInvoke.ShapeFilter_Create();
    }

    /// <summary>
    /// This overload tests only shape2, while the next overload tests a pair. Both return the
    /// native verdict unchanged.
    /// </summary>
    public bool ShouldCollide(Shape shape2, uint subShapeIDOfShape2)
    {
        return PInvoke.ShapeFilter_ShouldCollide(this, shape2, subShapeIDOfShape2);
    }

    public bool ShouldCollide(Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2)
    {
        return PInvoke.ShapeFilter_ShouldCollide_2(this, shape1, subShapeIDOfShape1, shape2, subShapeIDOfShape2);
    }

    public uint GetBodyID2()
    {
        return PInvoke.ShapeFilter_GetBodyID2(this);
    }

    public void SetBodyID2(uint value)
    {
        PInvoke.ShapeFilter_SetBodyID2(this, value);
    }

    /// <summary>
    /// Destroys without a null check, so it should run once per Create across all copies sharing
    /// the handle.
    /// </summary>
    public void Dispose()
    {
        PInvoke.ShapeFilter_Destroy(this);
    }

    public record struct Handle(nint Value) : IEquatable<Handle>;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ShapeFilter(void* ptr)
    {
        return new ShapeFilter { Pointer = new Handle((nint)ptr) };
    }
}
