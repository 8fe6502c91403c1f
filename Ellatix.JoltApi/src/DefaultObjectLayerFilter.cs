namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;

/// <summary>
/// A filter class that is used by CollideShape and CollidePoint to filter out specific object layers.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DefaultObjectLayerFilter, DefaultObjectLayerFilter.Handle>))]
public readonly struct DefaultObjectLayerFilter : IDisposable, IInteropHandle<DefaultObjectLayerFilter.Handle, DefaultObjectLayerFilter>, INullable
{
    /// <summary>
    /// param objectLayerPairFilter The filter that will be used to determine if two object layers should collide.
    /// </summary>
    public static DefaultObjectLayerFilter Create(ObjectLayerPairFilter objectLayerPairFilter, ushort layer)
    {
        // The returned struct only wraps the native handle; it must be disposed exactly once,
        // since Dispose destroys the native object without a null check.
        return Jolt.PInvoke.DefaultObjectLayerFilter_Create(objectLayerPairFilter, layer);
    }

    /// <summary>
    /// Checks whether objects of the given layer should be tested against.
    /// </summary>
    public bool ShouldCollide(ushort layer)
    {
        // Forwards through the base-class view of the same handle, so the native object is shared,
        // not copied.
        return ((ObjectLayerFilter)this).ShouldCollide(layer);
    }

    /// <summary>
    /// Returns the base class.
    /// </summary>
    public static implicit operator ObjectLayerFilter(DefaultObjectLayerFilter value)
    {
        // BitCast reinterprets the struct bits; this only holds while both structs carry nothing
        // but the same single handle field.
        return Unsafe.BitCast<DefaultObjectLayerFilter, ObjectLayerFilter>(value);
    }

    /// <summary>
    /// Destroys the instance.
    /// </summary>
    public void Dispose()
    {
        // Unlike the reference-counted wrappers, this destroys directly and does not skip a null
        // handle, so calling it twice or on a default struct reaches native code with a stale or
        // zero pointer.
        Jolt.PInvoke.DefaultObjectLayerFilter_Destroy(this);
    }

    /// <summary>
    /// The native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks whether the native handle is null.
    /// </summary>
    public bool IsNull()
    {
        // A default-initialised struct has a zero handle and reports as null.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a native pointer.
    /// </summary>
    public static unsafe implicit operator DefaultObjectLayerFilter(void* ptr)
    {
        // No ownership is taken here; the caller decides whether this wrapper later disposes the
        // pointer.
        return new DefaultObjectLayerFilter { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
