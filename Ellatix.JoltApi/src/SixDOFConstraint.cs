/*
 * Wraps a native six-degree-of-freedom constraint as a readonly struct that holds one
 * pointer-sized handle. Every call is forwarded to native code, either directly through
 * Jolt.PInvoke or by reinterpreting the struct as the Constraint or TwoBodyConstraint wrapper and
 * calling that type's method. Copies of the struct all refer to the same native object, whose
 * lifetime is managed by reference counting through AddRef, Release and Dispose. Per-axis methods
 * pass an Axis value to native code, which reports through an out flag whether the axis was in
 * range. A zero flag becomes an ArgumentOutOfRangeException after the call returns.
 */
#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SixDOFConstraint, SixDOFConstraint.Handle>))]
public readonly partial struct SixDOFConstraint : IDisposable, IInteropHandle<SixDOFConstraint.Handle, SixDOFConstraint>, INullable
{
    /// Create a constraint, body ID's can be switched so that body 1 is always the dynamic body
    public static SixDOFConstraint Create(Body body1, Body body2, SixDOFConstraintSettings settings)
    {
        // The three wrappers go through their marshallers, and the returned native pointer becomes
        // a new SixDOFConstraint. This method neither disposes nor releases settings, so any
        // reference the caller holds on it is still the caller's to release.
        return Jolt.PInvoke.SixDOFConstraint_Create(body1, body2, settings);
    }

    public ConstraintSubType GetSubType()
    {
        // The implicit conversion below reinterprets this handle as a Constraint, so the call
        // reaches the same native object through the Constraint wrapper. Every method that casts
        // this way uses the same pattern.
        return ((Constraint)this).GetSubType();
    }

    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    public void SetupVelocityConstraint(float deltaTime)
    {
        ((Constraint)this).SetupVelocityConstraint(deltaTime);
    }

    public void ResetWarmStart()
    {
        ((Constraint)this).ResetWarmStart();
    }

    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    public bool SolveVelocityConstraint(float deltaTime)
    {
        return ((Constraint)this).SolveVelocityConstraint(deltaTime);
    }

    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        return ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    public void DrawConstraint(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraint(renderer);
    }

    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintLimits(renderer);
    }

    public ConstraintSettings GetConstraintSettings()
    {
        return ((Constraint)this).GetConstraintSettings();
    }

    public float4x4 GetConstraintToBody1Matrix()
    {
        // Uses the TwoBodyConstraint view rather than Constraint, because the body-frame matrices
        // and body accessors are reached through that wrapper. Both conversions carry the same
        // handle bits.
        return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    }

    public float4x4 GetConstraintToBody2Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
    }

    public void SetTranslationLimits(float3 limitMin, float3 limitMax)
    {
        // Sets all three translation limits at once from two vectors. No range check is done on
        // this side, and nothing here compares limitMin with limitMax.
        Jolt.PInvoke.SixDOFConstraint_SetTranslationLimits(this, limitMin, limitMax);
    }

    public void SetRotationLimits(float3 limitMin, float3 limitMax)
    {
        Jolt.PInvoke.SixDOFConstraint_SetRotationLimits(this, limitMin, limitMax);
    }

    public float GetLimitsMin(SixDOFConstraintSettings.Axis axis)
    {
        // The native call writes zero into inRange when axis is not a valid index. result is read
        // before the check, so on failure it is simply discarded.
        var result = Jolt.PInvoke.SixDOFConstraint_GetLimitsMin(this, axis, out var inRange);

        if (inRange == 0)
        {
            // Thrown only after the native call has returned, with the rejected axis value. For
            // example, a value cast from an int, such as (Axis)7, ends up here if the native side
            // rejects it.
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return result;
    }

    public float GetLimitsMax(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_GetLimitsMax(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return result;
    }

    public float3 GetTranslationLimitsMin()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTranslationLimitsMin(this);
    }

    public float3 GetTranslationLimitsMax()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTranslationLimitsMax(this);
    }

    public float3 GetRotationLimitsMin()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetRotationLimitsMin(this);
    }

    public float3 GetRotationLimitsMax()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetRotationLimitsMax(this);
    }

    public bool IsFixedAxis(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_IsFixedAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        // The native result is converted to bool with an explicit cast, and only after the range
        // check has passed.
        return (bool)result;
    }

    public bool IsFreeAxis(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_IsFreeAxis(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return (bool)result;
    }

    public SpringSettings GetLimitsSpringSettings(SixDOFConstraintSettings.Axis axis)
    {
        // Uses the same out-flag check as the other per-axis methods, but the message below speaks
        // of translation axes. Axis.NumTranslation is 3, which covers only TranslationX,
        // TranslationY and TranslationZ.
        var result = Jolt.PInvoke.SixDOFConstraint_GetLimitsSpringSettings(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis,
                "Expected an index below the number of translation axes.");
        }

        return result;
    }

    public void SetLimitsSpringSettings(SixDOFConstraintSettings.Axis axis, SpringSettings limitsSpringSettings)
    {
        // In setters the range flag is checked only after the native call, so the exception
        // reports a rejected axis once the call has already run. Callers cannot use it to stop the
        // call from happening.
        Jolt.PInvoke.SixDOFConstraint_SetLimitsSpringSettings(this, axis, limitsSpringSettings, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis,
                "Expected an index below the number of translation axes.");
        }
    }

    public void SetMaxFriction(SixDOFConstraintSettings.Axis axis, float friction)
    {
        // friction is passed through without checks. Only the axis is validated, and only by the
        // native side.
        Jolt.PInvoke.SixDOFConstraint_SetMaxFriction(this, axis, friction, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }
    }

    public float GetMaxFriction(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_GetMaxFriction(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return result;
    }

    public floatQuat GetRotationInConstraintSpace()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetRotationInConstraintSpace(this);
    }

    public MotorSettings GetMotorSettings(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_GetMotorSettings(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return result;
    }

    public void SetMotorState(SixDOFConstraintSettings.Axis axis, MotorState state)
    {
        Jolt.PInvoke.SixDOFConstraint_SetMotorState(this, axis, state, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }
    }

    public MotorState GetMotorState(SixDOFConstraintSettings.Axis axis)
    {
        var result = Jolt.PInvoke.SixDOFConstraint_GetMotorState(this, axis, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(axis), axis, "Expected an index below the number of axes.");
        }

        return result;
    }

    public float3 GetTargetVelocityCS()
    {
        // The target velocity, position and orientation accessors pass values to and from native
        // code unchanged, with no validation or normalization on this side.
        return Jolt.PInvoke.SixDOFConstraint_GetTargetVelocityCS(this);
    }

    public void SetTargetVelocityCS(float3 velocity)
    {
        Jolt.PInvoke.SixDOFConstraint_SetTargetVelocityCS(this, velocity);
    }

    public void SetTargetAngularVelocityCS(float3 angularVelocity)
    {
        Jolt.PInvoke.SixDOFConstraint_SetTargetAngularVelocityCS(this, angularVelocity);
    }

    public float3 GetTargetAngularVelocityCS()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTargetAngularVelocityCS(this);
    }

    public float3 GetTargetPositionCS()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTargetPositionCS(this);
    }

    public void SetTargetPositionCS(float3 position)
    {
        Jolt.PInvoke.SixDOFConstraint_SetTargetPositionCS(this, position);
    }

    public void SetTargetOrientationCS(floatQuat orientation)
    {
        Jolt.PInvoke.SixDOFConstraint_SetTargetOrientationCS(this, orientation);
    }

    public floatQuat GetTargetOrientationCS()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTargetOrientationCS(this);
    }

    public void SetTargetOrientationBS(floatQuat orientation)
    {
        // This type has no getter for the orientation set through this BS variant.
        // GetTargetOrientationCS reads the CS value only.
        Jolt.PInvoke.SixDOFConstraint_SetTargetOrientationBS(this, orientation);
    }

    public float3 GetTotalLambdaPosition()
    {
        // Each GetTotalLambda method returns a three-component vector read from native state at
        // the time of the call. Nothing is accumulated on the managed side.
        return Jolt.PInvoke.SixDOFConstraint_GetTotalLambdaPosition(this);
    }

    public float3 GetTotalLambdaRotation()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTotalLambdaRotation(this);
    }

    public float3 GetTotalLambdaMotorTranslation()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTotalLambdaMotorTranslation(this);
    }

    public float3 GetTotalLambdaMotorRotation()
    {
        return Jolt.PInvoke.SixDOFConstraint_GetTotalLambdaMotorRotation(this);
    }

    /// <summary>
    /// AddRef, Release and GetRefCount forward to Constraint, so every wrapper copy and base-type
    /// view of the same handle shares one count.
    /// </summary>
    public new void AddRef()
    {
        ((Constraint)this).AddRef();
    }

    public new void Release()
    {
        ((Constraint)this).Release();
    }

    public new uint GetRefCount()
    {
        return ((Constraint)this).GetRefCount();
    }

    public static implicit operator TwoBodyConstraint(SixDOFConstraint value)
    {
        // Unsafe.BitCast copies the struct's bits into the target type and requires both types to
        // be the same size, throwing NotSupportedException otherwise. The handle value carries
        // over unchanged.
        return Unsafe.BitCast<SixDOFConstraint, TwoBodyConstraint>(value);
    }

    public static implicit operator Constraint(SixDOFConstraint value)
    {
        // This reinterpretation is what every method that casts to Constraint relies on.
        return Unsafe.BitCast<SixDOFConstraint, Constraint>(value);
    }

    public void Dispose()
    {
        // A zero handle is skipped, so disposing a default-constructed wrapper never reaches
        // native code.
        if (IsNull())
        {
            return;
        }

        // The struct is readonly, so Pointer is not cleared here. Each Dispose call on a non-null
        // copy therefore calls Release once more, which means each disposed copy accounts for one
        // reference.
        Release();
    }

    public Body GetBody1()
    {
        return ((TwoBodyConstraint)this).GetBody1();
    }

    public Body GetBody2()
    {
        return ((TwoBodyConstraint)this).GetBody2();
    }

    public ConstraintType GetConstraintType()
    {
        return ((Constraint)this).GetConstraintType();
    }

    public uint GetConstraintPriority()
    {
        return ((Constraint)this).GetConstraintPriority();
    }

    public void SetConstraintPriority(uint priority)
    {
        ((Constraint)this).SetConstraintPriority(priority);
    }

    public void SetNumVelocityStepsOverride(uint n)
    {
        ((Constraint)this).SetNumVelocityStepsOverride(n);
    }

    public uint GetNumVelocityStepsOverride()
    {
        return ((Constraint)this).GetNumVelocityStepsOverride();
    }

    public void SetNumPositionStepsOverride(uint n)
    {
        ((Constraint)this).SetNumPositionStepsOverride(n);
    }

    public uint GetNumPositionStepsOverride()
    {
        return ((Constraint)this).GetNumPositionStepsOverride();
    }

    public void SetEnabled(bool enabled)
    {
        ((Constraint)this).SetEnabled(enabled);
    }

    public bool GetEnabled()
    {
        return ((Constraint)this).GetEnabled();
    }

    public ulong GetUserData()
    {
        return ((Constraint)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((Constraint)this).SetUserData(userData);
    }

    public bool IsActive()
    {
        return ((Constraint)this).IsActive();
    }

    /// <summary>
    /// All three arguments are forwarded unchanged, and constraintIndex is not validated here.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    public uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        return ((Constraint)this).BuildIslandSplits(splitter);
    }

    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    }

    public float GetDrawConstraintSize()
    {
        return ((Constraint)this).GetDrawConstraintSize();
    }

    public void SetDrawConstraintSize(float size)
    {
        ((Constraint)this).SetDrawConstraintSize(size);
    }

    /// <summary>
    /// As a record struct, Handle has value equality: two handles compare equal exactly when their
    /// Value pointers are equal.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// The property is required and init-only, so every construction must set it and it never
    /// changes afterwards. A wrapper therefore always refers to the handle it was created with.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero handle means there is no native object, and Dispose relies on this check to skip
    /// Release.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without touching any reference count. A null pointer produces a wrapper
    /// whose IsNull returns true.
    /// </summary>
    public static unsafe implicit operator SixDOFConstraint(void* ptr) => new SixDOFConstraint { Pointer = new Handle((nint)ptr) };
}
