using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::FPExceptionDisableDivByZero' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FPExceptionDisableDivByZero, FPExceptionDisableDivByZero.Handle>))]
public readonly struct FPExceptionDisableDivByZero : IDisposable, IInteropHandle<FPExceptionDisableDivByZero.Handle, FPExceptionDisableDivByZero>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableDivByZero_Create" />
    public static FPExceptionDisableDivByZero Create() => Jolt.PInvoke.FPExceptionDisableDivByZero_Create();

    /// <inheritdoc cref="Jolt.PInvoke.FPExceptionDisableDivByZero_Destroy" />
    public void Dispose() => Jolt.PInvoke.FPExceptionDisableDivByZero_Destroy(this);

    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableDivByZero *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::FPExceptionDisableDivByZero *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps the pointer unchecked. Dispose destroys unconditionally, so only dispose handles that
    /// came from Create, and only once, to restore the exception state.
    /// </summary>
    public static unsafe implicit operator FPExceptionDisableDivByZero(void* ptr) => new() { Pointer = new((nint)ptr) };
}
