/*
 * Wraps a native slider constraint, held as one pointer-sized handle, for use from managed code.
 * Slider-specific state (current position, limits, friction, motor, target values and accumulated
 * lambdas) is read and written through direct Jolt.PInvoke calls. Every general constraint
 * operation is forwarded by reinterpreting the struct as the Constraint or TwoBodyConstraint
 * wrapper and calling that wrapper's method. The struct holds nothing but the handle, so every
 * copy refers to the same native object. Lifetime is reference counted: AddRef and Release adjust
 * the native count, and Dispose drops one reference.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi
{
    [InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<SliderConstraint, SliderConstraint.Handle>))]
    public readonly partial struct SliderConstraint : INullable, IDisposable, IInteropHandle<SliderConstraint.Handle, SliderConstraint>
    {
        /// <summary>
        /// Create a slider constraint.
        /// </summary>
        public static SliderConstraint Create(Body body1, Body body2, SliderConstraintSettings settings)
        {
            // The handle returned by native code is wrapped as is, with no null check, so callers
            // can test IsNull on the result.
            return Jolt.PInvoke.SliderConstraint_Create(body1, body2, settings);
        }

        public static implicit operator TwoBodyConstraint(SliderConstraint value)
        {
            // Unsafe.BitCast copies this struct's bits into the target type, so the
            // TwoBodyConstraint value carries the same handle and no native call is made. BitCast
            // throws if the two types differ in size, which ties this cast to both wrappers having
            // the same size.
            return Unsafe.BitCast<SliderConstraint, TwoBodyConstraint>(value);
        }

        public static implicit operator Constraint(SliderConstraint value)
        {
            // This is the same reinterpretation as the TwoBodyConstraint cast. Most forwarding
            // methods below reach the base wrapper through this cast.
            return Unsafe.BitCast<SliderConstraint, Constraint>(value);
        }

        public ConstraintSubType GetSubType()
        {
            // This is answered entirely by the base Constraint wrapper. The slider wrapper adds no
            // checks or state of its own, and the same holds for each forwarding method below.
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
            // The solver result is passed back unchanged from the base wrapper.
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
            // The two matrix getters go through the TwoBodyConstraint cast instead of Constraint,
            // as do GetBody1 and GetBody2 further down.
            return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
        }

        public float4x4 GetConstraintToBody2Matrix()
        {
            return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
        }

        /// <summary>
        /// Current position of the slider.
        /// </summary>
        public float GetCurrentPosition()
        {
            // The value is read from the native constraint on each call; this struct caches
            // nothing.
            return Jolt.PInvoke.SliderConstraint_GetCurrentPosition(this);
        }

        /// <summary>
        /// Friction to apply when the constraint is not driven by a motor.
        /// </summary>
        public void SetMaxFrictionForce(float frictionForce)
        {
            // Only this constraint's handle is passed, so the SliderConstraintSettings used in
            // Create are not touched by this change.
            Jolt.PInvoke.SliderConstraint_SetMaxFrictionForce(this, frictionForce);
        }

        public float GetMaxFrictionForce()
        {
            return Jolt.PInvoke.SliderConstraint_GetMaxFrictionForce(this);
        }

        /// <summary>
        /// Settings for the motor.
        /// </summary>
        public MotorSettings GetMotorSettings()
        {
            // This type has only a getter for the motor settings; a setter exists on
            // SliderConstraintSettings.
            return Jolt.PInvoke.SliderConstraint_GetMotorSettings(this);
        }

        /// <summary>
        /// Turn the motor on or off.
        /// </summary>
        public void SetMotorState(MotorState state)
        {
            Jolt.PInvoke.SliderConstraint_SetMotorState(this, state);
        }

        public MotorState GetMotorState()
        {
            return Jolt.PInvoke.SliderConstraint_GetMotorState(this);
        }

        public void SetTargetVelocity(float velocity)
        {
            Jolt.PInvoke.SliderConstraint_SetTargetVelocity(this, velocity);
        }

        public float GetTargetVelocity()
        {
            return Jolt.PInvoke.SliderConstraint_GetTargetVelocity(this);
        }

        /// <summary>
        /// Target value for position.
        /// </summary>
        public void SetTargetPosition(float position)
        {
            Jolt.PInvoke.SliderConstraint_SetTargetPosition(this, position);
        }

        public float GetTargetPosition()
        {
            return Jolt.PInvoke.SliderConstraint_GetTargetPosition(this);
        }

        public void SetLimits(float limitsMin, float limitsMax)
        {
            // Min and max are set together in one call here, while the settings type has separate
            // setters. The managed side makes no check that min is below max.
            Jolt.PInvoke.SliderConstraint_SetLimits(this, limitsMin, limitsMax);
        }

        /// <summary>
        /// Get the lower limit of the constraint.
        /// </summary>
        public float GetLimitsMin()
        {
            return Jolt.PInvoke.SliderConstraint_GetLimitsMin(this);
        }

        /// <summary>
        /// Get the upper limit of the constraint.
        /// </summary>
        public float GetLimitsMax()
        {
            return Jolt.PInvoke.SliderConstraint_GetLimitsMax(this);
        }

        /// <summary>
        /// If the constraint has position limits.
        /// </summary>
        public bool HasLimits()
        {
            // The native result is cast to bool here instead of being returned as is.
            return (bool)Jolt.PInvoke.SliderConstraint_HasLimits(this);
        }

        /// <summary>
        /// Spring settings for position limits.
        /// </summary>
        public SpringSettings GetLimitsSpringSettings()
        {
            return Jolt.PInvoke.SliderConstraint_GetLimitsSpringSettings(this);
        }

        public void SetLimitsSpringSettings(SpringSettings limitsSpringSettings)
        {
            Jolt.PInvoke.SliderConstraint_SetLimitsSpringSettings(this, limitsSpringSettings);
        }

        /// <summary>
        /// Get total lagrange multiplier for position constraint.
        /// </summary>
        public float2 GetTotalLambdaPosition()
        {
            return Jolt.PInvoke.SliderConstraint_GetTotalLambdaPosition(this);
        }

        public float GetTotalLambdaPositionLimits()
        {
            return Jolt.PInvoke.SliderConstraint_GetTotalLambdaPositionLimits(this);
        }

        /// <summary>
        /// Get total lagrange multiplier for rotation constraint.
        /// </summary>
        public float3 GetTotalLambdaRotation()
        {
            return Jolt.PInvoke.SliderConstraint_GetTotalLambdaRotation(this);
        }

        /// <summary>
        /// Get total lagrange multiplier for motor constraint.
        /// </summary>
        public float GetTotalLambdaMotor()
        {
            return Jolt.PInvoke.SliderConstraint_GetTotalLambdaMotor(this);
        }

        /// <summary>
        /// AddRef and Release change the native count that all copies of this handle share. Each
        /// AddRef needs a matching Release or Dispose to bring the count back.
        /// </summary>
        public void AddRef()
        {
            ((Constraint)this).AddRef();
        }

        public void Release()
        {
            ((Constraint)this).Release();
        }

        public uint GetRefCount()
        {
            return ((Constraint)this).GetRefCount();
        }

        public void Dispose()
        {
            // A default or zero handle has nothing to release, so Dispose returns without a native
            // call.
            if (IsNull())
                return;
            // This drops one reference; it does not destroy the object directly. The readonly
            // struct keeps its Pointer, so each further Dispose on this value or on a copy drops
            // another reference.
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
    /// Holds the native address. As a record struct it compares by value, so two wrappers of the
    /// same native object have equal handles.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// The property is required, so object initializers must set it, but default(SliderConstraint)
    /// still yields a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Zero is the only value treated as null. Dispose relies on this test to skip the release.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Any raw pointer is wrapped without checks; a null pointer gives a wrapper whose IsNull
    /// returns true.
    /// </summary>
    public static unsafe implicit operator SliderConstraint(void* ptr) => new SliderConstraint { Pointer = new Handle((nint)ptr) };
    }
}
