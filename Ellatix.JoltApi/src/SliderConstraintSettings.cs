/*
 * Wraps a native slider constraint settings object by its handle and gives typed access to the
 * fields that shape a slider constraint: space, point and axes for each body, limits and their
 * spring, friction and motor. Field accessors call Jolt.PInvoke directly. Reference counting,
 * serialization, type queries and constraint creation are forwarded by reinterpreting the struct
 * as the ConstraintSettings or TwoBodyConstraintSettings wrapper. The fields are set first, then
 * the settings go to SliderConstraint.Create or to the instance Create with two bodies. Dispose
 * then drops this wrapper's reference.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi
{
    [InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<SliderConstraintSettings, SliderConstraintSettings.Handle>))]
    public readonly partial struct SliderConstraintSettings : INullable, IDisposable, IInteropHandle<SliderConstraintSettings.Handle, SliderConstraintSettings>
    {
        /// <summary>
        /// Create an uninitialized settings object.
        /// </summary>
        public static SliderConstraintSettings Create()
        {
            // Nothing on the managed side fills in defaults, so any field the constraint needs is
            // set through the accessors below after this call.
            return Jolt.PInvoke.SliderConstraintSettings_Create();
        }

        public RTTI GetRTTI()
        {
            return ((ConstraintSettings)this).GetRTTI();
        }

        public Ptr CastTo(RTTI rtti)
        {
            // The result is a raw Ptr, not a typed wrapper, so the caller wraps it as the
            // requested type.
            return ((ConstraintSettings)this).CastTo(rtti);
        }

        public void SaveBinaryState(StreamOut stream)
        {
            ((ConstraintSettings)this).SaveBinaryState(stream);
        }

        public TwoBodyConstraint Create(Body body1, Body body2)
        {
            // This shares its name with the static Create but takes two bodies and builds a
            // constraint from these settings. Its result is typed as TwoBodyConstraint, while
            // SliderConstraint.Create with these settings returns the slider wrapper.
            return ((TwoBodyConstraintSettings)this).Create(body1, body2);
        }

        /// <summary>
        /// Set slider axis (direction in which the bodies can move).
        /// </summary>
        public void SetSliderAxis(float3 sliderAxis)
        {
            // Calling this after SetSliderAxis1 or SetNormalAxis1 replaces the values they stored,
            // so explicit axes must be set after this call if they are to be kept.
            Jolt.PInvoke.SliderConstraintSettings_SetSliderAxis(this, sliderAxis);
        }

        /// <summary>
        /// How to interpret the parameters below, as world space constraints or as local to body constraints.
        /// </summary>
        public ConstraintSpace GetSpace()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetSpace(this);
        }

        public void SetSpace(ConstraintSpace value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetSpace(this, value);
        }

        public bool GetAutoDetectPoint()
        {
            // The flag is cast from the native type to bool on the way out and from bool to the
            // one-byte Bool8 on the way in, so it stays one byte across the boundary.
            return (bool)Jolt.PInvoke.SliderConstraintSettings_GetAutoDetectPoint(this);
        }

        public void SetAutoDetectPoint(bool value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetAutoDetectPoint(this, (Bool8)value);
        }

        /// <summary>
        /// Constraint point in world space (if not relative to body) or local space to body 1. Not used when mAutoDetectPoint = true.
        /// </summary>
        public float3 GetPoint1()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetPoint1(this);
        }

        public void SetPoint1(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetPoint1(this, value);
        }

        /// <summary>
        /// Slider axis in world space (if not relative to body) or local space to body 1. Is overwritten by a call to SetSliderAxis.
        /// </summary>
        public float3 GetSliderAxis1()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetSliderAxis1(this);
        }

        public void SetSliderAxis1(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetSliderAxis1(this, value);
        }

        /// <summary>
        /// Normal axis (direction relative to which to define limits) in world space (if not relative to body) or local space to body 1. Is overwritten by a call to SetSliderAxis.
        /// </summary>
        public float3 GetNormalAxis1()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetNormalAxis1(this);
        }

        public void SetNormalAxis1(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetNormalAxis1(this, value);
        }

        /// <summary>
        /// Body 2 counterpart of GetPoint1; the axis accessors that follow pair up the same way.
        /// </summary>
        public float3 GetPoint2()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetPoint2(this);
        }

        public void SetPoint2(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetPoint2(this, value);
        }

        public float3 GetSliderAxis2()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetSliderAxis2(this);
        }

        public void SetSliderAxis2(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetSliderAxis2(this, value);
        }

        public float3 GetNormalAxis2()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetNormalAxis2(this);
        }

        public void SetNormalAxis2(float3 value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetNormalAxis2(this, value);
        }

        /// <summary>
        /// Lowest value that mPosition can reach. Set both min and max to 0 to make the constraint free.
        /// </summary>
        public float GetLimitsMin()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetLimitsMin(this);
        }

        /// <summary>
        /// Min and max have separate setters here, so between two calls a min above max can be
        /// stored; the managed side never checks the pair.
        /// </summary>
        public void SetLimitsMin(float value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetLimitsMin(this, value);
        }

        /// <summary>
        /// Highest value that mPosition can reach. Set both min and max to 0 to make the constraint free.
        /// </summary>
        public float GetLimitsMax()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetLimitsMax(this);
        }

        public void SetLimitsMax(float value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetLimitsMax(this, value);
        }

        /// <summary>
        /// Spring settings for limits.
        /// </summary>
        public SpringSettings GetLimitsSpringSettings()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetLimitsSpringSettings(this);
        }

        public void SetLimitsSpringSettings(SpringSettings value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetLimitsSpringSettings(this, value);
        }

        public float GetMaxFrictionForce()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetMaxFrictionForce(this);
        }

        public void SetMaxFrictionForce(float value)
        {
            Jolt.PInvoke.SliderConstraintSettings_SetMaxFrictionForce(this, value);
        }

        /// <summary>
        /// Settings for the position motor.
        /// </summary>
        public MotorSettings GetMotorSettings()
        {
            return Jolt.PInvoke.SliderConstraintSettings_GetMotorSettings(this);
        }

        public void SetMotorSettings(MotorSettings value)
        {
            // The motor settings are replaced as one value; SliderConstraint itself only offers a
            // getter for them.
            Jolt.PInvoke.SliderConstraintSettings_SetMotorSettings(this, value);
        }

        public void AddRef()
        {
            ((ConstraintSettings)this).AddRef();
        }

        public void Release()
        {
            ((ConstraintSettings)this).Release();
        }

        public uint GetRefCount()
        {
            return ((ConstraintSettings)this).GetRefCount();
        }

        public static implicit operator TwoBodyConstraintSettings(SliderConstraintSettings value)
        {
            // Unsafe.BitCast reuses the handle bits as the base wrapper with no native call, and
            // throws if the two types differ in size.
            return Unsafe.BitCast<SliderConstraintSettings, TwoBodyConstraintSettings>(value);
        }

        public static implicit operator ConstraintSettings(SliderConstraintSettings value)
        {
            // This is the same reinterpretation, used by every ConstraintSettings forwarder in
            // this type.
            return Unsafe.BitCast<SliderConstraintSettings, ConstraintSettings>(value);
        }

        public void Dispose()
        {
            // A zero handle owns no reference, so Dispose does nothing for it.
            if (IsNull())
                return;
            // Drops one reference. The handle is not cleared, so disposing this value or a copy
            // again drops another reference.
            Release();
        }

        public bool GetEnabled()
        {
            // This and the accessors after it forward unchanged to ConstraintSettings, with no
            // slider-specific handling.
            return ((ConstraintSettings)this).GetEnabled();
        }

        public void SetEnabled(bool value)
        {
            ((ConstraintSettings)this).SetEnabled(value);
        }

        public uint GetConstraintPriority()
        {
            return ((ConstraintSettings)this).GetConstraintPriority();
        }

        public void SetConstraintPriority(uint value)
        {
            ((ConstraintSettings)this).SetConstraintPriority(value);
        }

        public uint GetNumVelocityStepsOverride()
        {
            return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
        }

        public void SetNumVelocityStepsOverride(uint value)
        {
            ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
        }

        public uint GetNumPositionStepsOverride()
        {
            return ((ConstraintSettings)this).GetNumPositionStepsOverride();
        }

        public void SetNumPositionStepsOverride(uint value)
        {
            ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
        }

        public float GetDrawConstraintSize()
        {
            return ((ConstraintSettings)this).GetDrawConstraintSize();
        }

        public void SetDrawConstraintSize(float value)
        {
            ((ConstraintSettings)this).SetDrawConstraintSize(value);
        }

        public ulong GetUserData()
        {
            return ((ConstraintSettings)this).GetUserData();
        }

        public void SetUserData(ulong value)
        {
            ((ConstraintSettings)this).SetUserData(value);
        }

    /// <summary>
    /// Pointer-sized address of the native settings object, compared by value.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Object initializers must set this, but a default struct still has a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only a zero address counts as null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// A raw pointer is wrapped with no validation; a null pointer gives a wrapper whose IsNull is
    /// true.
    /// </summary>
    public static unsafe implicit operator SliderConstraintSettings(void* ptr) => new SliderConstraintSettings { Pointer = new Handle((nint)ptr) };
    }
}
