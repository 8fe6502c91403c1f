/*
 * Exposes native vehicle engine settings as a handle struct. Each member forwards the handle to
 * one Jolt.PInvoke call, which either reads or writes a single setting (torque, RPM limits, the
 * normalized torque curve, inertia, angular damping) or streams the whole object. VehicleEngine
 * bit-casts itself to this type and forwards its own settings accessors here, so both pass the
 * same address to native code. Obtain a handle from Create or a native address before using any
 * accessor, and dispose it once at the end.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleEngineSettings, VehicleEngineSettings.Handle>))]
public readonly struct VehicleEngineSettings :
    IDisposable,
    IInteropHandle<VehicleEngineSettings.Handle, VehicleEngineSettings>,
    INullable
{
    /// <summary>
    /// Each call yields a separate native object; pair every Create with one Dispose.
    /// </summary>
    public static VehicleEngineSettings Create() => Jolt.PInvoke.VehicleEngineSettings_Create();

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L46"/>
    public void SaveBinaryState(StreamOut stream) => Jolt.PInvoke.VehicleEngineSettings_SaveBinaryState(this, stream);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L47"/>
    public void RestoreBinaryState(StreamIn stream) => Jolt.PInvoke.VehicleEngineSettings_RestoreBinaryState(this,
        stream);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L18"/>
    public float GetMaxTorque() => Jolt.PInvoke.VehicleEngineSettings_GetMaxTorque(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L18"/>
    public void SetMaxTorque(float value) => Jolt.PInvoke.VehicleEngineSettings_SetMaxTorque(this,
        value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L21"/>
    public float GetMinRPM() => Jolt.PInvoke.VehicleEngineSettings_GetMinRPM(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L23"/>
    public void SetMinRPM(float value) => Jolt.PInvoke.VehicleEngineSettings_SetMinRPM(this, value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L24"/>
    public float GetMaxRPM() => Jolt.PInvoke.VehicleEngineSettings_GetMaxRPM(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L26"/>
    public void SetMaxRPM(float value) => Jolt.PInvoke.VehicleEngineSettings_SetMaxRPM(this, value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L27"/>
    public LinearCurve GetNormalizedTorque() => Jolt.PInvoke.VehicleEngineSettings_GetNormalizedTorque(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L30"/>
    public void SetNormalizedTorque(LinearCurve value) => Jolt.PInvoke.VehicleEngineSettings_SetNormalizedTorque(this,
        value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L33"/>
    public float GetInertia() => Jolt.PInvoke.VehicleEngineSettings_GetInertia(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L34"/>
    public void SetInertia(float value) => Jolt.PInvoke.VehicleEngineSettings_SetInertia(this, value);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L36"/>
    public float GetAngularDamping() => Jolt.PInvoke.VehicleEngineSettings_GetAngularDamping(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/Engine.h#L40"/>
    public void SetAngularDamping(float value) => Jolt.PInvoke.VehicleEngineSettings_SetAngularDamping(this, value);

    /// <summary>
    /// Destroys the native object outright instead of decrementing a reference count, and does so
    /// without checking for a zero handle. Copies of the struct share the handle, so dispose only
    /// one of them and use none afterwards.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.VehicleEngineSettings_Destroy(this);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// A null address yields a zero handle, which IsNull reports.
    /// </summary>
    public static unsafe implicit operator VehicleEngineSettings(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <summary>
    /// Comparing two handles compares their addresses by value.
    /// </summary>
    public record struct Handle(nint Value);
}
