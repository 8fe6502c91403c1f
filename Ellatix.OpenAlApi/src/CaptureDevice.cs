namespace Ellatix.OpenAlApi;

using System;
using Ellatix.Interop;

/// <summary>
/// A capture device with AL_EXT_CAPTURE.
///
/// Create with <see cref="Alc.CaptureOpen"/> or the <c>Alc.TryCapture…Device</c> methods.
/// </summary>
public sealed class CaptureDevice : IDisposable, INullable
{
    /// <summary>
    /// Fixed at construction from the capture format; Samples uses it to size-check caller buffers.
    /// </summary>
    private readonly int _bytesPerFrame;
    /// <summary>
    /// Cached on first read and kept after closing, though the getter still throws once the handle
    /// is null.
    /// </summary>
    private string? _specifier;

    /// <summary>
    /// The raw handle.
    /// </summary>
    public AlcCaptureDevice Handle { get; private set; }

    /// <summary>
    /// No handle validation; use <see cref="Alc.CaptureOpen(string?, int, AlFormat)"/> to guarantee a handle.
    /// </summary>
    internal CaptureDevice(AlcCaptureDevice handle, int bytesPerFrame)
    {
        Handle = handle;
        _bytesPerFrame = bytesPerFrame;
    }

    /// <summary>
    /// Get the valid, non-null handle.
    /// </summary>
    /// <exception cref="ObjectDisposedException">when the capture device is null.</exception>
    private AlcCaptureDevice CheckedHandle
    {
        get
        {
            // A closed or disposed device has a null handle, so this reports it as disposed.
            ObjectDisposedException.ThrowIf(IsNull(), this);
            return Handle;
        }
    }

    /// <inheritdoc />
    public bool IsNull() => Handle.IsNull();

    /// <summary>
    /// AL_EXT_CAPTURE.
    /// </summary>
    /// <exception cref="ObjectDisposedException">when the capture device is null.</exception>
    public string Specifier
    {
        get
        {
            ObjectDisposedException.ThrowIf(IsNull(), this);
            // Queried only once; later reads return the cached string.
            return _specifier ??= Alc.GetString(Handle, AlcGetString.CaptureDeviceSpecifier);
        }
    }

    /// <summary>
    /// Get the amount of samples available in the capture ring buffer.
    /// </summary>
    /// <exception cref="ObjectDisposedException">when the capture device is null.</exception>
    public int AvailableSamples => Alc.GetInteger(CheckedHandle, AlcInteger.CaptureSamples);

    /// <summary>Get the ALC error.</summary>
    public AlcError GetError()
    {
        ObjectDisposedException.ThrowIf(IsNull(), this);
        return Alc.GetError(Handle);
    }

    /// <summary>
    /// <see cref="Alc.ThrowIfError(AlcCaptureDevice)"/> using this capture device.
    /// </summary>
    /// <exception cref="AlcException">if there is an error.</exception>
    public void ThrowIfError()
    {
        ObjectDisposedException.ThrowIf(IsNull(), this);
        Alc.ThrowIfError(Handle);
    }

    /// <summary>Start capturing.</summary>
    public void Start() => Alc.PInvoke.CaptureStart(CheckedHandle);

    /// <summary>Stop capturing.</summary>
    public void Stop() => Alc.PInvoke.CaptureStop(CheckedHandle);

    /// <summary>
    /// Capture the requested number of samples into <paramref name="buffer"/>.
    ///
    /// Ensure <paramref name="samples"/> does not exceed <see cref="AvailableSamples"/>.
    /// </summary>
    /// <param name="buffer">The caller must ensure the buffer is able to hold <paramref name="samples"/>
    /// frames of samples based on the <see cref="AlFormat"/> given during the capture device creation.</param>
    /// <param name="samples">The amount of samples to capture.</param>
    /// <exception cref="ObjectDisposedException">when the capture device is null.</exception>
    /// <exception cref="ArgumentOutOfRangeException">when <paramref name="samples"/> is negative.</exception>
    /// <exception cref="ArgumentException">when the buffer cannot store the requested number of samples.</exception>
    public unsafe void Samples(Span<byte> buffer, int samples)
    {
        ObjectDisposedException.ThrowIf(IsNull(), this);
        // Validate before pinning so the native call never writes past the end of the span.
        CheckBufferLength(_bytesPerFrame, samples, buffer.Length);

        // An empty span pins a null pointer; this happens only when samples is zero or the frame
        // size is zero.
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            Alc.PInvoke.CaptureSamples(Handle, pBuffer, samples);
        }
    }

    /// <summary>
    /// Close this capture device. <see cref="Specifier"/> will remain available until disposal.
    /// </summary>
    /// <exception cref="ObjectDisposedException">when the capture device is null.</exception>
    /// <exception cref="AlcException">when alcCaptureCloseDevice fails.</exception>
    public void Close()
    {
        ObjectDisposedException.ThrowIf(IsNull(), this);

        // CloseCore nulls the handle even on failure, so a failed Close still leaves the object
        // closed.
        if (!CloseCore())
            throw new AlcException(Alc.GetError(), "alcCaptureCloseDevice failed.");
    }

    /// <summary>Close the capture device and drop the handle.</summary>
    public void Dispose()
    {
        // Makes repeated Dispose calls, or Dispose after Close, a no-op.
        if (IsNull()) return;

        // The result is discarded because Dispose must not throw.
        _ = CloseCore();
    }

    /// <summary>Close the handle and set it to null.</summary>
    /// <returns>Whether alcCaptureCloseDevice returned true or not.</returns>
    private bool CloseCore()
    {
        // Bool8 converts to bool for the return value.
        Bool8 success = Alc.PInvoke.CaptureCloseDevice(Handle);
        // Cleared whatever the native result, so no later call can reuse a closed handle.
        Handle = AlcCaptureDevice.Null;
        return success;
    }

    /// <inheritdoc cref="Handle" />
    public static implicit operator AlcCaptureDevice(CaptureDevice capture) => capture.Handle;

    /// <summary>
    /// Bytes of storage per sample frame for the given format.
    /// </summary>
    /// <param name="format">The format.</param>
    internal static int? FrameSize(AlFormat format) => format switch
    {
        AlFormat.Mono8 => 1,
        AlFormat.Mono16 => 2,
        AlFormat.Stereo8 => 2,
        AlFormat.Stereo16 => 4,
        _ => null,
    };

    /// <summary>
    /// Throws <see cref="ArgumentException"/> when <paramref name="bufferLength"/> cannot hold
    /// <paramref name="samples"/> frames of the given size.
    /// </summary>
    /// <remarks>Perform the multiplication in 64-bit to not overflow 32-bit arithmetic.</remarks>
    internal static void CheckBufferLength(int bytesPerFrame, int samples, int bufferLength)
    {
        // Zero samples passes and needs zero bytes.
        ArgumentOutOfRangeException.ThrowIfNegative(samples);
        // Widened to 64 bits: 100000000 samples at 4 bytes is 400000000, but 1000000000 at 4 would
        // overflow int.
        if (bufferLength < (long)samples * bytesPerFrame)
        {
            throw new ArgumentException(
                $"buffer must hold at least {samples} * {bytesPerFrame} = {(long)samples * bytesPerFrame} bytes, but was {bufferLength}.",
                "buffer");
        }
    }

}
