namespace Ellatix.OpenAlApi;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance.Buffers;

/// <summary>
/// A hardware audio device. Owns the device's <see cref="Efx"/> table.
/// An <c>ALCdevice</c> (OpenAL-Soft's <c>DeviceBase</c>).
/// </summary>
public sealed class Device : IDisposable, INullable
{
   /// <summary>
   /// Set by LoopbackDevice ctor.
   /// </summary>
   private readonly bool _ownedByLoopback;

   /// <summary>
   /// Device-wide EFX cache.
   /// </summary>
   private Efx? _efx;

   /// <summary>
   /// Cached device specifier.
   /// </summary>
   private string? _specifier;

   /// <summary>
   /// Cached all-devices specifier.
   /// </summary>
   private string? _allDevicesSpecifier;

   /// <summary>
   /// Cached extension list.
   /// </summary>
   private ReadOnlyCollection<string>? _extensions;

   /// <summary>
   /// Cached HRTF specifier list.
   /// </summary>
   private ReadOnlyCollection<string>? _hrtfSpecifiers;

   /// <summary>
   /// Cached major version.
   /// </summary>
   private int? _majorVersion;

   /// <summary>
   /// Cached minor version.
   /// </summary>
   private int? _minorVersion;

   /// <summary>
   /// The native device handle. May be null if the device has been disposed.
   /// </summary>
   public AlcDevice Handle { get; private set; }

   internal Device(AlcDevice handle, bool ownedByLoopback = false)
   {
      Handle = handle;
      _ownedByLoopback = ownedByLoopback;
   }

   private AlcDevice CheckedHandle
   {
      get
      {
         ThrowIfDisposed();
         return Handle;
      }
   }

   internal void ThrowIfDisposed()
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
   }

   /// <summary>
   /// Created lazily and kept for this device's lifetime. Reset and Reopen invalidate its caches
   /// instead of replacing it.
   /// </summary>
   public Efx Efx
   {
      get
      {
         ThrowIfDisposed();
         return _efx ??= new Efx(this);
      }
   }

   public bool IsNull() => Handle.IsNull();

   /// <summary>
   /// ALC_DEVICE_SPECIFIER device name.
   /// </summary>
   public string? Specifier
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         // Cached after the first query. Reopen clears this cache because the device name can
         // change.
         return _specifier ??= Alc.GetString(Handle, AlcGetString.DeviceSpecifier);
      }
   }

   /// <summary>
   /// ALC_ALL_DEVICES_SPECIFIER device name.
   /// </summary>
   public string? AllDevicesSpecifier
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         return _allDevicesSpecifier ??= Alc.GetString(Handle, AlcGetString.AllDevicesSpecifier);
      }
   }

   /// <summary>
   /// Device extensions.
   /// </summary>
   public IReadOnlyList<string> Extensions
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         if (_extensions is null)
         {
            var extensions = Alc.GetString(Handle, AlcGetString.Extensions);
            // The native extension list is space-separated. A null or empty result yields an empty
            // list.
            _extensions = Array.AsReadOnly(string.IsNullOrEmpty(extensions) ? Array.Empty<string>() : extensions.Split(' ', StringSplitOptions.RemoveEmptyEntries));
         }
         return _extensions;
      }
   }

   /// <summary>
   /// ALC_MAJOR_VERSION.
   /// </summary>
   public int MajorVersion
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         // The version is cached and is not cleared by Reset or Reopen.
         if (_majorVersion is int cached) return cached;

         int version = Alc.GetInteger(Handle, AlcInteger.MajorVersion);
         _majorVersion = version;
         return version;
      }
   }

   /// <summary>
   /// ALC_MINOR_VERSION.
   /// </summary>
   public int MinorVersion
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         if (_minorVersion is int cached) return cached;

         int version = Alc.GetInteger(Handle, AlcInteger.MinorVersion);
         _minorVersion = version;
         return version;
      }
   }

   /// <summary>
   /// Current resolved device attributes as <c>(attribute, value)</c> pairs.
   /// Empty if the device has no attributes or if they are not currently valid.
   /// </summary>
   public unsafe (AlcContextAttribute Attribute, int Value)[] Attributes
   {
      get
      {
         // The size counts ints, not pairs, and may include a trailing 0 terminator.
         int size = Alc.GetInteger(this.CheckedHandle, AlcInteger.AttributesSize);
         // Zero or negative means the attributes are unavailable, so an empty array is returned.
         if (size <= 0) return Array.Empty<(AlcContextAttribute, int)>();

         using SpanOwner<int> spanOwner = SpanOwner<int>.Allocate(size);
         Span<int> values = spanOwner.Span;
         fixed (int* ptr = values)
         {
            Alc.PInvoke.GetIntegerv(this.Handle, (int)AlcInteger.AllAttributes, size, ptr);
         }

         // A trailing zero terminator is dropped. For example, size 7 ending in 0 gives count 6,
         // which is 3 pairs. An odd count leaves the last value unused because of integer
         // division.
         int count = values[size - 1] == 0 ? size - 1 : size;
         (AlcContextAttribute, int)[] pairs = new (AlcContextAttribute, int)[count / 2];
         for (int i = 0; i < pairs.Length; i++)
         {
            pairs[i] = ((AlcContextAttribute)values[i * 2], values[i * 2 + 1]);
         }
         return pairs;
      }
   }

   /// <summary>
   /// Whether ALC extension is available.
   /// </summary>
   public bool IsExtensionPresent(string name) => Alc.IsExtensionPresent(this.CheckedHandle, name);

   public unsafe void* GetProcAddress(string name) => Alc.GetProcAddress(this.CheckedHandle, name);

   /// <summary>
   /// The first pending error. Use <see cref="ThrowIfError"/> to raise one.
   /// </summary>
   public AlcError GetError()
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      return Alc.GetError(Handle);
   }

   /// <summary>
   /// Converts any pending error into an exception. Pending errors are sticky — until you call this,
   /// subsequent failures may be misattributed to an earlier one.
   /// </summary>
   public void ThrowIfError()
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      Alc.ThrowIfError(Handle);
   }

   /// <summary>
   /// Creates a context on this device from attribute/value pairs. Throws on native failure.
   /// </summary>
   public Context CreateContext(Context.CreateInfo info = default)
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);
      return new Context(this, info);
   }

   /// <summary>
   /// ALC_SOFT_pause_device.
   /// </summary>
   public void Pause() => Alc.PInvoke.DevicePauseSOFT(CheckedHandle);

   /// <summary>
   /// ALC_SOFT_pause_device.
   /// </summary>
   public void Resume() => Alc.PInvoke.DeviceResumeSOFT(CheckedHandle);

   /// <summary>
   /// ALC_CONNECTED.
   /// </summary>
   public bool Connected => Alc.GetInteger(CheckedHandle, AlcInteger.Connected) != 0;

   /// <summary>
   /// ALC_SOFT_device_clock.
   /// </summary>
   public unsafe long ClockTime
   {
      get
      {
         long time = 0;
         // One 64-bit value is written, and the result stays 0 if the native call writes nothing.
         Alc.PInvoke.GetInteger64vSOFT(CheckedHandle, AlcInteger64.DeviceClock, 1, &time);
         return time;
      }
   }

   /// <summary>
   /// ALC_SOFT_device_clock.
   /// </summary>
   public unsafe long Latency
   {
      get
      {
         long latency = 0;
         Alc.PInvoke.GetInteger64vSOFT(CheckedHandle, AlcInteger64.DeviceLatency, 1, &latency);
         return latency;
      }
   }

   /// <summary>
   /// ALC_SOFT_device_clock.
   /// </summary>
   public unsafe AlcClockLatency ClockLatency
   {
      get
      {
         long* values = stackalloc long[2];
         // A single query returns clock and latency sampled together, so the two values are
         // consistent with each other.
         Alc.PInvoke.GetInteger64vSOFT(CheckedHandle, AlcInteger64.DeviceClockLatency, 2, values);
         return new AlcClockLatency(values[0], values[1]);
      }
   }

   /// <summary>
   /// ALC_SOFT_HRTF.
   /// </summary>
   public AlcHrtfStatus HrtfStatus => (AlcHrtfStatus)Alc.GetInteger(CheckedHandle, AlcInteger.HrtfStatus);

   /// <summary>
   /// ALC_SOFT_HRTF device-specifier list.
   /// </summary>
   public unsafe IReadOnlyList<string> HrtfSpecifiers
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         if (_hrtfSpecifiers is null)
         {
            int count = Alc.GetInteger(Handle, AlcInteger.NumHrtfSpecifiers);
            // A count of zero gives an empty list. Each null native string becomes an empty string
            // so the indices stay aligned.
            string[] specifiers = new string[count];
            for (int i = 0; i < count; i++)
            {
               byte* ptr = Alc.PInvoke.GetStringiSOFT(Handle, AlcString.Hrtf, i);
               specifiers[i] = StringUtils.Utf8ToString(ptr) ?? string.Empty;
            }
            _hrtfSpecifiers = Array.AsReadOnly(specifiers);
         }
         return _hrtfSpecifiers;
      }
   }

   /// <summary>
   /// ALC_SOFT_output_mode.
   /// </summary>
   public AlcOutputMode OutputMode => (AlcOutputMode)Alc.GetInteger(CheckedHandle, AlcInteger.OutputMode);

   /// <summary>
   /// Resets this device to new command attributes (e.g. output mode/format).
   /// Throws on failure. Invalidates device caches.
   /// </summary>
   /// <param name="attributes">The list of attributes to set on reset.</param>
   public unsafe void Reset(ReadOnlySpan<(AlcContextAttribute Attribute, int Value)> attributes = default)
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);

      using SpanOwner<int> spanOwner = Alc.FlattenAttributes(attributes);
      fixed (int* attrsPtr = spanOwner.Span)
      {
         if (!(bool)Alc.PInvoke.ResetDeviceSOFT(Handle, attrsPtr))
            throw new AlcException(Alc.GetError(Handle), "alcResetDeviceSOFT failed.");
      }

      // Only HRTF and EFX caches are cleared here. The specifiers remain valid because the device
      // itself is unchanged.
      _hrtfSpecifiers = null;
      _efx?.InvalidateDeviceCaches();
   }

   /// <summary>
   /// Closes and reopens this device under a (differently) named backend instance (useful when two devices share output state).
   /// Throws on failure. Invalidates device caches.
   /// </summary>
   /// <param name="attributes">The list of attributes to open with.</param>
   /// <param name="deviceName">The name of the device to reopen.</param>
   public unsafe void Reopen(string? deviceName, ReadOnlySpan<(AlcContextAttribute Attribute, int Value)> attributes = default)
   {
      ObjectDisposedException.ThrowIf(IsNull(), this);

      using SpanOwner<int> spanOwner = Alc.FlattenAttributes(attributes);
      using Utf8Buffer nameBuffer = new Utf8Buffer(deviceName, stackalloc byte[Utf8Buffer.StackBufferSize]);
      fixed (int* attrsPtr = spanOwner.Span)
      fixed (byte* namePtr = nameBuffer.Span)
      {
         if (!(bool)Alc.PInvoke.ReopenDeviceSOFT(Handle, namePtr, attrsPtr))
            throw new AlcException(Alc.GetError(Handle), "alcReopenDeviceSOFT failed.");
      }

      // Reopen may bind a different backend device, so both cached names are cleared.
      _specifier = null;
      _allDevicesSpecifier = null;
      _hrtfSpecifiers = null;
      _efx?.InvalidateDeviceCaches();
   }

   /// <summary>
   /// Closes and disposes the device. Will throw <see cref="InvalidOperationException"/> if it was a device owned by a loopback.
   /// </summary>
   public void Close()
   {
      // A loopback's inner Device must be closed through its LoopbackDevice.
      if (_ownedByLoopback)
         throw new InvalidOperationException("Close the owning LoopbackDevice instead.");
      ObjectDisposedException.ThrowIf(IsNull(), this);
      CloseUnchecked();
   }

   /// <summary>
   /// Closes & disposes the device.
   /// </summary>
   public void Dispose()
   {
      // Disposal of a loopback's inner Device is silently ignored, and the owning LoopbackDevice
      // handles it.
      if (_ownedByLoopback) return;
      DisposeUnchecked();
   }

   internal void CloseUnchecked()
   {
      if (!CloseCore()) throw new AlcException(Alc.GetError(), "alcCloseDevice failed (invalid or already-closed handle).");
   }

   /// <summary>
   /// Dispose is idempotent and swallows a close failure.
   /// </summary>
   internal void DisposeUnchecked() => _ = IsNull() ? false : CloseCore();

   private bool CloseCore()
   {
      // Managed-orphan any live context on this device *before* closing the native device,
      // so managed code sees null instead of calling into freed native state.
      List<Context> orphaned = Context.EvictDeviceEntries(this);
      // Buffer roots are evicted before the native close while the pointer is still meaningful.
      AlBuffer.EvictDeviceRoots(Handle.Pointer.Value);

      Bool8 result = Alc.PInvoke.CloseDevice(Handle);

      // Contexts are only nulled when the close succeeded.
      if ((bool)result) Context.MarkOrphaned(orphaned);

      // Handle is cleared even if the close failed, so a failed Close still leaves this device
      // disposed.
      Handle = AlcDevice.Null;

      return (bool)result;
   }

   public static implicit operator AlcDevice(Device device) => device.Handle;
}
