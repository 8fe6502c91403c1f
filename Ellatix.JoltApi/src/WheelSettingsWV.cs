// ReSharper disable All

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Memory;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Value-type view of a native wheel-settings object that holds nothing but the native address, so
/// every copy of it refers to the same native object. Some members call WheelSettingsWV_ exports
/// directly. The rest reinterpret this value as WheelSettings and call that type's method on the
/// same pointer.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<WheelSettingsWV, WheelSettingsWV.Handle>))]
public readonly struct WheelSettingsWV :
        IDisposable, IInteropHandle<WheelSettingsWV.Handle, WheelSettingsWV>, INullable
{
    /// <summary>
    /// Wraps the raw native address; as a record struct, two handles compare equal exactly when
    /// their Value fields match.
    /// </summary>
    public record struct Handle(nint Value) :
            IEquatable<Handle>;

    /// <summary>
    /// The native address passed along on every call; being required, any object initializer must
    /// set it, as the void* conversion below does.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero address means there is no native object behind this value; Dispose checks this before
    /// releasing.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// The returned value comes straight from the native create export, and its pointer is the
    /// handle every later call on it uses.
    /// </summary>
    public static WheelSettingsWV Create() => Jolt.PInvoke.WheelSettingsWV_Create();

    /// <summary>
    /// Resolves through the WheelSettings view, as GetRTTI does, so both answer for the same native
    /// object this handle points to.
    /// </summary>
    public Ellatix.Pointers.Ptr CastTo(RTTI rtti) => ((WheelSettings)this).CastTo(rtti);

    public RTTI GetRTTI() => ((WheelSettings)this).GetRTTI();

    public float GetAngularDamping() => Jolt.PInvoke.WheelSettingsWV_GetAngularDamping(this);

    public float GetInertia() => Jolt.PInvoke.WheelSettingsWV_GetInertia(this);

    public float GetMaxBrakeTorque() => Jolt.PInvoke.WheelSettingsWV_GetMaxBrakeTorque(this);

    public float GetMaxHandBrakeTorque() => Jolt.PInvoke.WheelSettingsWV_GetMaxHandBrakeTorque(this);

    public float GetMaxSteerAngle() => Jolt.PInvoke.WheelSettingsWV_GetMaxSteerAngle(this);

    /// <summary>
    /// Friction curves cross as LinearCurve values through the WheelSettingsWV_ exports, matching
    /// SetLateralFriction and SetLongitudinalFriction below.
    /// </summary>
    public LinearCurve GetLateralFriction() => Jolt.PInvoke.WheelSettingsWV_GetLateralFriction(this);

    public LinearCurve GetLongitudinalFriction() => Jolt.PInvoke.WheelSettingsWV_GetLongitudinalFriction(this);

    /// <summary>
    /// Serialization goes through the WheelSettings view, so RestoreBinaryState fills the same
    /// native object that SaveBinaryState writes out.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream) => ((WheelSettings)this).RestoreBinaryState(stream);

    public void SaveBinaryState(StreamOut stream) => ((WheelSettings)this).SaveBinaryState(stream);

    public void SetAngularDamping(float value) => Jolt.PInvoke.WheelSettingsWV_SetAngularDamping(this, value);

    public void SetInertia(float value) => Jolt.PInvoke.WheelSettingsWV_SetInertia(this, value);

    public void SetMaxBrakeTorque(float value) => Jolt.PInvoke.WheelSettingsWV_SetMaxBrakeTorque(this, value);

    public void SetMaxHandBrakeTorque(float value) => Jolt.PInvoke.WheelSettingsWV_SetMaxHandBrakeTorque(this, value);

    public void SetMaxSteerAngle(float value) => Jolt.PInvoke.WheelSettingsWV_SetMaxSteerAngle(this, value);

    public void SetLateralFriction(LinearCurve value) => Jolt.PInvoke.WheelSettingsWV_SetLateralFriction(this, value);

    public void SetLongitudinalFriction(LinearCurve value) => Jolt.PInvoke.WheelSettingsWV_SetLongitudinalFriction(this, value);

    /// <summary>
    /// Wraps a raw pointer with no check at all; for example (WheelSettingsWV)(void*)0 gives
    /// Pointer.Value 0, so IsNull returns true and Dispose does nothing.
    /// </summary>
    public static unsafe implicit operator WheelSettingsWV(void* ptr) => new WheelSettingsWV { Pointer = new((nint)ptr) };

    /// <summary>
    /// AddRef, Release and GetRefCount act on the count kept by the native object; copying this
    /// struct calls none of them, so the count changes only through explicit calls and Dispose.
    /// </summary>
    public void AddRef() => ((WheelSettings)this).AddRef();

    public void Release() => ((WheelSettings)this).Release();

    public uint GetRefCount() => ((WheelSettings)this).GetRefCount();

    /// <summary>
    /// Unsafe.BitCast reinterprets the bits of this struct as WheelSettings, which requires both
    /// structs to be the same size; the result carries the same native address, which is how every
    /// forwarding member reaches this object.
    /// </summary>
    public static implicit operator WheelSettings(WheelSettingsWV value) => Unsafe.BitCast<WheelSettingsWV, WheelSettings>(value);

    /// <summary>
    /// Gives up one reference through Release rather than destroying the native object outright.
    /// </summary>
    public void Dispose()
        {
        // Returning early makes disposing a default value, or one made from a null pointer, a
        // no-op instead of a native call on address zero.
        if (IsNull()) return;

        Release();
        }

    /// <summary>
    /// From here to the end, geometry, suspension and size members forward through the
    /// WheelSettings view, so these getters and setters touch the same native fields any
    /// WheelSettings value with this pointer sees.
    /// </summary>
    public Ellatix.Numerics.float3 GetPosition() => ((WheelSettings)this).GetPosition();

    public Ellatix.Numerics.float3 GetSuspensionForcePoint() => ((WheelSettings)this).GetSuspensionForcePoint();

    public Ellatix.Numerics.float3 GetSuspensionDirection() => ((WheelSettings)this).GetSuspensionDirection();

    public Ellatix.Numerics.float3 GetSteeringAxis() => ((WheelSettings)this).GetSteeringAxis();

    public Ellatix.Numerics.float3 GetWheelUp() => ((WheelSettings)this).GetWheelUp();

    public Ellatix.Numerics.float3 GetWheelForward() => ((WheelSettings)this).GetWheelForward();

    public float GetSuspensionMinLength() => ((WheelSettings)this).GetSuspensionMinLength();

    public float GetSuspensionMaxLength() => ((WheelSettings)this).GetSuspensionMaxLength();

    public float GetSuspensionPreloadLength() => ((WheelSettings)this).GetSuspensionPreloadLength();

    /// <summary>
    /// SpringSettings crosses as a value both here and in SetSuspensionSpring.
    /// </summary>
    public SpringSettings GetSuspensionSpring() => ((WheelSettings)this).GetSuspensionSpring();

    public float GetRadius() => ((WheelSettings)this).GetRadius();

    public float GetWidth() => ((WheelSettings)this).GetWidth();

    public bool GetEnableSuspensionForcePoint() => ((WheelSettings)this).GetEnableSuspensionForcePoint();

    public void SetPosition(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetPosition(value);

    public void SetSuspensionForcePoint(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetSuspensionForcePoint(value);

    public void SetSuspensionDirection(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetSuspensionDirection(value);

    public void SetSteeringAxis(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetSteeringAxis(value);

    public void SetWheelUp(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetWheelUp(value);

    public void SetWheelForward(Ellatix.Numerics.float3 value) => ((WheelSettings)this).SetWheelForward(value);

    public void SetSuspensionMinLength(float value) => ((WheelSettings)this).SetSuspensionMinLength(value);

    public void SetSuspensionMaxLength(float value) => ((WheelSettings)this).SetSuspensionMaxLength(value);

    public void SetSuspensionPreloadLength(float value) => ((WheelSettings)this).SetSuspensionPreloadLength(value);

    public void SetSuspensionSpring(SpringSettings value) => ((WheelSettings)this).SetSuspensionSpring(value);

    public void SetRadius(float value) => ((WheelSettings)this).SetRadius(value);

    public void SetWidth(float value) => ((WheelSettings)this).SetWidth(value);

    public void SetEnableSuspensionForcePoint(bool value) => ((WheelSettings)this).SetEnableSuspensionForcePoint(value);

    }
