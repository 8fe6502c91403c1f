/*
 * Wraps a native transmission object that holds both runtime shifting state and configuration.
 * Runtime calls, namely Set, Update and the gear, clutch and ratio queries, go straight to native
 * transmission functions. Configuration accessors reinterpret the same pointer as a
 * VehicleTransmissionSettings handle and forward to it, so both paths touch one native object.
 * Boolean arguments and results cross the boundary as Bool8 and are converted at each call. Values
 * come from Create and are released by Dispose with the transmission destroy function.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleTransmission, VehicleTransmission.Handle>))]
public readonly struct VehicleTransmission : IDisposable, IInteropHandle<VehicleTransmission.Handle, VehicleTransmission>, INullable
{
    public static VehicleTransmission Create()
    {
        return Jolt.PInvoke.VehicleTransmission_Create();
    }
    /// <summary>
    /// Overwrites the current gear and clutch friction in native state directly, without going
    /// through Update.
    /// </summary>
    public void Set(int currentGear, float clutchFriction)
    {
        Jolt.PInvoke.VehicleTransmission_Set(this, currentGear, clutchFriction);
    }
    /// <summary>
    /// Hands deltaTime, RPM, forward input and canShiftUp to the native update call, with the bool
    /// narrowed to Bool8 for the native signature. The gear, clutch and switching getters read
    /// native state, so call them after Update to see its effect.
    /// </summary>
    public void Update(float deltaTime, float currentRPM, float forwardInput, bool canShiftUp)
    {
        Jolt.PInvoke.VehicleTransmission_Update(this, deltaTime, currentRPM, forwardInput, (Bool8)canShiftUp);
    }
    public int GetCurrentGear()
    {
        return Jolt.PInvoke.VehicleTransmission_GetCurrentGear(this);
    }
    public float GetClutchFriction()
    {
        return Jolt.PInvoke.VehicleTransmission_GetClutchFriction(this);
    }
    /// <summary>
    /// Converts the native Bool8 result back to bool. AllowSleep follows the same pattern.
    /// </summary>
    public bool IsSwitchingGear()
    {
        return (bool)Jolt.PInvoke.VehicleTransmission_IsSwitchingGear(this);
    }
    public float GetCurrentRatio()
    {
        return Jolt.PInvoke.VehicleTransmission_GetCurrentRatio(this);
    }
    public bool AllowSleep()
    {
        return (bool)Jolt.PInvoke.VehicleTransmission_AllowSleep(this);
    }
    /// <summary>
    /// Reuses this pointer value as a settings handle with no native call. Configuration changes
    /// made through the result apply to this transmission's own native object.
    /// </summary>
    public static implicit operator VehicleTransmissionSettings(VehicleTransmission value) => new VehicleTransmissionSettings
    {
        Pointer = new  VehicleTransmissionSettings.Handle(value.Pointer.Value),
    };

    /// <summary>
    /// Frees the object through the transmission destroy function, not the settings one. The
    /// pointer in this value and in any copies is left unchanged.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.VehicleTransmission_Destroy(this);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((VehicleTransmissionSettings)this).SaveBinaryState(stream);
    }

    public void RestoreBinaryState(StreamIn stream)
    {
        ((VehicleTransmissionSettings)this).RestoreBinaryState(stream);
    }

    public TransmissionMode GetMode()
    {
        return ((VehicleTransmissionSettings)this).GetMode();
    }

    public void SetMode(TransmissionMode value)
    {
        ((VehicleTransmissionSettings)this).SetMode(value);
    }

    /// <summary>
    /// The span views native ratio storage directly. Length and overflow behaviour follow
    /// VehicleTransmissionSettings.GetGearRatios.
    /// </summary>
    [return: Attributes.Fixed]
    public System.Span<float> GetGearRatios()
    {
        return ((VehicleTransmissionSettings)this).GetGearRatios();
    }

    /// <summary>
    /// The caller's span is pinned only during the forwarded native call, which receives a pointer
    /// and the element count.
    /// </summary>
    public void SetGearRatios(System.ReadOnlySpan<float> value)
    {
        ((VehicleTransmissionSettings)this).SetGearRatios(value);
    }

    [return: Attributes.Fixed]
    public System.Span<float> GetReverseGearRatios()
    {
        return ((VehicleTransmissionSettings)this).GetReverseGearRatios();
    }

    public void SetReverseGearRatios(System.ReadOnlySpan<float> value)
    {
        ((VehicleTransmissionSettings)this).SetReverseGearRatios(value);
    }

    public float GetSwitchTime()
    {
        return ((VehicleTransmissionSettings)this).GetSwitchTime();
    }

    public void SetSwitchTime(float value)
    {
        ((VehicleTransmissionSettings)this).SetSwitchTime(value);
    }

    public float GetClutchReleaseTime()
    {
        return ((VehicleTransmissionSettings)this).GetClutchReleaseTime();
    }

    public void SetClutchReleaseTime(float value)
    {
        ((VehicleTransmissionSettings)this).SetClutchReleaseTime(value);
    }

    public float GetSwitchLatency()
    {
        return ((VehicleTransmissionSettings)this).GetSwitchLatency();
    }

    public void SetSwitchLatency(float value)
    {
        ((VehicleTransmissionSettings)this).SetSwitchLatency(value);
    }

    public float GetShiftUpRPM()
    {
        return ((VehicleTransmissionSettings)this).GetShiftUpRPM();
    }

    public void SetShiftUpRPM(float value)
    {
        ((VehicleTransmissionSettings)this).SetShiftUpRPM(value);
    }

    public float GetShiftDownRPM()
    {
        return ((VehicleTransmissionSettings)this).GetShiftDownRPM();
    }

    public void SetShiftDownRPM(float value)
    {
        ((VehicleTransmissionSettings)this).SetShiftDownRPM(value);
    }

    public float GetClutchStrength()
    {
        return ((VehicleTransmissionSettings)this).GetClutchStrength();
    }

    public void SetClutchStrength(float value)
    {
        ((VehicleTransmissionSettings)this).SetClutchStrength(value);
    }
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// Builds a value from a raw pointer without taking ownership. Disposing it frees whatever
    /// object that address names.
    /// </summary>
    public static unsafe implicit operator VehicleTransmission(void* ptr) => new() { Pointer = new(checked((nint)ptr)) };

    public record struct Handle(nint Value);
}
