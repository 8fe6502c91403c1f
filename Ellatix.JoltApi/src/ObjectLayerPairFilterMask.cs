/*
 * Wraps a native mask-based pair filter and also exposes static native helpers that work on layer
 * values without any instance. An instance can stand in for an ObjectLayerPairFilter through an
 * implicit bit-level conversion that keeps the same handle.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectLayerPairFilterMask, ObjectLayerPairFilterMask.Handle>))]
public readonly partial struct ObjectLayerPairFilterMask : IDisposable, IInteropHandle<ObjectLayerPairFilterMask.Handle, ObjectLayerPairFilterMask>, INullable
{
    public static ObjectLayerPairFilterMask Create()
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_Create();
    }

    /// <summary>
    /// Static and computed natively from its two arguments, so layer values can be built before any
    /// filter is created.
    /// </summary>
    public static ushort GetObjectLayer(uint group,
                                        uint mask = 0xFF)
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_GetObjectLayer(group, mask);
    }

    public static uint GetGroup(ushort objectLayer)
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_GetGroup(objectLayer);
    }

    /// <summary>
    /// Works on a given layer value; the parameterless GetMask further down calls a different
    /// native entry and takes no layer.
    /// </summary>
    public static uint GetMask(ushort objectLayer)
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_GetMask(objectLayer);
    }

    public bool ShouldCollide(ushort object1,
                              ushort object2)
    {
        return (bool)Jolt.PInvoke.ObjectLayerPairFilterMask_ShouldCollide(this, object1, object2);
    }

    public static uint GetNumBits()
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_GetNumBits();
    }

    public static uint GetMask()
    {
        return Jolt.PInvoke.ObjectLayerPairFilterMask_GetMask_2();
    }

    /// <summary>
    /// Unsafe.BitCast copies the bits of this single-handle struct into the base filter type, so
    /// the result holds the same Value and refers to the same native object; no new native filter
    /// is created. BitCast throws if the two types ever differ in size.
    /// </summary>
    public static implicit operator ObjectLayerPairFilter(ObjectLayerPairFilterMask value)
    {
        return Unsafe.BitCast<ObjectLayerPairFilterMask, ObjectLayerPairFilter>(value);
    }

    /// <summary>
    /// Uses the mask-specific native destroy entry; any base filter obtained by conversion carries
    /// this same handle.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.ObjectLayerPairFilterMask_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectLayerPairFilterMask(void* ptr) => new ObjectLayerPairFilterMask { Pointer = new Handle((nint)ptr) };
}
