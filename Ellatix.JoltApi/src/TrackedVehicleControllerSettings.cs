using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

public readonly partial struct TrackedVehicleControllerSettings
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public static TrackedVehicleControllerSettings Create() => Jolt.PInvoke.TrackedVehicleControllerSettings_Create();

    /// <summary>
    /// This function should return the constant rtti, needed for serialization / deserialization.
    /// </summary>
    public RTTI GetRTTI() => ((VehicleControllerSettings)this).GetRTTI();

    /// <summary>
    /// Cast.
    /// </summary>
    public Ptr CastTo(RTTI rtti) => ((VehicleControllerSettings)this).CastTo(rtti);

    /// <summary>
    /// Save state.
    /// </summary>
    public void SaveBinaryState(StreamOut stream) => ((VehicleControllerSettings)this).SaveBinaryState(stream);

    /// <summary>
    /// Restore state.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream) => ((VehicleControllerSettings)this).RestoreBinaryState(stream);

    /// <summary>
    /// Configuration of the engine
    /// </summary>
    public VehicleEngineSettings GetEngine()
        => Jolt.PInvoke.TrackedVehicleControllerSettings_GetEngine(
            this);

    /// <summary>
    /// Configuration of the engine
    /// </summary>
    public void SetEngine(VehicleEngineSettings value)
        => Jolt.PInvoke.TrackedVehicleControllerSettings_SetEngine(
            this,
            value: value);

    /// <summary>
    /// Configuration of the transmission
    /// </summary>
    public VehicleTransmissionSettings GetTransmission()
        => Jolt.PInvoke.TrackedVehicleControllerSettings_GetTransmission(
            this);

    /// <summary>
    /// Configuration of the transmission
    /// </summary>
    public void SetTransmission(VehicleTransmissionSettings value)
        => Jolt.PInvoke.TrackedVehicleControllerSettings_SetTransmission(
            this,
            value: value);

    /// <summary>
    /// Configuration of the tracks
    /// </summary>
    public VehicleTrackSettings GetTracks(uint index)
    {
        // Settings hold exactly two track entries, one per side, so index 2 or above is rejected
        // before it reaches native code, which has no bounds check of its own here.
        if (index >= 2)
        {
            // The exception reports the offending index along with the valid range.
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below 2.");
        }

        // The returned track settings belong to this settings object; later edits go into the same
        // native data.
        return Jolt.PInvoke.TrackedVehicleControllerSettings_GetTracks(
            this,
            index: index);
    }
}

/// <summary>
/// Settings of the controller for tracked vehicles.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TrackedVehicleControllerSettings, TrackedVehicleControllerSettings.Handle>))]
public readonly partial struct TrackedVehicleControllerSettings : IDisposable, IInteropHandle<TrackedVehicleControllerSettings.Handle, TrackedVehicleControllerSettings>, INullable
{
    /// <inheritdoc />
    public static implicit operator VehicleControllerSettings(TrackedVehicleControllerSettings value)
        => Unsafe.BitCast<TrackedVehicleControllerSettings, VehicleControllerSettings>(value);

    /// <inheritdoc />
    public void Dispose()
    {
        // Settings are reference counted rather than destroyed outright. A null handle has nothing
        // to release, so Dispose on a default or already cleared value is a no-op instead of a
        // call through a null pointer.
        if (IsNull())
        {
            return;
        }

        // Release drops one reference. The native object is freed only when the count reaches
        // zero, so each AddRef needs a matching Dispose or Release.
        Release();
    }

    /// <inheritdoc />
    public void AddRef() => ((VehicleControllerSettings)this).AddRef();

    /// <inheritdoc />
    public void Release() => ((VehicleControllerSettings)this).Release();

    /// <inheritdoc />
    public uint GetRefCount() => ((VehicleControllerSettings)this).GetRefCount();

    /// <summary>
    /// Native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Whether the native handle is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wrap a native pointer.
    /// </summary>
    public static unsafe implicit operator TrackedVehicleControllerSettings(void* ptr)
        => new TrackedVehicleControllerSettings { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
