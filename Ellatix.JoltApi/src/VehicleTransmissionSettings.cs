/*
 * Wraps a native transmission settings object by address. Mode, timing, RPM thresholds, clutch
 * strength and binary save and restore are forwarded to matching native entry points, with the
 * struct itself as the handle. Forward and reverse gear ratio arrays travel as pointer and count
 * pairs: getters return spans over native memory, and setters pin managed spans during the call.
 * VehicleTransmission converts into this type to share these accessors on the same pointer, so a
 * change made through either wrapper of that address shows up in both.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleTransmissionSettings, VehicleTransmissionSettings.Handle>))]
public readonly struct VehicleTransmissionSettings : IDisposable, IInteropHandle<VehicleTransmissionSettings.Handle, VehicleTransmissionSettings>, INullable
{
    public static VehicleTransmissionSettings Create()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_Create();
    }
    public void SaveBinaryState(StreamOut stream)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SaveBinaryState(this, stream);
    }
    public void RestoreBinaryState(StreamIn stream)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_RestoreBinaryState(this, stream);
    }
    public TransmissionMode GetMode()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetMode(this);
    }
    public void SetMode(TransmissionMode value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetMode(this, value);
    }
    [return: Attributes.Fixed]
    public unsafe System.Span<float> GetGearRatios()
    {
        // Receives the pointer and element count of the forward ratios from the native call.
        NativeSpanView __invokeValue;

        Jolt.PInvoke.VehicleTransmissionSettings_GetGearRatios( this, out __invokeValue);
        // A span over native memory, not a copy, so writing an element changes the native ratio.
        // The checked int cast throws OverflowException above int.MaxValue elements.
        var __resultValue = new System.Span<float>((void*)__invokeValue.Data, checked((int)__invokeValue.Count));
        return __resultValue;
    }
    public unsafe void SetGearRatios(System.ReadOnlySpan<float> value)
    {
        // Pins the span while native code reads it. An empty span gives a null pointer and length
        // 0. For {3.5f, 2f, 1f}, a pointer to 3.5f and length 3 are passed.
        fixed (float* valueLocal = &value.GetPinnableReference())
        {
            Jolt.PInvoke.VehicleTransmissionSettings_SetGearRatios(this, valueLocal, (nuint)(value.Length));
        }
    }
    [return: Attributes.Fixed]
    public unsafe System.Span<float> GetReverseGearRatios()
    {
        NativeSpanView __invokeValue;

        // Same pattern as GetGearRatios, but it reads the separate reverse ratio array through its
        // own native call.
        Jolt.PInvoke.VehicleTransmissionSettings_GetReverseGearRatios( this, out __invokeValue);
        var __resultValue = new System.Span<float>((void*)__invokeValue.Data, checked((int)__invokeValue.Count));
        return __resultValue;
    }
    public unsafe void SetReverseGearRatios(System.ReadOnlySpan<float> value)
    {
        // Each ratio setter passes its own span length, so the reverse count is sent independently
        // of the forward count.
        fixed (float* valueLocal = &value.GetPinnableReference())
        {
            Jolt.PInvoke.VehicleTransmissionSettings_SetReverseGearRatios(this, valueLocal, (nuint)(value.Length));
        }
    }
    public float GetSwitchTime()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetSwitchTime(this);
    }
    public void SetSwitchTime(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetSwitchTime(this, value);
    }
    public float GetClutchReleaseTime()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetClutchReleaseTime(this);
    }
    public void SetClutchReleaseTime(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetClutchReleaseTime(this, value);
    }
    public float GetSwitchLatency()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetSwitchLatency(this);
    }
    public void SetSwitchLatency(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetSwitchLatency(this, value);
    }
    public float GetShiftUpRPM()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetShiftUpRPM(this);
    }
    public void SetShiftUpRPM(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetShiftUpRPM(this, value);
    }
    public float GetShiftDownRPM()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetShiftDownRPM(this);
    }
    public void SetShiftDownRPM(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetShiftDownRPM(this, value);
    }
    public float GetClutchStrength()
    {
        return Jolt.PInvoke.VehicleTransmissionSettings_GetClutchStrength(this);
    }
    public void SetClutchStrength(float value)
    {
        Jolt.PInvoke.VehicleTransmissionSettings_SetClutchStrength(this, value);
    }

    /// <summary>
    /// Releases the object through the settings destroy call. The handle is not cleared afterwards,
    /// so call it once per value from Create.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.VehicleTransmissionSettings_Destroy(this);
    }
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks only for a zero pointer. A nonzero address that has already been freed still reports
    /// false.
    /// </summary>
    public bool IsNull() => Pointer.Value == default;

    public static unsafe implicit operator VehicleTransmissionSettings(void* ptr) => new() { Pointer = new(checked((nint)ptr)) };

    public record struct Handle(nint Value);
}
