/*
 * Creates and owns a native broad-phase layer filter built from an object-vs-broad-phase filter
 * and an object layer. ShouldCollide forwards through the BroadPhaseLayerFilter view produced by
 * the implicit conversion, and Dispose destroys the native object rather than releasing a
 * reference.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DefaultBroadPhaseLayerFilter, DefaultBroadPhaseLayerFilter.Handle>))]
public readonly partial struct DefaultBroadPhaseLayerFilter : IDisposable, IInteropHandle<DefaultBroadPhaseLayerFilter.Handle, DefaultBroadPhaseLayerFilter>, INullable
{
    /// <summary>
    /// The object layer is passed as a ushort, while ShouldCollide takes a byte broad-phase layer;
    /// the returned struct owns the native filter until Dispose.
    /// </summary>
    public static DefaultBroadPhaseLayerFilter Create(ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ushort layer)
    {
        return PInvoke.DefaultBroadPhaseLayerFilter_Create(objectVsBroadPhaseLayerFilter, layer);
    }
    
    public bool ShouldCollide(byte layer)
    {
        return ((BroadPhaseLayerFilter) this).ShouldCollide(layer);
    }
    
    public static implicit operator BroadPhaseLayerFilter(DefaultBroadPhaseLayerFilter value) =>
        Unsafe.BitCast<DefaultBroadPhaseLayerFilter, BroadPhaseLayerFilter>(value);
    
    public void Dispose()
    {
        PInvoke.DefaultBroadPhaseLayerFilter_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator DefaultBroadPhaseLayerFilter(void* ptr) => new DefaultBroadPhaseLayerFilter { Pointer = new Handle((nint)ptr) };
}
