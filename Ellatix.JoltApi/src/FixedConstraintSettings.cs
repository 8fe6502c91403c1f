using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::FixedConstraintSettings' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FixedConstraintSettings, FixedConstraintSettings.Handle>))]
public readonly struct FixedConstraintSettings : IDisposable, IInteropHandle<FixedConstraintSettings.Handle, FixedConstraintSettings>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.FixedConstraintSettings_Create" />
    public static FixedConstraintSettings Create() => Jolt.PInvoke.FixedConstraintSettings_Create();

    /// <summary>
    /// These four forwarders have no summary; each goes through the base-type reinterpretation
    /// casts shown below and so depends on the same pointer-sized layout.
    /// </summary>
    public RTTI GetRTTI() => ((ConstraintSettings)this).GetRTTI();

    /// <summary>
    /// The returned pointer is passed through from the base call unchanged.
    /// </summary>
    public Ellatix.Pointers.Ptr CastTo(RTTI rtti) => ((ConstraintSettings)this).CastTo(rtti);

    /// <summary>
    /// Writing is delegated entirely to the base ConstraintSettings call on the same native
    /// pointer.
    /// </summary>
    public void SaveBinaryState(StreamOut stream) => ((ConstraintSettings)this).SaveBinaryState(stream);

    /// <summary>
    /// Unlike FixedConstraint.Create, this returns the base TwoBodyConstraint handle; convert it
    /// explicitly if FixedConstraint members are needed.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2) => ((TwoBodyConstraintSettings)this).Create(body1, body2);

    /// <summary>
    /// Specifies how the constraint reference frame (space of the constraint axis and points) will be defined. See <see cref="JPH::FixedConstraintSettings::mSpace" />.
    /// </summary>
    public ConstraintSpace GetSpace() => Jolt.PInvoke.FixedConstraintSettings_GetSpace(this);

    /// <summary>
    /// Specifies how the constraint reference frame (space of the constraint axis and points) will be defined. See <see cref="JPH::FixedConstraintSettings::mSpace" />.
    /// </summary>
    public void SetSpace(ConstraintSpace value) => Jolt.PInvoke.FixedConstraintSettings_SetSpace(this, value);

    /// <summary>
    /// If this constraint is world space and this flag is true, the constraint will automatically fill in the points in local space. See <see cref="JPH::FixedConstraintSettings::mAutoDetectPoint" />.
    /// </summary>
    public bool GetAutoDetectPoint() => (bool)Jolt.PInvoke.FixedConstraintSettings_GetAutoDetectPoint(this);

    /// <summary>
    /// If this constraint is world space and this flag is true, the constraint will automatically fill in the points in local space. See <see cref="JPH::FixedConstraintSettings::mAutoDetectPoint" />.
    /// </summary>
    public void SetAutoDetectPoint(bool value) => Jolt.PInvoke.FixedConstraintSettings_SetAutoDetectPoint(this, (Bool8)value);

    /// <summary>
    /// Constraint attachment points in local (0) or world (1) space to body 1 and 2. See <see cref="JPH::FixedConstraintSettings::mPoint1" />.
    /// </summary>
    public float3 GetPoint1() => Jolt.PInvoke.FixedConstraintSettings_GetPoint1(this);

    /// <summary>
    /// Constraint attachment points in local (0) or world (1) space to body 1 and 2. See <see cref="JPH::FixedConstraintSettings::mPoint1" />.
    /// </summary>
    public void SetPoint1(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetPoint1(this, value);

    /// <summary>
    /// Constraint reference orientation. This defines a rotation relative to the body space or world space depending if Space = EConstraintSpace::WorldSpace or EConstraintSpace::LocalSpace.
    /// The X-axis defines the primary axis along which we measure distance, the Y axis falls in the plane defined by the X-axis and mPoint1 (or the automatically detected local space axis for body 1).
    /// For example for the slider constraint the hinge is defined around the Z axis, the slider axis (along where the bodies can slide) around the X axis and Y then falls within the bodies.
    /// </summary>
    public float3 GetAxisX1() => Jolt.PInvoke.FixedConstraintSettings_GetAxisX1(this);

    /// <summary>
    /// Constraint reference orientation. This defines a rotation relative to the body space or world space depending if Space = EConstraintSpace::WorldSpace or EConstraintSpace::LocalSpace.
    /// The X-axis defines the primary axis along which we measure distance, the Y axis falls in the plane defined by the X-axis and mPoint1 (or the automatically detected local space axis for body 1).
    /// For example for the slider constraint the hinge is defined around the Z axis, the slider axis (along where the bodies can slide) around the X axis and Y then falls within the bodies.
    /// </summary>
    public void SetAxisX1(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetAxisX1(this, value);

    /// <summary>
    /// Constraint reference orientation. This defines a rotation relative to the body space or world space depending if Space = EConstraintSpace::WorldSpace or EConstraintSpace::LocalSpace.
    /// The X-axis defines the primary axis along which we measure distance, the Y axis falls in the plane defined by the X-axis and mPoint1 (or the automatically detected local space axis for body 1).
    /// For example for the slider constraint the hinge is defined around the Z axis, the slider axis (along where the bodies can slide) around the X axis and Y then falls within the bodies.
    /// </summary>
    public float3 GetAxisY1() => Jolt.PInvoke.FixedConstraintSettings_GetAxisY1(this);

    /// <summary>
    /// Constraint reference orientation. This defines a rotation relative to the body space or world space depending if Space = EConstraintSpace::WorldSpace or EConstraintSpace::LocalSpace.
    /// The X-axis defines the primary axis along which we measure distance, the Y axis falls in the plane defined by the X-axis and mPoint1 (or the automatically detected local space axis for body 1).
    /// For example for the slider constraint the hinge is defined around the Z axis, the slider axis (along where the bodies can slide) around the X axis and Y then falls within the bodies.
    /// </summary>
    public void SetAxisY1(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetAxisY1(this, value);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mPoint2" />.
    /// </summary>
    public float3 GetPoint2() => Jolt.PInvoke.FixedConstraintSettings_GetPoint2(this);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mPoint2" />.
    /// </summary>
    public void SetPoint2(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetPoint2(this, value);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mAxisX2" />.
    /// </summary>
    public float3 GetAxisX2() => Jolt.PInvoke.FixedConstraintSettings_GetAxisX2(this);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mAxisX2" />.
    /// </summary>
    public void SetAxisX2(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetAxisX2(this, value);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mAxisY2" />.
    /// </summary>
    public float3 GetAxisY2() => Jolt.PInvoke.FixedConstraintSettings_GetAxisY2(this);

    /// <summary>
    /// In local or world space. See <see cref="JPH::FixedConstraintSettings::mAxisY2" />.
    /// </summary>
    public void SetAxisY2(float3 value) => Jolt.PInvoke.FixedConstraintSettings_SetAxisY2(this, value);

    /// <summary>
    /// Add / Release reference to this object. See <see cref="JPH::RefTarget::AddRef" />.
    /// </summary>
    public void AddRef() => ((ConstraintSettings)this).AddRef();

    /// <summary>
    /// Add / Release reference to this object. See <see cref="JPH::RefTarget::Release" />.
    /// </summary>
    public void Release() => ((ConstraintSettings)this).Release();

    /// <summary>
    /// Get reference count of this object. See <see cref="JPH::RefTarget::GetRefCount" />.
    /// </summary>
    public uint GetRefCount() => ((ConstraintSettings)this).GetRefCount();

    /// <summary>
    /// Reinterprets the lone handle field as the base settings type; keep the struct at exactly one
    /// pointer-sized field or this cast reads garbage.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(FixedConstraintSettings value) => Unsafe.BitCast<FixedConstraintSettings, TwoBodyConstraintSettings>(value);
    /// <summary>
    /// Like the TwoBodyConstraintSettings cast, no reference is added, so the base handle shares
    /// this object's lifetime.
    /// </summary>
    public static implicit operator ConstraintSettings(FixedConstraintSettings value) => Unsafe.BitCast<FixedConstraintSettings, ConstraintSettings>(value);
    /// <summary>
    /// Releases the native object.
    /// </summary>
    public void Dispose()
    {
        // Skipping null handles lets a default value be disposed harmlessly.
        if (IsNull())
        {
            // A null handle returns before any native call, so Release is never reached.
            return;
        }
        // Releases one reference; settings still held by a created constraint or other owners stay
        // alive until their count reaches zero.
        Release();
    }

    /// <summary>
    /// Activates a constraint for simulation. See <see cref="JPH::ConstraintSettings::mEnabled" />.
    /// </summary>
    public bool GetEnabled() => ((ConstraintSettings)this).GetEnabled();

    /// <summary>
    /// Activates a constraint for simulation. See <see cref="JPH::ConstraintSettings::mEnabled" />.
    /// </summary>
    public void SetEnabled(bool value) => ((ConstraintSettings)this).SetEnabled(value);

    /// <summary>
    /// Get / set the current constraint priority. See <see cref="JPH::ConstraintSettings::mConstraintPriority" />.
    /// </summary>
    public uint GetConstraintPriority() => ((ConstraintSettings)this).GetConstraintPriority();

    /// <summary>
    /// Get / set the current constraint priority. See <see cref="JPH::ConstraintSettings::mConstraintPriority" />.
    /// </summary>
    public void SetConstraintPriority(uint value) => ((ConstraintSettings)this).SetConstraintPriority(value);

    /// <summary>
    /// Override for the number of solver velocity iterations to run, 0 means use the default in PhysicsSettings::mNumVelocitySteps. The number of iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumVelocityStepsOverride" />.
    /// </summary>
    public uint GetNumVelocityStepsOverride() => ((ConstraintSettings)this).GetNumVelocityStepsOverride();

    /// <summary>
    /// Override for the number of solver velocity iterations to run, 0 means use the default in PhysicsSettings::mNumVelocitySteps. The number of iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumVelocityStepsOverride" />.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint value) => ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);

    /// <summary>
    /// Override for the number of solver position iterations to run, 0 means use the default in PhysicsSettings::mNumPositionSteps. The number of iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumPositionStepsOverride" />.
    /// </summary>
    public uint GetNumPositionStepsOverride() => ((ConstraintSettings)this).GetNumPositionStepsOverride();

    /// <summary>
    /// Override for the number of solver position iterations to run, 0 means use the default in PhysicsSettings::mNumPositionSteps. The number of iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumPositionStepsOverride" />.
    /// </summary>
    public void SetNumPositionStepsOverride(uint value) => ((ConstraintSettings)this).SetNumPositionStepsOverride(value);

    /// <summary>
    /// Size of constraint when drawing it. See <see cref="JPH::ConstraintSettings::mDrawConstraintSize" />.
    /// </summary>
    public float GetDrawConstraintSize() => ((ConstraintSettings)this).GetDrawConstraintSize();

    /// <summary>
    /// Size of constraint when drawing it. See <see cref="JPH::ConstraintSettings::mDrawConstraintSize" />.
    /// </summary>
    public void SetDrawConstraintSize(float value) => ((ConstraintSettings)this).SetDrawConstraintSize(value);

    /// <summary>
    /// Get / Set the user data of the constraint. This can be used to store additional information about the constraint, e.g. an index into a data structure, and gets copied from the constraint settings so it is possible to track back to the original constraint. See <see cref="JPH::ConstraintSettings::mUserData" />.
    /// </summary>
    public ulong GetUserData() => ((ConstraintSettings)this).GetUserData();

    /// <summary>
    /// Get / Set the user data of the constraint. This can be used to store additional information about the constraint, e.g. an index into a data structure, and gets copied from the constraint settings so it is possible to track back to the original constraint. See <see cref="JPH::ConstraintSettings::mUserData" />.
    /// </summary>
    public void SetUserData(ulong value) => ((ConstraintSettings)this).SetUserData(value);

    /// <summary>
    /// Handle to a native 'JPH::FixedConstraintSettings *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::FixedConstraintSettings *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Raw pointer is wrapped as-is with no null check and no reference added.
    /// </summary>
    public static unsafe implicit operator FixedConstraintSettings(void* ptr) => new() { Pointer = new((nint)ptr) };
}
