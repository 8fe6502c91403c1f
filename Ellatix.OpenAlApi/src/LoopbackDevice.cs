namespace Ellatix.OpenAlApi;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A render-only device for offline rendering.
/// </summary>
public sealed class LoopbackDevice : IDisposable, INullable
{
   private readonly Device _device;

   /// <summary>
   /// Bytes per sample frame of the render format, captured at context creation.
   /// </summary>
   private int _bytesPerFrame;

   /// <summary>
   /// Opens a loopback device by device name.
   /// </summary>
   public static unsafe LoopbackDevice Open(string? deviceName = null)
   {
      using Utf8Buffer nameBuffer = new Utf8Buffer(deviceName, stackalloc byte[Utf8Buffer.StackBufferSize]);
      // The name buffer is pinned only during the open call. A null name passes a null pointer,
      // which selects the default device.
      AlcDevice device;
      fixed (byte* namePtr = nameBuffer.Span)
      {
         device = Alc.PInvoke.LoopbackOpenDeviceSOFT(namePtr);
      }

      if (device.IsNull())
         throw new AlcException(Alc.GetError(), "alcLoopbackOpenDeviceSOFT failed.");

      return new LoopbackDevice(device);
   }

   /// <summary>
   /// ALCdevice. Not owned; do not dispose it.
   /// </summary>
   public AlcDevice Handle => this._device.Handle;

   /// <summary>
   /// The inner Device is marked loopback-owned so that only this wrapper can close it.
   /// </summary>
   private LoopbackDevice(AlcDevice handle) => this._device = new Device(handle, ownedByLoopback: true);

   public bool IsNull() => this._device.IsNull();

   private AlcDevice CheckedHandle
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         return Handle;
      }
   }

   /// <summary>
   /// ALC_SOFT_loopback. Whether the device supports the given render format
   /// (channels as AlcChannelLayout; sampleType as AlcSampleType).
   /// </summary>
   public bool IsRenderFormatSupported(int frequency, AlcChannelLayout channels, AlcSampleType sampleType)
      => (bool)Alc.PInvoke.IsRenderFormatSupportedSOFT(CheckedHandle, frequency, (int)channels, (int)sampleType);

   /// <summary>
   /// Establishes a render context on this loopback device. Pass
   /// <see cref="AlcContextAttribute.Frequency"/>, <see cref="AlcContextAttribute.FormatChannels"/>
   /// and <see cref="AlcContextAttribute.FormatType"/> (<see cref="AlcSampleType"/>) attributes
   /// so <see cref="Render(Span{byte}, int)"/> knows what it produces.
   /// </summary>
   public Context CreateContext(Context.CreateInfo info = default)
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      Context context = _device.CreateContext(info);
      // The frame size is captured only after context creation, and it reflects the format the
      // device actually resolved. It is overwritten by each later CreateContext.
      _bytesPerFrame = QueryBytesPerFrame();
      return context;
   }

   /// <summary>
   /// Reads the device's current render format via OpenAL-Soft's extended device queries.
   /// </summary>
   private unsafe int QueryBytesPerFrame()
   {
      // The number of ambisonic channels for order N is (N+1)². For example, order 1 gives 4 and
      // order 3 gives 16.
      static int AmbisonicChannels(int order) => (order + 1) * (order + 1);
      int Query(int param) { int v = 0; Alc.PInvoke.GetIntegerv(Handle, param, 1, &v); return v; }

      // An unknown layout gives 0 channels, so the frame size becomes 0 and Render refuses to run.
      int channels = Query((int)AlcInteger.FormatChannelsSoft) switch
      {
         (int)AlcChannelLayout.Mono => 1,
         (int)AlcChannelLayout.Stereo => 2,
         (int)AlcChannelLayout.Quad => 4,
         (int)AlcChannelLayout.Surround51 => 6,
         (int)AlcChannelLayout.Surround61 => 7,
         (int)AlcChannelLayout.Surround71 => 8,
         (int)AlcChannelLayout.Bformat3d => AmbisonicChannels(Query((int)AlcInteger.AmbisonicOrderSoft)),
         _ => 0,
      };

      int bytes = Query((int)AlcInteger.FormatTypeSoft) switch
      {
         (int)AlcSampleType.Byte or (int)AlcSampleType.UnsignedByte => 1,
         (int)AlcSampleType.Short or (int)AlcSampleType.UnsignedShort => 2,
         (int)AlcSampleType.Int or (int)AlcSampleType.UnsignedInt or (int)AlcSampleType.Float => 4,
         _ => 0,
      };

      return channels * bytes;
   }

   /// <summary>
   /// Renders <paramref name="sampleFrames"/> frames into <paramref name="buffer"/> in the
   /// established render format (byte count = frames * channels * sample size, per the context's
   /// attributes). Then raises any exception captured from callbacks during the render on <em>your</em> thread.
   /// </summary>
   public unsafe void Render(Span<byte> buffer, int sampleFrames)
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      // Zero also covers an unrecognised channel layout or sample type, not only a missing
      // context.
      if (_bytesPerFrame == 0)
         throw new InvalidOperationException(
            "No render format is established. Create a context on this device (with Frequency/FormatChannels/FormatType attributes) before rendering.");
      // Must run before the native render, which writes exactly sampleFrames frames with no bounds
      // check of its own.
      CheckBufferLength(_bytesPerFrame, sampleFrames, buffer.Length);

      fixed (byte* pBuffer = buffer)
      {
         Alc.PInvoke.RenderSamplesSOFT(Handle, pBuffer, sampleFrames);
      }

      // Callback exceptions are rethrown here on the caller's thread after the native call
      // returns.
      Al.ThrowCallbackExceptions();
   }

   private static void CheckBufferLength(int bytesPerFrame, int sampleFrames, int bufferLength)
   {
      ArgumentOutOfRangeException.ThrowIfNegative(sampleFrames);
      // The product is computed in long to avoid overflow. For example, 1,000,000,000 frames at 8
      // bytes is 8e9, which exceeds int.
      if (bufferLength < (long)sampleFrames * bytesPerFrame)
         throw new ArgumentException(
            $"buffer must hold at least {sampleFrames} frames * {bytesPerFrame} bytes = {(long)sampleFrames * bytesPerFrame} bytes, but was {bufferLength}.",
            "buffer");
   }

   /// <summary>
   /// Renders frames into a buffer of 16-bit signed samples, then raises any exception captured from callbacks
   /// during the render on <em>your</em> thread.
   /// </summary>
   public void Render(Span<short> buffer, int sampleFrames) => Render(MemoryMarshal.AsBytes(buffer), sampleFrames);

   /// <summary>
   /// Renders frames into a buffer of 32-bit floats, then raises any exception captured from callbacks
   /// during the render on <em>your</em> thread.
   /// </summary>
   public void Render(Span<float> buffer, int sampleFrames) => Render(MemoryMarshal.AsBytes(buffer), sampleFrames);

   #region lifetime
   public void Close()
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      _device.CloseUnchecked();
   }
   public void Dispose() => _device.DisposeUnchecked();
   public static implicit operator AlcDevice(LoopbackDevice device) => device.Handle;
   #endregion
}
