using Ellatix.Interop;
using Ellatix.Numerics;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MotionProperties, MotionProperties.Handle>))]
public readonly struct MotionProperties: IInteropHandle<MotionProperties.Handle, MotionProperties>, INullable
{
    public MotionQuality GetMotionQuality() => Jolt.PInvoke.MotionProperties_GetMotionQuality(this);
    public AllowedDOFs GetAllowedDOFs() => Jolt.PInvoke.MotionProperties_GetAllowedDOFs(this);
    public bool GetAllowSleeping() => (bool)Jolt.PInvoke.MotionProperties_GetAllowSleeping(this);
    public float3 GetLinearVelocity() => Jolt.PInvoke.MotionProperties_GetLinearVelocity(this);
    public void SetLinearVelocity(float3 linearVelocity) => Jolt.PInvoke.MotionProperties_SetLinearVelocity(this, linearVelocity);
    public void SetLinearVelocityClamped(float3 linearVelocity) => Jolt.PInvoke.MotionProperties_SetLinearVelocityClamped(this, linearVelocity);
    public float3 GetAngularVelocity() => Jolt.PInvoke.MotionProperties_GetAngularVelocity(this);
    public void SetAngularVelocity(float3 angularVelocity) => Jolt.PInvoke.MotionProperties_SetAngularVelocity(this, angularVelocity);
    public void SetAngularVelocityClamped(float3 angularVelocity) => Jolt.PInvoke.MotionProperties_SetAngularVelocityClamped(this, angularVelocity);
    public void MoveKinematic(float3 deltaPosition, floatQuat deltaRotation, float deltaTime) => Jolt.PInvoke.MotionProperties_MoveKinematic(this, deltaPosition, deltaRotation, deltaTime);
    public float GetMaxLinearVelocity() => Jolt.PInvoke.MotionProperties_GetMaxLinearVelocity(this);
    public void SetMaxLinearVelocity(float linearVelocity) => Jolt.PInvoke.MotionProperties_SetMaxLinearVelocity(this, linearVelocity);
    public float GetMaxAngularVelocity() => Jolt.PInvoke.MotionProperties_GetMaxAngularVelocity(this);
    public void SetMaxAngularVelocity(float angularVelocity) => Jolt.PInvoke.MotionProperties_SetMaxAngularVelocity(this, angularVelocity);
    public void ClampLinearVelocity() => Jolt.PInvoke.MotionProperties_ClampLinearVelocity(this);
    public void ClampAngularVelocity() => Jolt.PInvoke.MotionProperties_ClampAngularVelocity(this);
    public float GetLinearDamping() => Jolt.PInvoke.MotionProperties_GetLinearDamping(this);
    public void SetLinearDamping(float linearDamping) => Jolt.PInvoke.MotionProperties_SetLinearDamping(this, linearDamping);
    public float GetAngularDamping() => Jolt.PInvoke.MotionProperties_GetAngularDamping(this);
    public void SetAngularDamping(float angularDamping) => Jolt.PInvoke.MotionProperties_SetAngularDamping(this, angularDamping);
    public float GetGravityFactor() => Jolt.PInvoke.MotionProperties_GetGravityFactor(this);
    public void SetGravityFactor(float gravityFactor) => Jolt.PInvoke.MotionProperties_SetGravityFactor(this, gravityFactor);
    public void SetMassProperties(AllowedDOFs allowedDOFs, MassProperties massProperties) => Jolt.PInvoke.MotionProperties_SetMassProperties(this, allowedDOFs, massProperties);
    public float GetInverseMass() => Jolt.PInvoke.MotionProperties_GetInverseMass(this);
    public float GetInverseMassUnchecked() => Jolt.PInvoke.MotionProperties_GetInverseMassUnchecked(this);
    public void SetInverseMass(float inverseMass) => Jolt.PInvoke.MotionProperties_SetInverseMass(this, inverseMass);
    public float3 GetInverseInertiaDiagonal() => Jolt.PInvoke.MotionProperties_GetInverseInertiaDiagonal(this);
    public floatQuat GetInertiaRotation() => Jolt.PInvoke.MotionProperties_GetInertiaRotation(this);
    public void SetInverseInertia(float3 diagonal, floatQuat rot) => Jolt.PInvoke.MotionProperties_SetInverseInertia(this, diagonal, rot);
    public void ScaleToMass(float mass) => Jolt.PInvoke.MotionProperties_ScaleToMass(this, mass);
    public float4x4 GetLocalSpaceInverseInertia() => Jolt.PInvoke.MotionProperties_GetLocalSpaceInverseInertia(this);
    public float4x4 GetLocalSpaceInverseInertiaUnchecked() => Jolt.PInvoke.MotionProperties_GetLocalSpaceInverseInertiaUnchecked(this);
    public float4x4 GetInverseInertiaForRotation(in float4x4 rotation) => Jolt.PInvoke.MotionProperties_GetInverseInertiaForRotation(this, in rotation);
    public float3 MultiplyWorldSpaceInverseInertiaByVector(floatQuat bodyRotation, float3 v) => Jolt.PInvoke.MotionProperties_MultiplyWorldSpaceInverseInertiaByVector(this, bodyRotation, v);
    public float3 GetPointVelocityCOM(float3 pointRelativeToCOM) => Jolt.PInvoke.MotionProperties_GetPointVelocityCOM(this, pointRelativeToCOM);
    public float3 GetAccumulatedForce() => Jolt.PInvoke.MotionProperties_GetAccumulatedForce(this);
    public float3 GetAccumulatedTorque() => Jolt.PInvoke.MotionProperties_GetAccumulatedTorque(this);
    public void ResetForce() => Jolt.PInvoke.MotionProperties_ResetForce(this);
    public void ResetTorque() => Jolt.PInvoke.MotionProperties_ResetTorque(this);
    public void ResetMotion() => Jolt.PInvoke.MotionProperties_ResetMotion(this);
    public uint4 GetLinearDOFsMask() => Jolt.PInvoke.MotionProperties_GetLinearDOFsMask(this);
    public float3 LockTranslation(float3 v) => Jolt.PInvoke.MotionProperties_LockTranslation(this, v);
    public uint4 GetAngularDOFsMask() => Jolt.PInvoke.MotionProperties_GetAngularDOFsMask(this);
    public float3 LockAngular(float3 v) => Jolt.PInvoke.MotionProperties_LockAngular(this, v);
    public void SetNumVelocityStepsOverride(uint n) => Jolt.PInvoke.MotionProperties_SetNumVelocityStepsOverride(this, n);
    public uint GetNumVelocityStepsOverride() => Jolt.PInvoke.MotionProperties_GetNumVelocityStepsOverride(this);
    public void SetNumPositionStepsOverride(uint n) => Jolt.PInvoke.MotionProperties_SetNumPositionStepsOverride(this, n);
    public uint GetNumPositionStepsOverride() => Jolt.PInvoke.MotionProperties_GetNumPositionStepsOverride(this);
    public void ApplyLinearVelocityStep(float3 linearVelocity) => Jolt.PInvoke.MotionProperties_ApplyLinearVelocityStep(this, linearVelocity);
    public void AddLinearVelocityStep(float3 linearVelocityChange) => Jolt.PInvoke.MotionProperties_AddLinearVelocityStep(this, linearVelocityChange);
    public void SubLinearVelocityStep(float3 linearVelocityChange) => Jolt.PInvoke.MotionProperties_SubLinearVelocityStep(this, linearVelocityChange);
    public void ApplyAngularVelocityStep(float3 angularVelocity) => Jolt.PInvoke.MotionProperties_ApplyAngularVelocityStep(this, angularVelocity);
    public void AddAngularVelocityStep(float3 angularVelocityChange) => Jolt.PInvoke.MotionProperties_AddAngularVelocityStep(this, angularVelocityChange);
    public void SubAngularVelocityStep(float3 angularVelocityChange) => Jolt.PInvoke.MotionProperties_SubAngularVelocityStep(this, angularVelocityChange);
    public void ApplyGyroscopicForceInternal(floatQuat bodyRotation, float deltaTime) => Jolt.PInvoke.MotionProperties_ApplyGyroscopicForceInternal(this, bodyRotation, deltaTime);
    public void ApplyForceTorqueAndDragInternal(floatQuat bodyRotation, float3 gravity, float deltaTime) => Jolt.PInvoke.MotionProperties_ApplyForceTorqueAndDragInternal(this, bodyRotation, gravity, deltaTime);
    public uint GetIslandIndexInternal() => Jolt.PInvoke.MotionProperties_GetIslandIndexInternal(this);
    public void SetIslandIndexInternal(uint index) => Jolt.PInvoke.MotionProperties_SetIslandIndexInternal(this, index);
    public uint GetIndexInActiveBodiesInternal() => Jolt.PInvoke.MotionProperties_GetIndexInActiveBodiesInternal(this);
    public void ResetSleepTestTimer() => Jolt.PInvoke.MotionProperties_ResetSleepTestTimer(this);
    public CanSleep AccumulateSleepTime(float deltaTime, float timeBeforeSleep) => Jolt.PInvoke.MotionProperties_AccumulateSleepTime(this, deltaTime, timeBeforeSleep);

    public unsafe void ResetSleepTestSpheres(ReadOnlySpan<float3> points)
    {
        fixed (float3* pointsPtr = &points.GetPinnableReference())
        {
            if (points.Length != 3)
            {
                throw new ArgumentException("Expected exactly 3 points, one per sleep test sphere.", nameof(points));
            }

            Jolt.PInvoke.MotionProperties_ResetSleepTestSpheres(this, pointsPtr, (nuint)points.Length);
        }
    }

    public static uint GetInactiveIndex() => Jolt.PInvoke.MotionProperties_GetInactiveIndex();
    public SoftBodyMotionProperties AsSoftBodyMotionProperties() => Unsafe.BitCast<MotionProperties, SoftBodyMotionProperties>(this);

    public struct Handle: IEquatable<Handle>
    {
        private nint _value;

        public Handle(nint Value)
        {
            _value = Value;
        }

        public nint Value
        {
            readonly get => _value;
            set => _value = value;
        }

        public override readonly string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator !=(Handle left, Handle right) => !(left == right);
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(_value);
        }

        public override readonly bool Equals(object obj)
        {
            return obj is Handle && Equals((Handle)obj);
        }

        public readonly bool Equals(Handle other)
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.Equals(_value, other._value);
        }

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public unsafe static implicit operator MotionProperties(void* ptr)
    {
        return new MotionProperties { Pointer = new Handle((nint)ptr) };
    }
}
