using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ReversedShapeFilter, ReversedShapeFilter.Handle>))]
public readonly struct ReversedShapeFilter : IDisposable, IInteropHandle<ReversedShapeFilter.Handle, ReversedShapeFilter>, INullable
{
    /// <summary>
    /// Creates a reversed shape filter. The callbacks forwarded to the specified filter receive the shapes and body IDs in the
    /// opposite order of the order in which you're querying.
    /// </summary>
    /// <param name="filter" >Filter to forward the callbacks to (with reversed arguments).</param>
    public static ReversedShapeFilter Create(ShapeFilter filter)
    {
        // Only the handle of the inner filter is passed in, so it must stay alive for as long as
        // this reversed filter is in use.
        return Jolt.PInvoke.ReversedShapeFilter_Create(filter);
    }

    /// <summary>
    /// Returns <c>true</c> if the shape should be collided with, <c>false</c> otherwise.
    /// </summary>
    /// <param name="shape2">Shape with which the collision happens.</param>
    /// <param name="subShapeIDOfShape2">Sub shape ID relative to Shape 2 (which shape part collided).</param>
    public bool ShouldCollide(Shape shape2, uint subShapeIDOfShape2)
    {
        // Dispatches through the base ShapeFilter handle so the native virtual call applies the
        // reversal.
        return ((ShapeFilter)this).ShouldCollide(shape2, subShapeIDOfShape2);
    }

    /// <summary>
    /// Returns <c>true</c> if the shape should be collided with, <c>false</c> otherwise.
    /// </summary>
    /// <param name="shape1">First shape.</param>
    /// <param name="subShapeIDOfShape1">Sub part of first shape.</param>
    /// <param name="shape2">Second shape.</param>
    /// <param name="subShapeIDOfShape2">Sub part of second shape.</param>
    public bool ShouldCollide(Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2)
    {
        return ((ShapeFilter)this).ShouldCollide(shape1, subShapeIDOfShape1, shape2, subShapeIDOfShape2);
    }

    /// <summary>
    /// A bit cast works because both structs wrap only a pointer-sized handle; any field added to
    /// either struct would break this reinterpretation.
    /// </summary>
    public static implicit operator ShapeFilter(ReversedShapeFilter value) => Unsafe.BitCast<ReversedShapeFilter, ShapeFilter>(value);

    /// <summary>
    /// Destroys the reversed shape filter.
    /// </summary>
    public void Dispose()
    {
        // The wrapped filter passed to Create is not destroyed here and keeps its own lifetime.
        Jolt.PInvoke.ReversedShapeFilter_Destroy(this);
    }

    /// <summary>
    /// These accessors go through the base filter, so the stored body ID is shared state on the
    /// ShapeFilter object.
    /// </summary>
    public uint GetBodyID2() => ((ShapeFilter)this).GetBodyID2();
    public void SetBodyID2(uint value) => ((ShapeFilter)this).SetBodyID2(value);

    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value is 0;
    public static unsafe implicit operator ReversedShapeFilter(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
