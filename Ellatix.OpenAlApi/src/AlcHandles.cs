namespace Ellatix.OpenAlApi;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text.Unicode;
using Ellatix.Interop;

/// <summary>
/// An ALC device handle (<c>ALCdevice*</c>).
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AlcDevice, AlcDevice.Handle>))]
public readonly struct AlcDevice : INullable, IInteropHandle<AlcDevice.Handle, AlcDevice>
{
    /// <summary>
    /// The default value has a zero pointer, so IsNull reports true for it.
    /// </summary>
    public static AlcDevice Null => default;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Any pointer converts without a check, and a null pointer yields a handle equal to Null.
    /// </summary>
    public static unsafe implicit operator AlcDevice(void* ptr) => new AlcDevice { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// The native pointer value.
    /// </summary>
    public record struct Handle(nint Value);
}

/// <summary>
/// An ALC context handle (<c>ALCcontext*</c>).
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AlcContext, AlcContext.Handle>))]
public readonly struct AlcContext : INullable, IInteropHandle<AlcContext.Handle, AlcContext>
{
    /// <summary>
    /// Default is the null context; IsNull tests for a zero pointer value.
    /// </summary>
    public static AlcContext Null => default;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Converts any raw pointer unchecked; passing null gives Null.
    /// </summary>
    public static unsafe implicit operator AlcContext(void* ptr) => new AlcContext { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// The native pointer value.
    /// </summary>
    public record struct Handle(nint Value);
}

/// <summary>
/// A capture device handle (<c>ALCdevice*</c> owned by a capture device).
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AlcCaptureDevice, AlcCaptureDevice.Handle>))]
public readonly struct AlcCaptureDevice : INullable, IInteropHandle<AlcCaptureDevice.Handle, AlcCaptureDevice>
{
    /// <summary>
    /// Default is the null capture handle, the state CaptureDevice holds after closing.
    /// </summary>
    public static AlcCaptureDevice Null => default;

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// No validation happens here, so a null pointer from a failed open stays null and must be
    /// tested with IsNull.
    /// </summary>
    public static unsafe implicit operator AlcCaptureDevice(void* ptr) => new AlcCaptureDevice { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// The native pointer value.
    /// </summary>
    public record struct Handle(nint Value);
}
