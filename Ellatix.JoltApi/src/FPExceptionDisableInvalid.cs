using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::FPExceptionDisableInvalid' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FPExceptionDisableInvalid, FPExceptionDisableInvalid.Handle>))]
public readonly struct FPExceptionDisableInvalid : IDisposable, IInteropHandle<FPExceptionDisableInvalid.Handle, FPExceptionDisableInvalid>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableInvalid_Create" />
    public static FPExceptionDisableInvalid Create() => Jolt.PInvoke.FPExceptionDisableInvalid_Create();

    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableInvalid_Destroy" />
    public void Dispose() => Jolt.PInvoke.FPExceptionDisableInvalid_Destroy(this);

    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableInvalid *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableInvalid *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// No null check is done here, and Dispose calls the native destroy even for a null handle, so
    /// dispose only handles returned by Create and only once.
    /// </summary>
    public static unsafe implicit operator FPExceptionDisableInvalid(void* ptr) => new() { Pointer = new((nint)ptr) };
}
