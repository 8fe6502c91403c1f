using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Owned handle to a native engine; unlike the reference-counted settings types, Dispose destroys
/// it outright, so only one copy should ever be disposed.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleEngine, VehicleEngine.Handle>))]
public readonly struct VehicleEngine : IDisposable, IInteropHandle<VehicleEngine.Handle, VehicleEngine>, INullable
{
    /// <summary>
    /// Check the returned handle with IsNull before use.
    /// </summary>
    public static VehicleEngine Create() => Jolt.PInvoke.VehicleEngine_Create();

    /// <summary>
    /// Applies the engine's own RPM limits to the current RPM, e.g. after SetCurrentRPM has been
    /// given an out-of-range value.
    /// </summary>
    public void ClampRPM() => Jolt.PInvoke.VehicleEngine_ClampRPM(this);

    /// <summary>
    /// Current engine speed in revolutions per minute as the native engine tracks it.
    /// </summary>
    public float GetCurrentRPM() => Jolt.PInvoke.VehicleEngine_GetCurrentRPM(this);

    /// <summary>
    /// Set the current RPM of the engine (normally the engine calculates this itself).
    /// </summary>
    public void SetCurrentRPM(float rpm) => Jolt.PInvoke.VehicleEngine_SetCurrentRPM(this, rpm);

    /// <summary>
    /// Get the angular velocity that is supplied to the wheels.
    /// </summary>
    public float GetAngularVelocity() => Jolt.PInvoke.VehicleEngine_GetAngularVelocity(this);

    /// <summary>
    /// Get the amount of torque that the engine can deliver (Nm), acceleration is −1..1.
    /// </summary>
    public float GetTorque(float acceleration) => Jolt.PInvoke.VehicleEngine_GetTorque(this, acceleration);

    /// <summary>
    /// Applies engine torque to the angular RPM and applies engine friction acceleration is -1..1.
    /// </summary>
    public void ApplyTorque(float torque, float deltaTime) => Jolt.PInvoke.VehicleEngine_ApplyTorque(this,
        torque, deltaTime);

    /// <summary>
    /// Apply engine friction when coasting.
    /// </summary>
    public void ApplyDamping(float deltaTime) => Jolt.PInvoke.VehicleEngine_ApplyDamping(this, deltaTime);

    /// <summary>
    /// Convert from engine rpm to radians/s.
    /// </summary>
    public float ConvertRPMToAngle(float rpm) => Jolt.PInvoke.VehicleEngine_ConvertRPMToAngle(this, rpm);

    /// <summary>
    /// Draw representation of engine RPM.
    /// </summary>
    public void DrawRPM(
        DebugRenderer renderer,
        float3 position,
        float3 forward,
        float3 up,
        float size,
        float shiftDownRPM,
        float shiftUpRPM) => Jolt.PInvoke.VehicleEngine_DrawRPM(this, renderer, position, forward, up, size,
        shiftDownRPM, shiftUpRPM);

    /// <summary>
    /// Check if engine can go to sleep.
    /// </summary>
    public bool AllowSleep() => (bool)Jolt.PInvoke.VehicleEngine_AllowSleep(this);

    /// <summary>
    /// Conversion factor between radians per second and revolutions per second.
    /// </summary>
    public static float GetAngularVelocityToRPM() => Jolt.PInvoke.VehicleEngine_GetAngularVelocityToRPM();

    /// <summary>
    /// Reinterprets the engine pointer as its settings handle, so settings accessors on the engine
    /// read and write the engine's own values; the settings handle must not be disposed separately.
    /// </summary>
    public static implicit operator VehicleEngineSettings(VehicleEngine value) => Unsafe.BitCast<
        VehicleEngine, VehicleEngineSettings>(
        value);

    /// <summary>
    /// Destroys without a null check, unlike the reference-counted types, so the handle should be
    /// nonzero when this is called.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.VehicleEngine_Destroy(this);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer; the caller then becomes responsible for disposing it exactly once.
    /// </summary>
    public static unsafe implicit operator VehicleEngine(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <site href="jolt-physics/Jolt/Core/StreamTypes.h#L46"/>
    public void SaveBinaryState(StreamOut stream) => ((VehicleEngineSettings)this).SaveBinaryState(stream);

    /// <site href="jolt-physics/Jolt/Core/StreamTypes.h#L52"/>
    public void RestoreBinaryState(StreamIn stream) => ((VehicleEngineSettings)this).RestoreBinaryState(stream);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L18"/>
    public float GetMaxTorque() => ((VehicleEngineSettings)this).GetMaxTorque();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L18"/>
    public void SetMaxTorque(float value) => ((VehicleEngineSettings)this).SetMaxTorque(value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L21"/>
    public float GetMinRPM() => ((VehicleEngineSettings)this).GetMinRPM();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L21"/>
    public void SetMinRPM(float value) => ((VehicleEngineSettings)this).SetMinRPM(value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L24"/>
    public float GetMaxRPM() => ((VehicleEngineSettings)this).GetMaxRPM();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L24"/>
    public void SetMaxRPM(float value) => ((VehicleEngineSettings)this).SetMaxRPM(value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L27"/>
    public LinearCurve GetNormalizedTorque() => ((VehicleEngineSettings)this).GetNormalizedTorque();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L27"/>
    public void SetNormalizedTorque(LinearCurve value) => ((VehicleEngineSettings)this).SetNormalizedTorque(value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L33"/>
    public float GetInertia() => ((VehicleEngineSettings)this).GetInertia();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L33"/>
    public void SetInertia(float value) => ((VehicleEngineSettings)this).SetInertia(value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L36"/>
    public float GetAngularDamping() => ((VehicleEngineSettings)this).GetAngularDamping();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L36"/>
    public void SetAngularDamping(float value) => ((VehicleEngineSettings)this).SetAngularDamping(value);

    /// <summary>
    /// Typed pointer wrapper used by the interop marshaller.
    /// </summary>
    public record struct Handle(nint Value);
}
