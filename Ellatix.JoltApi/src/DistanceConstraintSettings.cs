namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;
using Ellatix.Numerics;
using Ellatix.Pointers;

/// <summary>
/// Settings for a constraint that tries to keep the distance between two points on two bodies constant.
/// </summary>
/// <remarks>
/// Note that this constraint can be very unstable when the distance becomes close to zero, in this case the contact constraints should be used as the contact normal doesn't become singular when the distance becomes zero.
/// It generates 3 position constraints, however the axis along the constraint is singular when the distance is zero. If you know that the distance is never going to be zero, you could use the 2 other degrees of freedom to implement:<br/>
/// - A point to plane constraint.<br/>
/// - A fixed constraint that prevents the bodies from rotating relative to each other.
/// </remarks>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DistanceConstraintSettings, DistanceConstraintSettings.Handle>))]
public readonly struct DistanceConstraintSettings : IDisposable, IInteropHandle<DistanceConstraintSettings.Handle, DistanceConstraintSettings>, INullable
{
    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public static DistanceConstraintSettings Create()
    {
        // The new settings object is reference counted; Dispose releases one reference.
        return Jolt.PInvoke.DistanceConstraintSettings_Create();
    }

    /// <summary>Gets RTTI.</summary>
    public RTTI GetRTTI()
    {
        // All inherited members reach the same native settings through a bit-cast view.
        return ((ConstraintSettings)this).GetRTTI();
    }

    /// <summary>
    /// <![CDATA[Casts the ConstraintSettings as a settings of a specific subtype. Will assert if the cast is incorrect.]]>
    /// </summary>
    public Ptr CastTo(RTTI rtti)
    {
        // The native side asserts when the RTTI does not match the settings type.
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    /// <summary>
    /// Saves the contents of the constraint settings in binary form to inStream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// <![CDATA[Create an instance of this constraint. Note that inBody1 and inBody2 can be specified in any order.]]>
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        // Builds a constraint from the current values; later changes to these settings do not
        // alter it.
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// Constraint reference frame, local or world.
    /// </summary>
    public ConstraintSpace GetSpace()
    {
        // Space decides whether Point1 and Point2 are read as local or world positions.
        return Jolt.PInvoke.DistanceConstraintSettings_GetSpace(this);
    }

    /// <summary>
    /// Constraint reference frame, local or world.
    /// </summary>
    public void SetSpace(ConstraintSpace value)
    {
        Jolt.PInvoke.DistanceConstraintSettings_SetSpace(this, value);
    }

    /// <summary>
    /// <![CDATA[When mSpace is E: :LocalToBodyCOM, position of attachment point of body 1 and body 2 relative to body COMs.]]>
    /// </summary>
    public float3 GetPoint1()
    {
        // In LocalToBodyCOM space the point is relative to body 1 centre of mass.
        return Jolt.PInvoke.DistanceConstraintSettings_GetPoint1(this);
    }

    /// <summary>
    /// <![CDATA[When mSpace is E: :LocalToBodyCOM, position of attachment point of body 1 and body 2 relative to body COMs.]]>
    /// </summary>
    public void SetPoint1(float3 value)
    {
        // Set the space first so this point is read in the intended frame.
        Jolt.PInvoke.DistanceConstraintSettings_SetPoint1(this, value);
    }

    /// <summary>
    /// <![CDATA[When mSpace is E: :LocalToBodyCOM, position of attachment point of body 1 and body 2 relative to body COMs.]]>
    /// </summary>
    public float3 GetPoint2()
    {
        // In LocalToBodyCOM space the point is relative to body 2 centre of mass.
        return Jolt.PInvoke.DistanceConstraintSettings_GetPoint2(this);
    }

    /// <summary>
    /// <![CDATA[When mSpace is E: :LocalToBodyCOM, position of attachment point of body 1 and body 2 relative to body COMs.]]>
    /// </summary>
    public void SetPoint2(float3 value)
    {
        // Set the space first so this point is read in the intended frame.
        Jolt.PInvoke.DistanceConstraintSettings_SetPoint2(this, value);
    }

    /// <summary>
    /// Minimal allowed distance between attachment points along the constraint axis.
    /// </summary>
    public float GetMinDistance()
    {
        // Distances near zero make the constraint axis singular and unstable.
        return Jolt.PInvoke.DistanceConstraintSettings_GetMinDistance(this);
    }

    /// <summary>
    /// Minimal allowed distance between attachment points along the constraint axis.
    /// </summary>
    public void SetMinDistance(float value)
    {
        // Min and max are set separately here, so keep min not above max once both are written.
        Jolt.PInvoke.DistanceConstraintSettings_SetMinDistance(this, value);
    }

    /// <summary>
    /// Maximal allowed distance between attachment points along the constraint axis.
    /// </summary>
    public float GetMaxDistance()
    {
        // Max distance together with min forms the allowed range along the axis.
        return Jolt.PInvoke.DistanceConstraintSettings_GetMaxDistance(this);
    }

    /// <summary>
    /// Maximal allowed distance between attachment points along the constraint axis.
    /// </summary>
    public void SetMaxDistance(float value)
    {
        // Equal min and max give a fixed-length constraint.
        Jolt.PInvoke.DistanceConstraintSettings_SetMaxDistance(this, value);
    }

    /// <summary>
    /// Spring settings for the length. When frequency or stiffness is larger than zero a spring will be applied to keep the bodies at the distance specified. When == 0, constraint will be hard (as hard as the time step allows).
    /// </summary>
    public SpringSettings GetLimitsSpringSettings()
    {
        // Returns a copy; write it back with SetLimitsSpringSettings to take effect.
        return Jolt.PInvoke.DistanceConstraintSettings_GetLimitsSpringSettings(this);
    }

    /// <summary>
    /// Spring settings for the length. When frequency or stiffness is larger than zero a spring will be applied to keep the bodies at the distance specified. When == 0, constraint will be hard (as hard as the time step allows).
    /// </summary>
    public void SetLimitsSpringSettings(SpringSettings value)
    {
        // Frequency or stiffness above zero makes the limit soft; zero makes it as hard as the
        // time step allows.
        Jolt.PInvoke.DistanceConstraintSettings_SetLimitsSpringSettings(this, value);
    }

    /// <summary>
    /// <![CDATA[Increment / decrement the reference count.]]>
    /// </summary>
    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    /// <summary>
    /// <![CDATA[Decrement the reference count and destroy the object when it is unreferenced.]]>
    /// </summary>
    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    /// <summary>
    /// <![CDATA[Get the current reference count (used for debugging purposes).]]>
    /// </summary>
    public uint GetRefCount()
    {
        // For debugging only.
        return ((ConstraintSettings)this).GetRefCount();
    }

    /// <summary>
    /// Returns the base class.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(DistanceConstraintSettings value)
    {
        // Valid only while both wrappers hold just the same handle field.
        return Unsafe.BitCast<DistanceConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    /// <summary>
    /// Returns the base class.
    /// </summary>
    public static implicit operator ConstraintSettings(DistanceConstraintSettings value)
    {
        // Same layout rule as the TwoBodyConstraintSettings cast above.
        return Unsafe.BitCast<DistanceConstraintSettings, ConstraintSettings>(value);
    }

    /// <summary>
    /// Disposes the instance.
    /// </summary>
    public void Dispose()
    {
        // A zero handle has no object to release, so disposing a default struct does nothing.
        if (IsNull())
        {
            return;
        }

        // Drops one reference; constraints created from these settings may still hold others.
        Release();
    }

    /// <summary>
    /// <![CDATA[Whether the constraint is enabled. This determines if the constraint is active.]]>
    /// </summary>
    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    /// <summary>
    /// <![CDATA[Set this setting. This determines if the constraint is active.]]>
    /// </summary>
    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    /// <summary>
    /// Constraint priority for solving (lower values solve first).
    /// </summary>
    public uint GetConstraintPriority()
    {
        // Lower values solve first.
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    /// <summary>
    /// Constraint priority for solving (lower values solve first).
    /// </summary>
    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    /// <summary>
    /// Number of velocity steps to use, can be used to override the default for this constraint.
    /// </summary>
    public uint GetNumVelocityStepsOverride()
    {
        // Zero keeps the solver default.
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    /// <summary>
    /// Number of velocity steps to use, can be used to override the default for this constraint.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    /// <summary>
    /// Number of position steps to use, can be used to override the default for this constraint.
    /// </summary>
    public uint GetNumPositionStepsOverride()
    {
        // Zero keeps the solver default.
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    /// <summary>
    /// Number of position steps to use, can be used to override the default for this constraint.
    /// </summary>
    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    /// <summary>
    /// Size of constraint when drawing it.
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    /// <summary>
    /// Size of constraint when drawing it.
    /// </summary>
    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    /// <summary>
    /// User data value (can be used by the application for any purpose)
    /// </summary>
    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    /// <summary>
    /// User data value (can be used by the application for any purpose)
    /// </summary>
    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }

    /// <summary>
    /// The native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks whether the native handle is null.
    /// </summary>
    public bool IsNull()
    {
        // Zero handle marks a wrapper with no native object.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a native pointer.
    /// </summary>
    public static unsafe implicit operator DistanceConstraintSettings(void* ptr)
    {
        // Wrapping does not add a reference.
        return new DistanceConstraintSettings { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
