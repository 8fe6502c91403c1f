/*
 * Typed entry points for optional ALC extension functions, plus integer constants that some of
 * them take as param. Each PInvoke wrapper checks its ExtPointers slot before calling it, so a
 * function the driver does not export raises an exception rather than a call through a null
 * pointer. Otherwise the wrapper forwards its arguments unchanged, with handles passed as their
 * raw pointers. IsExtensionPresent tests an extension name on a device.
 */
namespace Ellatix.OpenAlApi;

using System;
using System.Runtime.InteropServices;

public static partial class Alc {
    /// <summary>
    /// True if the device (or the null device) supports the named ALC extension.
    /// </summary>
    internal static unsafe bool IsExtensionPresent(AlcDevice device, string name) {
        // A null name is rejected here, before any encoding or native call.
        ArgumentNullException.ThrowIfNull(name);

        // The name is encoded through Utf8Buffer with 256 stack bytes offered as scratch, and the
        // using declaration disposes that buffer when the method returns.
        using var utf8 = new Utf8Buffer(name, stackalloc byte[256]);
        // fixed pins the encoded bytes so their address stays valid for the whole native call.
        fixed (byte* ptr = utf8.Span)
            return Alc.PInvoke.IsExtensionPresent(device, ptr);
    }

    public static partial class PInvoke {
        // The ALC extension calls go through the pointers of ExtPointers, since the driver may lack
        // them (1.19 has no event or reopen calls). A missing pointer throws AlExtensionException.

        public static unsafe Bool8 SetThreadContext(AlcContext context) {
            // Every wrapper repeats this check-then-call shape, and the second argument names the
            // extension the driver lacks.
            if (ExtPointers.alcSetThreadContext == null) AlExtensionException.ThrowMissing("alcSetThreadContext", "ALC_EXT_thread_local_context");
            return ExtPointers.alcSetThreadContext(context.Pointer.Value);
        }

        public static unsafe AlcContext GetThreadContext() {
            if (ExtPointers.alcGetThreadContext == null) AlExtensionException.ThrowMissing("alcGetThreadContext", "ALC_EXT_thread_local_context");
            // The raw native result is cast through void* into the AlcContext wrapper without any
            // check.
            return (AlcContext)(void*)ExtPointers.alcGetThreadContext();
        }

        /// <summary>
        /// deviceName is a byte pointer supplied by the caller, who owns its encoding and must keep
        /// it alive for the call.
        /// </summary>
        public static unsafe AlcDevice LoopbackOpenDeviceSOFT(byte* deviceName) {
            if (ExtPointers.alcLoopbackOpenDeviceSOFT == null) AlExtensionException.ThrowMissing("alcLoopbackOpenDeviceSOFT", "ALC_SOFT_loopback");
            return (AlcDevice)(void*)ExtPointers.alcLoopbackOpenDeviceSOFT(deviceName);
        }

        public static unsafe Bool8 IsRenderFormatSupportedSOFT(AlcDevice device, int frequency, int channels, int type) {
            if (ExtPointers.alcIsRenderFormatSupportedSOFT == null) AlExtensionException.ThrowMissing("alcIsRenderFormatSupportedSOFT", "ALC_SOFT_loopback");
            return ExtPointers.alcIsRenderFormatSupportedSOFT(device.Pointer.Value, frequency, channels, type);
        }

        /// <summary>
        /// The driver writes into buffer, which must have room for samples frames in the device's
        /// render format.
        /// </summary>
        public static unsafe void RenderSamplesSOFT(AlcDevice device, void* buffer, int samples) {
            if (ExtPointers.alcRenderSamplesSOFT == null) AlExtensionException.ThrowMissing("alcRenderSamplesSOFT", "ALC_SOFT_loopback");
            ExtPointers.alcRenderSamplesSOFT(device.Pointer.Value, buffer, samples);
        }

        public static unsafe void DevicePauseSOFT(AlcDevice device) {
            if (ExtPointers.alcDevicePauseSOFT == null) AlExtensionException.ThrowMissing("alcDevicePauseSOFT", "ALC_SOFT_pause_device");
            ExtPointers.alcDevicePauseSOFT(device.Pointer.Value);
        }

        public static unsafe void DeviceResumeSOFT(AlcDevice device) {
            if (ExtPointers.alcDeviceResumeSOFT == null) AlExtensionException.ThrowMissing("alcDeviceResumeSOFT", "ALC_SOFT_pause_device");
            ExtPointers.alcDeviceResumeSOFT(device.Pointer.Value);
        }

        /// <summary>
        /// index picks one entry of the list named by param, such as AlcString.Hrtf.
        /// </summary>
        public static unsafe byte* GetStringiSOFT(AlcDevice device, int param, int index) {
            if (ExtPointers.alcGetStringiSOFT == null) AlExtensionException.ThrowMissing("alcGetStringiSOFT", "ALC_SOFT_HRTF");
            return ExtPointers.alcGetStringiSOFT(device.Pointer.Value, param, index);
        }

        /// <summary>
        /// attribs is handed to the driver as it is, so any terminating entry the driver needs must
        /// already be in the array.
        /// </summary>
        public static unsafe Bool8 ResetDeviceSOFT(AlcDevice device, int* attribs) {
            if (ExtPointers.alcResetDeviceSOFT == null) AlExtensionException.ThrowMissing("alcResetDeviceSOFT", "ALC_SOFT_HRTF");
            return ExtPointers.alcResetDeviceSOFT(device.Pointer.Value, attribs);
        }

        /// <summary>
        /// size tells the driver how many longs values can hold, and param is one of the
        /// AlcInteger64 queries.
        /// </summary>
        public static unsafe void GetInteger64vSOFT(AlcDevice device, int param, int size, long* values) {
            if (ExtPointers.alcGetInteger64vSOFT == null) AlExtensionException.ThrowMissing("alcGetInteger64vSOFT", "ALC_SOFT_device_clock");
            ExtPointers.alcGetInteger64vSOFT(device.Pointer.Value, param, size, values);
        }

        public static unsafe Bool8 ReopenDeviceSOFT(AlcDevice device, byte* deviceName, int* attribs) {
            if (ExtPointers.alcReopenDeviceSOFT == null) AlExtensionException.ThrowMissing("alcReopenDeviceSOFT", "ALC_SOFT_reopen_device");
            return ExtPointers.alcReopenDeviceSOFT(device.Pointer.Value, deviceName, attribs);
        }

        public static unsafe int EventIsSupportedSOFT(int eventType, int deviceType) {
            if (ExtPointers.alcEventIsSupportedSOFT == null) AlExtensionException.ThrowMissing("alcEventIsSupportedSOFT", "ALC_SOFT_system_events");
            return ExtPointers.alcEventIsSupportedSOFT(eventType, deviceType);
        }

        /// <summary>
        /// count is the number of event ids read from events, and unlike the Bool8 wrappers this
        /// one returns a bool.
        /// </summary>
        public static unsafe bool EventControlSOFT(int count, int* events, bool enable) {
            if (ExtPointers.alcEventControlSOFT == null) AlExtensionException.ThrowMissing("alcEventControlSOFT", "ALC_SOFT_system_events");
            return ExtPointers.alcEventControlSOFT(count, events, enable);
        }
    }
}

/// <summary>
/// 64-bit device queries of ALC_SOFT_device_clock (alcGetInteger64vSOFT).
/// </summary>
public static class AlcInteger64 {
    public const int DeviceClock = 0x1600;
    public const int DeviceLatency = 0x1601;
    public const int DeviceClockLatency = 0x1602;
}

/// <summary>
/// Indexed device strings (alcGetStringiSOFT).
/// </summary>
public static class AlcString {
    public const int Hrtf = 0x1995;
}
