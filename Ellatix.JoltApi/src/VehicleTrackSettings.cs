/*
 * Wraps a native track settings object by its address and forwards each getter, setter and binary
 * save or restore to a matching native entry point, passing itself as the handle. The wheel list
 * crosses the boundary as a pointer and count pair in both directions. Reads return a Span that
 * views native memory, and writes pin a managed span for the length of the call. VehicleTrack
 * converts into this type to reuse all of these accessors on its own pointer.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleTrackSettings, VehicleTrackSettings.Handle>))]
public readonly struct VehicleTrackSettings : IDisposable, IInteropHandle<VehicleTrackSettings.Handle, VehicleTrackSettings>, INullable
{
    public static VehicleTrackSettings Create()
    {
        return Jolt.PInvoke.VehicleTrackSettings_Create();
    }
    public void SaveBinaryState(StreamOut stream)
    {
        Jolt.PInvoke.VehicleTrackSettings_SaveBinaryState(this, stream);
    }
    public void RestoreBinaryState(StreamIn stream)
    {
        Jolt.PInvoke.VehicleTrackSettings_RestoreBinaryState(this, stream);
    }
    public uint GetDrivenWheel()
    {
        return Jolt.PInvoke.VehicleTrackSettings_GetDrivenWheel(this);
    }
    public void SetDrivenWheel(uint value)
    {
        Jolt.PInvoke.VehicleTrackSettings_SetDrivenWheel(this, value);
    }
    [return: Attributes.Fixed]
    public unsafe System.Span<uint> GetWheels()
    {
        // Filled by the native call with a data pointer and an element count that describe the
        // stored wheel list.
        NativeSpanView __invokeValue;

        Jolt.PInvoke.VehicleTrackSettings_GetWheels( this, out __invokeValue);
        // Wraps native memory directly, so the returned span shares storage and writes through it
        // change the native list. The checked cast throws OverflowException if Count exceeds
        // int.MaxValue, and a Count of 0 yields an empty span.
        var __resultValue = new System.Span<uint>((void*)__invokeValue.Data, checked((int)__invokeValue.Count));
        return __resultValue;
    }
    public unsafe void SetWheels(System.ReadOnlySpan<uint> value)
    {
        // Pins the span so the garbage collector cannot move it while native code reads it. An
        // empty span gives a null pointer with length 0. Passing {0, 1, 2} sends a pointer to the
        // first element and length 3.
        fixed (uint* valueLocal = &value.GetPinnableReference())
        {
            Jolt.PInvoke.VehicleTrackSettings_SetWheels(this, valueLocal, (nuint)(value.Length));
        }
    }
    public float GetInertia()
    {
        return Jolt.PInvoke.VehicleTrackSettings_GetInertia(this);
    }
    public void SetInertia(float value)
    {
        Jolt.PInvoke.VehicleTrackSettings_SetInertia(this, value);
    }
    public float GetAngularDamping()
    {
        return Jolt.PInvoke.VehicleTrackSettings_GetAngularDamping(this);
    }
    public void SetAngularDamping(float value)
    {
        Jolt.PInvoke.VehicleTrackSettings_SetAngularDamping(this, value);
    }
    public float GetMaxBrakeTorque()
    {
        return Jolt.PInvoke.VehicleTrackSettings_GetMaxBrakeTorque(this);
    }
    public void SetMaxBrakeTorque(float value)
    {
        Jolt.PInvoke.VehicleTrackSettings_SetMaxBrakeTorque(this, value);
    }
    public float GetDifferentialRatio()
    {
        return Jolt.PInvoke.VehicleTrackSettings_GetDifferentialRatio(this);
    }
    public void SetDifferentialRatio(float value)
    {
        Jolt.PInvoke.VehicleTrackSettings_SetDifferentialRatio(this, value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.VehicleTrackSettings_Destroy(this);
    }
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// Turns a raw native pointer into a handle without validating it or taking ownership.
    /// </summary>
    public static unsafe implicit operator VehicleTrackSettings(void* ptr) => new() { Pointer = new(checked((nint)ptr)) };

    public record struct Handle(nint Value);
}
