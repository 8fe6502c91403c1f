using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::FPExceptionDisableOverflow' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FPExceptionDisableOverflow, FPExceptionDisableOverflow.Handle>))]
public readonly struct FPExceptionDisableOverflow : IDisposable, IInteropHandle<FPExceptionDisableOverflow.Handle, FPExceptionDisableOverflow>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableOverflow_Create" />
    public static FPExceptionDisableOverflow Create() => Jolt.PInvoke.FPExceptionDisableOverflow_Create();

    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableOverflow_Destroy" />
    public void Dispose() => Jolt.PInvoke.FPExceptionDisableOverflow_Destroy(this);

    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableOverflow *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableOverflow *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Unchecked pointer wrap; each Create should be paired with exactly one Dispose, ideally in a
    /// using block so the previous exception mask comes back.
    /// </summary>
    public static unsafe implicit operator FPExceptionDisableOverflow(void* ptr) => new() { Pointer = new((nint)ptr) };
}
