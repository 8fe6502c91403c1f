using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native body draw filter, which decides which bodies the debug renderer draws. The
/// default value is a zero handle, meaning every body is drawn.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BodyDrawFilter, BodyDrawFilter.Handle>))]
public readonly struct BodyDrawFilter : IInteropHandle<BodyDrawFilter.Handle, BodyDrawFilter>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BodyDrawFilter(void* ptr) => new BodyDrawFilter { Pointer = new Handle((nint)ptr) };
}
