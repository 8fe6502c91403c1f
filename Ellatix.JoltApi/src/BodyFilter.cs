using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native body filter, the base of the Ignore*BodyFilter types. The default value is a
/// zero handle, which the queries take as "no filter".
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BodyFilter, BodyFilter.Handle>))]
public readonly struct BodyFilter : IInteropHandle<BodyFilter.Handle, BodyFilter>, INullable
{
    /// <summary>
    /// Should we collide with this body.
    /// </summary>
    public bool ShouldCollide(uint bodyID) => Jolt.PInvoke.BodyFilter_ShouldCollide(this, bodyID);

    /// <summary>
    /// Should we collide with this body, called with the body locked.
    /// </summary>
    public bool ShouldCollideLocked(Body body) => Jolt.PInvoke.BodyFilter_ShouldCollideLocked(this, body);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BodyFilter(void* ptr) => new BodyFilter { Pointer = new Handle((nint)ptr) };
}
