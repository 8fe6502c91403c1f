/*
 * Wraps a native vehicle track object behind a pointer-sized handle and reads and writes its
 * angular velocity directly through native calls. Every settings accessor reinterprets the same
 * pointer as a VehicleTrackSettings handle and forwards to that type, so track calls and settings
 * calls act on one native object. Create allocates through the native layer, and Dispose releases
 * the object with the track-specific destroy call.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleTrack, VehicleTrack.Handle>))]
public readonly struct VehicleTrack : IDisposable, IInteropHandle<VehicleTrack.Handle, VehicleTrack>, INullable
{
    public static VehicleTrack Create()
    {
        return Jolt.PInvoke.VehicleTrack_Create();
    }
    public float GetAngularVelocity()
    {
        return Jolt.PInvoke.VehicleTrack_GetAngularVelocity(this);
    }
    public void SetAngularVelocity(float value)
    {
        Jolt.PInvoke.VehicleTrack_SetAngularVelocity(this, value);
    }
    /// <summary>
    /// Copies the raw pointer value into a settings handle without any native call, so the result
    /// refers to this track's own native object. Settings reads and writes through it change the
    /// track.
    /// </summary>
    public static implicit operator VehicleTrackSettings(VehicleTrack value) => new VehicleTrackSettings
    {
        Pointer = new  VehicleTrackSettings.Handle(value.Pointer.Value),
    };

    /// <summary>
    /// Frees the object through the track destroy function. The readonly handle is not cleared, so
    /// this value and any copies still hold the old address afterwards.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.VehicleTrack_Destroy(this);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((VehicleTrackSettings)this).SaveBinaryState(stream);
    }

    public void RestoreBinaryState(StreamIn stream)
    {
        ((VehicleTrackSettings)this).RestoreBinaryState(stream);
    }

    public uint GetDrivenWheel()
    {
        return ((VehicleTrackSettings)this).GetDrivenWheel();
    }

    public void SetDrivenWheel(uint value)
    {
        ((VehicleTrackSettings)this).SetDrivenWheel(value);
    }

    /// <summary>
    /// Returns the span from VehicleTrackSettings.GetWheels unchanged: a view over native storage,
    /// not a copy.
    /// </summary>
    [return: Attributes.Fixed]
    public System.Span<uint> GetWheels()
    {
        return ((VehicleTrackSettings)this).GetWheels();
    }

    public void SetWheels(System.ReadOnlySpan<uint> value)
    {
        ((VehicleTrackSettings)this).SetWheels(value);
    }

    public float GetInertia()
    {
        return ((VehicleTrackSettings)this).GetInertia();
    }

    public void SetInertia(float value)
    {
        ((VehicleTrackSettings)this).SetInertia(value);
    }

    public float GetAngularDamping()
    {
        return ((VehicleTrackSettings)this).GetAngularDamping();
    }

    public void SetAngularDamping(float value)
    {
        ((VehicleTrackSettings)this).SetAngularDamping(value);
    }

    public float GetMaxBrakeTorque()
    {
        return ((VehicleTrackSettings)this).GetMaxBrakeTorque();
    }

    public void SetMaxBrakeTorque(float value)
    {
        ((VehicleTrackSettings)this).SetMaxBrakeTorque(value);
    }

    public float GetDifferentialRatio()
    {
        return ((VehicleTrackSettings)this).GetDifferentialRatio();
    }

    public void SetDifferentialRatio(float value)
    {
        ((VehicleTrackSettings)this).SetDifferentialRatio(value);
    }
    /// <summary>
    /// Raw native address. Because it is required, every constructed value sets it explicitly, but
    /// it may still be zero.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// True only when the address is zero, as for default(VehicleTrack) or a conversion from a null
    /// void*.
    /// </summary>
    public bool IsNull() => Pointer.Value == default;

    public static unsafe implicit operator VehicleTrack(void* ptr) => new() { Pointer = new(checked((nint)ptr)) };

    public record struct Handle(nint Value);
}
