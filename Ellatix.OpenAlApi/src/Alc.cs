using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using CommunityToolkit.HighPerformance.Buffers;
using Ellatix.Interop;
using Ellatix.Pointers;
using Ellatix.Strings;

#nullable enable

namespace Ellatix.OpenAlApi;

public static partial class Alc {
    internal const string Dll = "openal";


    #region Device lifecycle

    /// <summary>
    /// Opens the device with the passed name. A null or empty name opens the default device.
    /// </summary>
    public static unsafe Device OpenDevice(string? name = null) {
        // Names that fit in 256 bytes are encoded on the stack, while longer names are handled by
        // Utf8Buffer itself. The buffer must outlive the fixed block below, and the using
        // declaration keeps it alive until the method returns.
        using var utf8 = new Utf8Buffer(name, stackalloc byte[256]);
        AlcDevice device;

        fixed (byte* ptr = utf8.Span) {
            device = Alc.PInvoke.OpenDevice(ptr);
        }

        // A null handle is the only failure signal from alcOpenDevice. The reason is read from the
        // null-device error slot, because no device exists to hold it.
        if (device.IsNull())
            throw new AlcException(GetError(), "alcOpenDevice failed.");

        // The false flag is passed through to Device unchanged, and its meaning is defined by
        // Device.
        return new Device(device, false);
    }

    /// <summary>
    /// Opens a capture device, deriving the per-frame byte size from <paramref name="format"/>. Only the
    /// four standard formats are accepted here; pass <paramref name="bytesPerFrame"/> for an extension
    /// format.
    /// </summary>
    public static CaptureDevice CaptureOpenDevice(string? name, uint frequency, AlFormat format, int bufferSize) {
        // FrameSize returns null for any format other than the four standard ones. This overload
        // refuses to guess, because a wrong frame size would miscount bytes for every later
        // capture read.
        if (CaptureDevice.FrameSize(format) is not {} frameSize)
            throw new ArgumentOutOfRangeException(nameof(format), format, "Not one of the four standard AlFormat values, so its frame size is unknown. Use the CaptureOpenDevice overload taking bytesPerFrame for an extension format.");

        return CaptureOpenDevice(name, frequency, format, bufferSize, frameSize);
    }

    /// <summary>
    /// Opens a capture device with an explicit per-frame byte size (<c>channels * bytes-per-sample</c>).
    /// </summary>
    public static unsafe CaptureDevice CaptureOpenDevice(string? name, uint frequency, AlFormat format, int bufferSize, int bytesPerFrame) {
        // Zero or a negative value is rejected before any native call. This ensures a failed
        // argument never leaves a device open.
        ArgumentOutOfRangeException.ThrowIfNegativeOrZero(bytesPerFrame);

        using var utf8 = new Utf8Buffer(name, stackalloc byte[256]);
        AlcCaptureDevice device;

        fixed (byte* ptr = utf8.Span) {
            device = Alc.PInvoke.CaptureOpenDevice(ptr, frequency, (int) format, bufferSize);
        }

        // A capture open failure is reported through the null-device error, just as for playback
        // devices.
        if (device.IsNull())
            throw new AlcException(GetError(), "alcCaptureOpenDevice failed.");

        // The frame size is stored with the handle so that sample counts can later be converted to
        // byte counts, for example 2 bytes per frame times 512 samples gives 1024 bytes.
        return new CaptureDevice(device, bytesPerFrame);
    }

    #endregion

    #region Enumeration

    /// <summary>
    /// The currently available playback device names. The first entry is the default device.
    /// </summary>
    public static string[] GetDeviceSpecifiers()
        => EnumerateDevices(AlcGetString.DeviceSpecifier);

    /// <summary>
    /// The available playback device names including devices that are not present but could be, when
    /// <c>ALC_ENUMERATE_ALL_EXT</c> is supported. The first entry is the default device.
    /// </summary>
    public static string[] GetAllDeviceSpecifiers()
        => EnumerateDevices(AlcGetString.AllDevicesSpecifier);

    /// <summary>
    /// The currently available capture device names. The first entry is the default device.
    /// </summary>
    public static string[] GetCaptureDeviceSpecifiers()
        => EnumerateDevices(AlcGetString.CaptureDeviceSpecifier);

    /// <summary>
    /// The name of the default playback device, or null when no default query applies.
    /// </summary>
    public static string? GetDefaultDeviceSpecifier()
        => GetNullDeviceString(AlcGetString.DefaultDeviceSpecifier);

    /// <summary>
    /// The name of the default output device including non-present devices, or null when unavailable.
    /// </summary>
    public static string? GetDefaultAllDevicesSpecifier()
        => GetNullDeviceString(AlcGetString.DefaultAllDevicesSpecifier);

    /// <summary>
    /// The name of the default capture device, or null when there is none.
    /// </summary>
    public static string? GetCaptureDefaultDeviceSpecifier()
        => GetNullDeviceString(AlcGetString.CaptureDefaultDeviceSpecifier);

    internal static unsafe string? GetString(AlcDevice device, AlcGetString param) {
        // The returned pointer belongs to the driver. It is copied into a managed string
        // immediately and never freed here.
        var result = Alc.PInvoke.GetString(device, (int) param);
        var str = StringUtils.Utf8ToString(result);

        // Null result = the enum is unknown on this device; always check the error variable.
        if (str is null)
            ThrowIfError(device);

        return str;
    }

    internal static unsafe string? GetString(AlcCaptureDevice capture, AlcGetString param) {
        // The capture handle is reinterpreted as a playback handle because alcGetString is
        // declared only for AlcDevice.
        var result = Alc.PInvoke.GetString(AsQueryDevice(capture), (int) param);
        var str = StringUtils.Utf8ToString(result);

        if (str is null)
            ThrowIfError(capture);

        return str;
    }

    /// <summary>
    /// Raw utf8 result of <c>alcGetString</c> as a span borrowed from the driver. Null (empty span) when
    /// the query fails (and throws if an error is pending). Empty string yields an empty, non-null span.
    /// </summary>
    internal static unsafe ReadOnlySpan<byte> GetStringUtf8(AlcDevice device, AlcGetString param) {
        // The span below points into driver memory. It stays valid only as long as the driver
        // keeps that string, so callers should copy it before making further ALC calls on the
        // device.
        var result = Alc.PInvoke.GetString(device, (int) param);

        if (result == null) {
            ThrowIfError(device);
            // The default span has length zero, the same as an empty string. Callers cannot tell a
            // failed query from an empty result by length alone.
            return default;
        }

        // The span's length stops at the first zero byte, and the terminator itself is not
        // included.
        return Utf8.GetNullTerminatedSpan((Ptr<byte>) result);
    }

    internal static unsafe ReadOnlySpan<byte> GetStringUtf8(AlcCaptureDevice capture, AlcGetString param) {
        var result = Alc.PInvoke.GetString(AsQueryDevice(capture), (int) param);

        if (result == null) {
            ThrowIfError(capture);
            return default;
        }

        return Utf8.GetNullTerminatedSpan((Ptr<byte>) result);
    }

    private static unsafe string? GetNullDeviceString(AlcGetString param) {
        // These default-device queries are made without a device, so any error lands in the
        // null-device slot.
        var result = Alc.PInvoke.GetString(AlcDevice.Null, (int) param);

        if (result == null) {
            var err = GetError();
            if (err != AlcError.NoError)
                throw new AlcException(err, $"alcGetString(NULL, {param}) failed.");

            // A null result with no error means the query does not apply. This is reported as null
            // rather than thrown.
            return null;
        }

        return StringUtils.Utf8ToString(result);
    }

    private static unsafe string[] EnumerateDevices(AlcGetString param) {
        // Device lists come back as one block of zero-terminated names that ends with an empty
        // name. Utf8ListToStrings splits that block into separate strings.
        var result = Alc.PInvoke.GetString(AlcDevice.Null, (int) param);

        if (result == null) {
            var err = GetError();
            if (err != AlcError.NoError)
                throw new AlcException(err, "alcGetString(NULL, ...) device enumeration failed.");

            // No list and no error yields an empty array rather than null, so callers can always
            // iterate the result.
            return Array.Empty<string>();
        }

        return StringUtils.Utf8ListToStrings(result);
    }

    #endregion

    #region Integer queries

    internal static unsafe int GetInteger(AlcDevice device, AlcInteger param) {
        // Exactly one int is requested, so the size argument passed to the driver is 1. The value
        // is returned without checking the device error afterwards.
        int value;
        Alc.PInvoke.GetIntegerv(device, (int) param, 1, &value);
        return value;
    }

    internal static int GetInteger(AlcCaptureDevice capture, AlcInteger param)
        => GetInteger(AsQueryDevice(capture), param);

    // alcGetIntegerv for ALC_CAPTURE_SAMPLES takes the capture device handle; the others take the playback
    // device handle. Shims the dual-handle nature by passing the reinterpreted capture handle.
    private static unsafe AlcDevice AsQueryDevice(AlcCaptureDevice capture) => (AlcDevice) (void*) capture.Pointer.Value;

    #endregion

    #region Attributes

    /// <summary>
    /// Flattens contiguous attribute pairs, appends a terminating zero, and returns the span owner. Returns
    /// <see cref="SpanOwner{T}.Empty"/> for an empty span, which <c>alcCreateContext</c> accepts as "no
    /// attributes requested".
    /// </summary>
    internal static SpanOwner<int> FlattenAttributes(ReadOnlySpan<(AlcContextAttribute attribute, int value)> attributes) {
        // No pairs means no buffer at all. An empty owner is passed to the driver as a null list,
        // not as a list containing only the terminator.
        if (attributes.IsEmpty)
            return SpanOwner<int>.Empty;

        // Each pair takes two slots, plus one slot for the terminating zero. For example, three
        // attributes need 3 * 2 + 1 = 7 ints.
        var owner = SpanOwner<int>.Allocate(attributes.Length * 2 + 1); // +1 for the terminator.
        var span = owner.Span;

        for (var i = 0; i < attributes.Length; i++) {
            span[i * 2] = (int) attributes[i].attribute;
            span[i * 2 + 1] = attributes[i].value;
        }
        // alcCreateContext reads pairs until it finds a zero attribute, so without this slot the
        // driver would read past the buffer.
        span[attributes.Length * 2] = 0;

        // The caller owns the returned owner and must dispose it to return the pooled array. The
        // span must stay pinned for the duration of the native call.
        return owner;
    }

    #endregion

    #region Events (ALC_SOFT_system_events, 1.2)

    /// <summary>
    /// True if the driver supports delivering the given event type for a device of the given type.
    /// </summary>
    public static bool IsEventSupported(AlcEventType eventType, AlcDeviceType deviceType)
        => Alc.PInvoke.EventIsSupportedSOFT((int) eventType, (int) deviceType) == 6617; // ALC_EVENT_SUPPORTED_SOFT

    /// <summary>
    /// True when all the events were handled, false if the driver rejected one (report-back for adjusting
    /// settings).
    /// </summary>
    public static unsafe bool EventControl(ReadOnlySpan<AlcEventType> events, bool enable) {
        // The cast reinterprets the memory without copying. This requires AlcEventType to be
        // backed by a 32-bit int.
        var ints = MemoryMarshal.Cast<AlcEventType, int>(events);

        // The pin lasts only for this call. The driver must not keep the pointer after
        // EventControlSOFT returns.
        fixed (int* ptr = ints)
            return Alc.PInvoke.EventControlSOFT(ints.Length, ptr, enable);
    }

    /// <summary>
    /// The user-installed managed event handler, or null. The static trampoline below reads it.
    /// </summary>
    internal static AlcEventCallback? SystemEventCallback => _systemEventCallback;

    /// <summary>
    /// A single static handler serves the whole process, and installing a new one replaces the old
    /// one. The trampoline reads this field on the driver's thread, so the handler must tolerate
    /// being called on that thread.
    /// </summary>
    private static AlcEventCallback? _systemEventCallback;

    /// <summary>
    /// UnmanagedCallersOnly lets the driver call this method through a plain Cdecl function
    /// pointer. It must not be called from managed code.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void AlcEventTrampoline(int eventType, int deviceType, nint device, int length, byte* message, void* userParam) {
        try {
            // The message span points into driver memory and is valid only during the callback.
            // The length comes from the driver, and the message is not assumed to be
            // zero-terminated.
            _systemEventCallback?.Invoke((AlcEventType) eventType, (AlcDeviceType) deviceType,
                (AlcDevice) (void*) device, new ReadOnlySpan<byte>(message, length));
        } catch (Exception ex) {
            // Must never unwind into the driver: report rather than rethrow.
            Al.CallbackExceptions.Push("Error in Alc event callback.", ex);
        }
    }

    #endregion

    #region Error handling

    /// <summary>
    /// The most recent ALC error queried on the null device.
    /// </summary>
    public static AlcError GetError() => (AlcError) Alc.PInvoke.GetError(AlcDevice.Null);

    /// <summary>
    /// Throws an <see cref="AlcException"/> if the null-device error is set, drained by this call. Used for
    /// failures that have no owning device.
    /// </summary>
    public static void ThrowIfError() {
        // Reading the error clears it, so a second call returns NoError. Check the error once and
        // keep the value.
        var error = GetError();
        if (error != AlcError.NoError)
            throw new AlcException(error, Describe(error));
    }

    /// <summary>
    /// The error from the last failed ALC call on this device, or <see cref="AlcError.NoError"/>.
    /// </summary>
    internal static AlcError GetError(AlcDevice device) => (AlcError) Alc.PInvoke.GetError(device);

    /// <summary>
    /// The capture handle is reinterpreted as a playback handle so the same alcGetError entry point
    /// can read the capture device's error slot.
    /// </summary>
    internal static unsafe AlcError GetError(AlcCaptureDevice capture) => (AlcError) Alc.PInvoke.GetError((AlcDevice) (void*) capture.Pointer.Value);

    /// <summary>
    /// Throws an <see cref="AlcException"/> if the device has an error set, drained by this call.
    /// </summary>
    internal static void ThrowIfError(AlcDevice device) {
        // Each device has its own error slot, separate from the null-device slot. Errors from
        // device-less calls never appear here.
        var error = GetError(device);
        if (error != AlcError.NoError)
            throw new AlcException(error, Describe(error));
    }

    internal static void ThrowIfError(AlcCaptureDevice capture) {
        var error = GetError(capture);
        if (error != AlcError.NoError)
            throw new AlcException(error, Describe(error));
    }

    /// <summary>
    /// Codes without a known name fall back to a four-digit hexadecimal form, for example 40966
    /// becomes "0xA006".
    /// </summary>
    private static string Describe(AlcError error) => error switch {
        AlcError.InvalidDevice => "ALC_INVALID_DEVICE: an invalid or closed device handle was used.",
        AlcError.InvalidContext => "ALC_INVALID_CONTEXT: an invalid context handle was used.",
        AlcError.InvalidEnum => "ALC_INVALID_ENUM: an invalid enum was passed.",
        AlcError.InvalidValue => "ALC_INVALID_VALUE: an invalid value was passed.",
        AlcError.OutOfMemory => "ALC_OUT_OF_MEMORY: the driver ran out of memory.",
        _ => $"ALC error 0x{(int) error:X4}.",
    };

    #endregion

    #region Extensions

    /// <summary>
    /// True if the driver supports an ALC extension.
    /// </summary>
    public static bool IsExtensionPresent(string name)
        => IsExtensionPresent(AlcDevice.Null, name);

    /// <summary>
    /// A function pointer to an extended ALC function (or a token defined by an extension). Cast to the
    /// extension's signature. Check <see cref="IsExtensionPresent(string)"/> first; this throws an
    /// <see cref="AlExtensionException"/> if the address is not found.
    /// </summary>
    public static unsafe void* GetProcAddress(string name)
        => GetProcAddress(AlcDevice.Null, name);

    /// <summary>
    /// A specific device may return a different pointer, this overload queries on the device handle.
    /// Check <see cref="IsExtensionPresent(string)"/> first; this throws an <see cref="AlExtensionException"/>
    /// if the address is not found.
    /// </summary>
    internal static unsafe void* GetProcAddress(AlcDevice device, string name) {
        // A null name is rejected before encoding, because encoding a null name would produce a
        // null pointer query.
        ArgumentNullException.ThrowIfNull(name);

        using var utf8 = new Utf8Buffer(name, stackalloc byte[256]);
        void* address;

        fixed (byte* ptr = utf8.Span) {
            address = Alc.PInvoke.GetProcAddress(device, ptr);
        }

        // Every resolved entry point is checked here. A missing address throws instead of
        // returning a null pointer that would crash when called.
        if (address == null)
            throw new AlExtensionException(name);

        return address;
    }

    /// <summary>
    /// Raw address query for a nul-terminated <see cref="byte"/> literal, used by the native-call wrappers'
    /// lazily-resolved extension pointers. The caller owns the check-then-call contract: this returns null
    /// rather than throwing so that a pointer that is never dereferenced costs only the query.
    /// </summary>
    internal static unsafe void* GetProcAddressUtf8(AlcDevice device, ReadOnlySpan<byte> nulTerminatedName) {
        // The span must contain its own zero terminator, because only the pointer is passed to the
        // driver. A u8 literal supplies one, but a sliced span does not.
        fixed (byte* ptr = &nulTerminatedName.GetPinnableReference())
            return Alc.PInvoke.GetProcAddress(device, ptr);
    }

    /// <summary>
    /// Process-global function pointers of the ALC extensions consumed by this library, resolved once on
    /// first use through the null device.
    /// </summary>
    internal static class ExtPointers {
        // @formatter:off
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, Bool8>                        alcSetThreadContext        = (delegate* unmanaged[Cdecl]<nint, Bool8>)                        GetProcAddressUtf8(AlcDevice.Null, "alcSetThreadContext"u8);
        /// <summary>
        /// The pointers are resolved when the ExtPointers class is first initialised, against the
        /// null device. Any of them can be null when the driver lacks the extension, so check the
        /// extension before calling through one.
        /// </summary>
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint>                               alcGetThreadContext        = (delegate* unmanaged[Cdecl]<nint>)                               GetProcAddressUtf8(AlcDevice.Null, "alcGetThreadContext"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<byte*, nint>                        alcLoopbackOpenDeviceSOFT  = (delegate* unmanaged[Cdecl]<byte*, nint>)                        GetProcAddressUtf8(AlcDevice.Null, "alcLoopbackOpenDeviceSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, int, int, int, Bool8>         alcIsRenderFormatSupportedSOFT = (delegate* unmanaged[Cdecl]<nint, int, int, int, Bool8>)      GetProcAddressUtf8(AlcDevice.Null, "alcIsRenderFormatSupportedSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, void*, int, void>             alcRenderSamplesSOFT       = (delegate* unmanaged[Cdecl]<nint, void*, int, void>)             GetProcAddressUtf8(AlcDevice.Null, "alcRenderSamplesSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, void>                         alcDevicePauseSOFT         = (delegate* unmanaged[Cdecl]<nint, void>)                         GetProcAddressUtf8(AlcDevice.Null, "alcDevicePauseSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, void>                         alcDeviceResumeSOFT        = (delegate* unmanaged[Cdecl]<nint, void>)                         GetProcAddressUtf8(AlcDevice.Null, "alcDeviceResumeSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, int, int, byte*>              alcGetStringiSOFT          = (delegate* unmanaged[Cdecl]<nint, int, int, byte*>)              GetProcAddressUtf8(AlcDevice.Null, "alcGetStringiSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, int*, Bool8>                  alcResetDeviceSOFT         = (delegate* unmanaged[Cdecl]<nint, int*, Bool8>)                  GetProcAddressUtf8(AlcDevice.Null, "alcResetDeviceSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, int, int, long*, void>        alcGetInteger64vSOFT       = (delegate* unmanaged[Cdecl]<nint, int, int, long*, void>)        GetProcAddressUtf8(AlcDevice.Null, "alcGetInteger64vSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<nint, byte*, int*, Bool8>           alcReopenDeviceSOFT        = (delegate* unmanaged[Cdecl]<nint, byte*, int*, Bool8>)           GetProcAddressUtf8(AlcDevice.Null, "alcReopenDeviceSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<int, int, int>                      alcEventIsSupportedSOFT    = (delegate* unmanaged[Cdecl]<int, int, int>)                      GetProcAddressUtf8(AlcDevice.Null, "alcEventIsSupportedSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<int, int*, Bool8, Bool8>            alcEventControlSOFT        = (delegate* unmanaged[Cdecl]<int, int*, Bool8, Bool8>)            GetProcAddressUtf8(AlcDevice.Null, "alcEventControlSOFT"u8);
        internal static readonly unsafe delegate* unmanaged[Cdecl]<void*, void*, void>                 alcEventCallbackSOFT       = (delegate* unmanaged[Cdecl]<void*, void*, void>)                 GetProcAddressUtf8(AlcDevice.Null, "alcEventCallbackSOFT"u8);
        // @formatter:on
    }

    #endregion

    #region Constants

    /// <summary>
    /// These values mirror the OpenAL ALC headers and are passed to the driver as they are. Some
    /// values are shared, for example the SURROUND_5_1 and 5POINT1 constants, and FUMA and
    /// HRTF_DISABLED are both 0.
    /// </summary>
    public static class Constants {
        // @formatter:off
        [Obsolete("Use 0 instead")]
        public const int ALC_INVALID = 0;

        // Enumerations used in passing to alcCreateContext
        public const int ALC_FALSE                      = 0;
        public const int ALC_TRUE                       = 1;
        public const int ALC_FREQUENCY                  = 4103;
        public const int ALC_REFRESH                    = 4104;
        public const int ALC_SYNC                       = 4105;

        // Error conditions
        public const int ALC_NO_ERROR                   = 0;
        public const int ALC_INVALID_DEVICE             = 40961;
        public const int ALC_INVALID_CONTEXT            = 40962;
        public const int ALC_INVALID_ENUM               = 40963;
        public const int ALC_INVALID_VALUE              = 40964;
        public const int ALC_OUT_OF_MEMORY              = 40965;

        // Standard queries
        public const int ALC_MAJOR_VERSION              = 4096;
        public const int ALC_MINOR_VERSION              = 4097;
        public const int ALC_ATTRIBUTES_SIZE            = 4098;
        public const int ALC_ALL_ATTRIBUTES             = 4099;
        public const int ALC_DEFAULT_DEVICE_SPECIFIER   = 4100;
        public const int ALC_DEVICE_SPECIFIER           = 4101;
        public const int ALC_EXTENSIONS                 = 4102;
        public const int ALC_MONO_SOURCES               = 4112;
        public const int ALC_STEREO_SOURCES             = 4113;

        // Capture
        public const int ALC_CAPTURE_DEVICE_SPECIFIER           = 784;
        public const int ALC_CAPTURE_DEFAULT_DEVICE_SPECIFIER   = 785;
        public const int ALC_CAPTURE_SAMPLES                    = 786;

        public const int ALC_DEFAULT_ALL_DEVICES_SPECIFIER      = 4114;
        public const int ALC_ALL_DEVICES_SPECIFIER              = 4115;

        public const int ALC_EFX_MAJOR_VERSION                  = 131073;
        public const int ALC_EFX_MINOR_VERSION                  = 131074;
        public const int ALC_MAX_AUXILIARY_SENDS                = 131075;

        public const int ALC_CONNECTED                          = 787;

        // Loopback device
        public const int ALC_FORMAT_CHANNELS_SOFT       = 6544;
        public const int ALC_FORMAT_TYPE_SOFT           = 6545;

        public const int ALC_BYTE_SOFT                  = 5120;
        public const int ALC_UNSIGNED_BYTE_SOFT         = 5121;
        public const int ALC_SHORT_SOFT                 = 5122;
        public const int ALC_UNSIGNED_SHORT_SOFT        = 5123;
        public const int ALC_INT_SOFT                   = 5124;
        public const int ALC_UNSIGNED_INT_SOFT          = 5125;
        public const int ALC_FLOAT_SOFT                 = 5126;

        public const int ALC_MONO_SOFT                  = 5376;
        public const int ALC_STEREO_SOFT                = 5377;
        public const int ALC_QUAD_SOFT                  = 5379;
        public const int ALC_5POINT1_SOFT               = 5380;
        public const int ALC_6POINT1_SOFT               = 5381;
        public const int ALC_7POINT1_SOFT               = 5382;

        // HRTF extension
        public const int ALC_HRTF_SOFT                  = 6546;
        public const int ALC_DONT_CARE_SOFT             = 2;
        public const int ALC_HRTF_STATUS_SOFT           = 6547;
        public const int ALC_HRTF_DISABLED_SOFT         = 0; // Also used by the output limiter
        public const int ALC_HRTF_ENABLED_SOFT          = 1;
        public const int ALC_HRTF_DENIED_SOFT           = 2;
        public const int ALC_HRTF_REQUIRED_SOFT         = 3;
        public const int ALC_HRTF_HEADPHONES_DETECTED_SOFT = 4;
        public const int ALC_HRTF_UNSUPPORTED_FORMAT_SOFT = 5;
        public const int ALC_NUM_HRTF_SPECIFIERS_SOFT   = 6548;
        public const int ALC_HRTF_SPECIFIER_SOFT        = 6549;
        public const int ALC_HRTF_ID_SOFT               = 6550;

        // Output limiter
        public const int ALC_OUTPUT_LIMITER_SOFT        = 6554;

        // Device clocks
        public const int ALC_DEVICE_CLOCK_SOFT          = 5632;
        public const int ALC_DEVICE_LATENCY_SOFT        = 5633;
        public const int ALC_DEVICE_CLOCK_LATENCY_SOFT  = 5634;

        // Ambisonic extension
        public const int ALC_AMBISONIC_LAYOUT_SOFT      = 6551;
        public const int ALC_AMBISONIC_SCALING_SOFT     = 6552;
        public const int ALC_AMBISONIC_ORDER_SOFT       = 6553;

        public const int ALC_MAX_AMBISONIC_ORDER_SOFT   = 6555;

        public const int ALC_BFORMAT3D_SOFT             = 5383;
        public const int ALC_FUMA_SOFT                  = 0;
        // ALC_ACN_SOFT also doubles with SN3D
        public const int ALC_ACN_SOFT                   = 1;
        public const int ALC_SN3D_SOFT                  = 1;
        public const int ALC_N3D_SOFT                   = 2;

        // Specific audio output mode extension
        public const int ALC_OUTPUT_MODE_SOFT           = 6572;
        public const int ALC_ANY_SOFT                   = 6573;
        public const int ALC_STEREO_BASIC_SOFT          = 6574;
        public const int ALC_STEREO_UHJ_SOFT            = 6575;
        public const int ALC_STEREO_HRTF_SOFT           = 6578;
        public const int ALC_SURROUND_5_1_SOFT          = 5380;
        public const int ALC_SURROUND_6_1_SOFT          = 5381;
        public const int ALC_SURROUND_7_1_SOFT          = 5382;

        // Context debug extension
        public const int ALC_CONTEXT_FLAGS_EXT          = 6607;
        public const int ALC_CONTEXT_DEBUG_BIT_EXT      = 0x00000001;

        // ALC_SOFT_system_events (1.2)
        public const int ALC_PLAYBACK_DEVICE_SOFT                   = 6612;
        public const int ALC_CAPTURE_DEVICE_SOFT                    = 6613;
        public const int ALC_EVENT_TYPE_DEFAULT_DEVICE_CHANGED_SOFT = 6614;
        public const int ALC_EVENT_TYPE_DEVICE_ADDED_SOFT           = 6615;
        public const int ALC_EVENT_TYPE_DEVICE_REMOVED_SOFT         = 6616;
        public const int ALC_EVENT_SUPPORTED_SOFT                   = 6617;
        public const int ALC_EVENT_NOT_SUPPORTED_SOFT               = 6618;
        // @formatter:on
    }

    #endregion

    #region PInvoke

    public static partial class PInvoke {
        // @formatter:off
        [LibraryImport(Dll, EntryPoint = "alcCreateContext")]
        public static unsafe partial AlcContext CreateContext(AlcDevice device, int* attrlist);

        [LibraryImport(Dll, EntryPoint = "alcMakeContextCurrent")]
        public static partial Bool8 MakeContextCurrent(AlcContext context);

        [LibraryImport(Dll, EntryPoint = "alcProcessContext")]
        public static partial void ProcessContext(AlcContext context);

        [LibraryImport(Dll, EntryPoint = "alcSuspendContext")]
        public static partial void SuspendContext(AlcContext context);

        [LibraryImport(Dll, EntryPoint = "alcDestroyContext")]
        public static partial void DestroyContext(AlcContext context);

        [LibraryImport(Dll, EntryPoint = "alcGetCurrentContext")]
        public static partial AlcContext GetCurrentContext();

        [LibraryImport(Dll, EntryPoint = "alcGetContextsDevice")]
        public static partial AlcDevice GetContextsDevice(AlcContext context);

        [LibraryImport(Dll, EntryPoint = "alcOpenDevice")]
        public static unsafe partial AlcDevice OpenDevice(byte* devicename);

        [LibraryImport(Dll, EntryPoint = "alcCloseDevice")]
        public static partial Bool8 CloseDevice(AlcDevice device);

        [LibraryImport(Dll, EntryPoint = "alcGetError")]
        public static partial int GetError(AlcDevice device);

        [LibraryImport(Dll, EntryPoint = "alcIsExtensionPresent")]
        public static unsafe partial Bool8 IsExtensionPresent(AlcDevice device, byte* extname);

        [LibraryImport(Dll, EntryPoint = "alcGetProcAddress")]
        public static unsafe partial void* GetProcAddress(AlcDevice device, byte* funcname);

        [LibraryImport(Dll, EntryPoint = "alcGetEnumValue")]
        public static unsafe partial int GetEnumValue(AlcDevice device, byte* enumname);

        /// <summary>
        /// The returned pointer belongs to the driver and must never be freed by the caller.
        /// </summary>
        [LibraryImport(Dll, EntryPoint = "alcGetString")]
        public static unsafe partial byte* GetString(AlcDevice device, int param);

        /// <summary>
        /// The driver writes up to size ints into values, so the buffer must hold at least that
        /// many.
        /// </summary>
        [LibraryImport(Dll, EntryPoint = "alcGetIntegerv")]
        public static unsafe partial void GetIntegerv(AlcDevice device, int param, int size, int* values);

        [LibraryImport(Dll, EntryPoint = "alcCaptureOpenDevice")]
        public static unsafe partial AlcCaptureDevice CaptureOpenDevice(byte* devicename, uint frequency, int format, int buffersize);

        [LibraryImport(Dll, EntryPoint = "alcCaptureCloseDevice")]
        public static partial Bool8 CaptureCloseDevice(AlcCaptureDevice device);

        [LibraryImport(Dll, EntryPoint = "alcCaptureStart")]
        public static partial void CaptureStart(AlcCaptureDevice device);

        [LibraryImport(Dll, EntryPoint = "alcCaptureStop")]
        public static partial void CaptureStop(AlcCaptureDevice device);

        /// <summary>
        /// The samples argument counts frames, not bytes. The buffer must hold samples times the
        /// frame size in bytes.
        /// </summary>
        [LibraryImport(Dll, EntryPoint = "alcCaptureSamples")]
        public static unsafe partial void CaptureSamples(AlcCaptureDevice device, void* buffer, int samples);
        // @formatter:on
    }

    #endregion
}
