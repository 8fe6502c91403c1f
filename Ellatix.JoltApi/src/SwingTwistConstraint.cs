/*
 * Managed view of a native swing-twist constraint held as a single pointer. Its own getters and
 * setters call SwingTwistConstraint_ PInvoke functions directly. The members marked new reuse the
 * base API by bit-casting the same handle to Constraint or TwoBodyConstraint and calling there.
 * Reference counting goes through the forwarded AddRef, Release and GetRefCount, and Dispose
 * releases one reference. Create builds the constraint from two bodies and a settings object.
 */
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[NativeMarshalling(typeof(InteropHandleMarshaller<SwingTwistConstraint, Handle>))]
[InteropHandle]
public readonly partial struct SwingTwistConstraint : IDisposable, IInteropHandle<SwingTwistConstraint.Handle, SwingTwistConstraint>,
    INullable
{
    /// <summary>
    /// The two body handles and the settings handle go to native code as they are; this method
    /// checks none of them before wrapping the returned pointer.
    /// </summary>
    public static SwingTwistConstraint Create(Body body1, Body body2, SwingTwistConstraintSettings settings)
    {
        return PInvoke.SwingTwistConstraint_Create(body1, body2, settings);
    }

    /// <summary>
    /// Reaches Constraint.GetSubType through the implicit conversion further down, which
    /// reinterprets this struct's bits, so the call works on the very same native pointer.
    /// </summary>
    public new ConstraintSubType GetSubType()
    {
        return ((Constraint)this).GetSubType();
    }

    public new void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    public new void SetupVelocityConstraint(float deltaTime)
    {
        ((Constraint)this).SetupVelocityConstraint(deltaTime);
    }

    public new void ResetWarmStart()
    {
        ((Constraint)this).ResetWarmStart();
    }

    public new void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    public new bool SolveVelocityConstraint(float deltaTime)
    {
        return ((Constraint)this).SolveVelocityConstraint(deltaTime);
    }

    public new bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        return ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    public new void DrawConstraint(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraint(renderer);
    }

    public new void DrawConstraintLimits(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintLimits(renderer);
    }

    public new ConstraintSettings GetConstraintSettings()
    {
        return ((Constraint)this).GetConstraintSettings();
    }

    /// <summary>
    /// Unlike most forwarders here, the two matrix getters and GetBody1/GetBody2 go through
    /// TwoBodyConstraint, the other conversion this struct defines.
    /// </summary>
    public new float4x4 GetConstraintToBody1Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    }

    public new float4x4 GetConstraintToBody2Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
    }

    /// <summary>
    /// From here through GetTotalLambdaMotor, each member calls a SwingTwistConstraint_ native
    /// function directly with this handle instead of forwarding to a base type.
    /// </summary>
    public float3 GetLocalSpacePosition1()
    {
        return PInvoke.SwingTwistConstraint_GetLocalSpacePosition1(this);
    }

    public float3 GetLocalSpacePosition2()
    {
        return PInvoke.SwingTwistConstraint_GetLocalSpacePosition2(this);
    }

    public floatQuat GetConstraintToBody1()
    {
        return PInvoke.SwingTwistConstraint_GetConstraintToBody1(this);
    }

    public floatQuat GetConstraintToBody2()
    {
        return PInvoke.SwingTwistConstraint_GetConstraintToBody2(this);
    }

    /// <summary>
    /// Cone angles are read and written one at a time, and each setter passes its float to native
    /// code with no range check at this layer.
    /// </summary>
    public float GetNormalHalfConeAngle()
    {
        return PInvoke.SwingTwistConstraint_GetNormalHalfConeAngle(this);
    }

    public void SetNormalHalfConeAngle(float angle)
    {
        PInvoke.SwingTwistConstraint_SetNormalHalfConeAngle(this, angle);
    }

    public float GetPlaneHalfConeAngle()
    {
        return PInvoke.SwingTwistConstraint_GetPlaneHalfConeAngle(this);
    }

    public void SetPlaneHalfConeAngle(float angle)
    {
        PInvoke.SwingTwistConstraint_SetPlaneHalfConeAngle(this, angle);
    }

    /// <summary>
    /// Min and max twist are set by separate native calls, and this layer does not compare the two.
    /// </summary>
    public float GetTwistMinAngle()
    {
        return PInvoke.SwingTwistConstraint_GetTwistMinAngle(this);
    }

    public void SetTwistMinAngle(float angle)
    {
        PInvoke.SwingTwistConstraint_SetTwistMinAngle(this, angle);
    }

    public float GetTwistMaxAngle()
    {
        return PInvoke.SwingTwistConstraint_GetTwistMaxAngle(this);
    }

    public void SetTwistMaxAngle(float angle)
    {
        PInvoke.SwingTwistConstraint_SetTwistMaxAngle(this, angle);
    }

    /// <summary>
    /// Swing and twist each have their own motor settings, motor state and native getter, giving
    /// one set of calls for each axis group.
    /// </summary>
    public MotorSettings GetSwingMotorSettings()
    {
        return PInvoke.SwingTwistConstraint_GetSwingMotorSettings(this);
    }

    public MotorSettings GetTwistMotorSettings()
    {
        return PInvoke.SwingTwistConstraint_GetTwistMotorSettings(this);
    }

    public void SetMaxFrictionTorque(float frictionTorque)
    {
        PInvoke.SwingTwistConstraint_SetMaxFrictionTorque(this, frictionTorque);
    }

    public float GetMaxFrictionTorque()
    {
        return PInvoke.SwingTwistConstraint_GetMaxFrictionTorque(this);
    }

    public void SetSwingMotorState(MotorState state)
    {
        PInvoke.SwingTwistConstraint_SetSwingMotorState(this, state);
    }

    public MotorState GetSwingMotorState()
    {
        return PInvoke.SwingTwistConstraint_GetSwingMotorState(this);
    }

    public void SetTwistMotorState(MotorState state)
    {
        PInvoke.SwingTwistConstraint_SetTwistMotorState(this, state);
    }

    public MotorState GetTwistMotorState()
    {
        return PInvoke.SwingTwistConstraint_GetTwistMotorState(this);
    }

    /// <summary>
    /// Target velocity and orientation come as CS and BS setters that call separate native
    /// functions; only the CS values have getters here.
    /// </summary>
    public void SetTargetAngularVelocityCS(float3 angularVelocity)
    {
        PInvoke.SwingTwistConstraint_SetTargetAngularVelocityCS(this, angularVelocity);
    }

    public float3 GetTargetAngularVelocityCS()
    {
        return PInvoke.SwingTwistConstraint_GetTargetAngularVelocityCS(this);
    }

    public void SetTargetAngularVelocityBS(float3 angularVelocity)
    {
        PInvoke.SwingTwistConstraint_SetTargetAngularVelocityBS(this, angularVelocity);
    }

    public void SetTargetOrientationCS(floatQuat orientation)
    {
        PInvoke.SwingTwistConstraint_SetTargetOrientationCS(this, orientation);
    }

    public floatQuat GetTargetOrientationCS()
    {
        return PInvoke.SwingTwistConstraint_GetTargetOrientationCS(this);
    }

    public void SetTargetOrientationBS(floatQuat orientation)
    {
        PInvoke.SwingTwistConstraint_SetTargetOrientationBS(this, orientation);
    }

    public floatQuat GetRotationInConstraintSpace()
    {
        return PInvoke.SwingTwistConstraint_GetRotationInConstraintSpace(this);
    }

    /// <summary>
    /// The position and motor totals come back as float3, while the twist, swing Y and swing Z
    /// totals come back as single floats.
    /// </summary>
    public float3 GetTotalLambdaPosition()
    {
        return PInvoke.SwingTwistConstraint_GetTotalLambdaPosition(this);
    }

    public float GetTotalLambdaTwist()
    {
        return PInvoke.SwingTwistConstraint_GetTotalLambdaTwist(this);
    }

    public float GetTotalLambdaSwingY()
    {
        return PInvoke.SwingTwistConstraint_GetTotalLambdaSwingY(this);
    }

    public float GetTotalLambdaSwingZ()
    {
        return PInvoke.SwingTwistConstraint_GetTotalLambdaSwingZ(this);
    }

    public float3 GetTotalLambdaMotor()
    {
        return PInvoke.SwingTwistConstraint_GetTotalLambdaMotor(this);
    }

    /// <summary>
    /// AddRef, Release and GetRefCount forward to Constraint; Dispose below relies on Release from
    /// this group.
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

    /// <summary>
    /// Unsafe.BitCast reinterprets the struct's bytes as TwoBodyConstraint; this needs both structs
    /// to be the same size, which holds while each holds just one Handle of nint.
    /// </summary>
    public static implicit operator TwoBodyConstraint(SwingTwistConstraint value)
    {
        return Unsafe.BitCast<SwingTwistConstraint, TwoBodyConstraint>(value);
    }

    /// <summary>
    /// The same reinterpretation for Constraint; nearly all of the new forwarding members in this
    /// struct call through this operator.
    /// </summary>
    public static implicit operator Constraint(SwingTwistConstraint value)
    {
        return Unsafe.BitCast<SwingTwistConstraint, Constraint>(value);
    }

    /// <summary>
    /// A handle with Pointer.Value 0, such as default(SwingTwistConstraint), returns at once, so
    /// disposing it never reaches native code.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        // Each Dispose on a non-null handle drops one reference. Two copies of this struct each
        // disposed therefore give two Release calls on the same native object.
        Release();
    }

    public new Body GetBody1()
    {
        return ((TwoBodyConstraint)this).GetBody1();
    }

    public new Body GetBody2()
    {
        return ((TwoBodyConstraint)this).GetBody2();
    }

    public new ConstraintType GetConstraintType()
    {
        return ((Constraint)this).GetConstraintType();
    }

    /// <summary>
    /// Priority and the velocity and position step overrides are set and read through Constraint;
    /// the uint values go to native code as given.
    /// </summary>
    public new uint GetConstraintPriority()
    {
        return ((Constraint)this).GetConstraintPriority();
    }

    public new void SetConstraintPriority(uint priority)
    {
        ((Constraint)this).SetConstraintPriority(priority);
    }

    public new void SetNumVelocityStepsOverride(uint n)
    {
        ((Constraint)this).SetNumVelocityStepsOverride(n);
    }

    public new uint GetNumVelocityStepsOverride()
    {
        return ((Constraint)this).GetNumVelocityStepsOverride();
    }

    public new void SetNumPositionStepsOverride(uint n)
    {
        ((Constraint)this).SetNumPositionStepsOverride(n);
    }

    public new uint GetNumPositionStepsOverride()
    {
        return ((Constraint)this).GetNumPositionStepsOverride();
    }

    /// <summary>
    /// This struct holds nothing but the pointer, so enabled state and user data are not kept on
    /// the managed side; these calls forward to Constraint.
    /// </summary>
    public new void SetEnabled(bool enabled)
    {
        ((Constraint)this).SetEnabled(enabled);
    }

    public new bool GetEnabled()
    {
        return ((Constraint)this).GetEnabled();
    }

    public new ulong GetUserData()
    {
        return ((Constraint)this).GetUserData();
    }

    public new void SetUserData(ulong userData)
    {
        ((Constraint)this).SetUserData(userData);
    }

    public new bool IsActive()
    {
        return ((Constraint)this).IsActive();
    }

    /// <summary>
    /// Island building and splitting pass their builder, body manager and splitter handles on to
    /// Constraint unchanged.
    /// </summary>
    public new void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    public new uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        return ((Constraint)this).BuildIslandSplits(splitter);
    }

    /// <summary>
    /// Like DrawConstraint and DrawConstraintLimits above, the reference-frame drawing and
    /// draw-size members forward to Constraint.
    /// </summary>
    public new void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    }

    public new float GetDrawConstraintSize()
    {
        return ((Constraint)this).GetDrawConstraintSize();
    }

    public new void SetDrawConstraintSize(float size)
    {
        ((Constraint)this).SetDrawConstraintSize(size);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    /// <summary>
    /// A default struct bypasses the required initializer and has Pointer.Value 0, so IsNull
    /// returns true for it.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any pointer without a check; a null pointer yields a handle that Dispose skips.
    /// </summary>
    public static unsafe implicit operator SwingTwistConstraint(void* ptr) => new SwingTwistConstraint { Pointer = new Handle((nint)ptr) };
}
