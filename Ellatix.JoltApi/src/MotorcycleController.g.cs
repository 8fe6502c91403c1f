using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MotorcycleController, MotorcycleController.Handle>))]
public readonly struct MotorcycleController: IDisposable, IInteropHandle<MotorcycleController.Handle, MotorcycleController>, INullable
{
    public static MotorcycleController Create(MotorcycleControllerSettings settings, VehicleConstraint constraint) => Jolt.PInvoke.MotorcycleController_Create(settings, constraint);
    public float GetWheelBase() => Jolt.PInvoke.MotorcycleController_GetWheelBase(this);
    public void EnableLeanController(bool enable) => Jolt.PInvoke.MotorcycleController_EnableLeanController(this, (Bool8)enable);
    public bool IsLeanControllerEnabled() => (bool)Jolt.PInvoke.MotorcycleController_IsLeanControllerEnabled(this);
    public void EnableLeanSteeringLimit(bool enable) => Jolt.PInvoke.MotorcycleController_EnableLeanSteeringLimit(this, (Bool8)enable);
    public bool IsLeanSteeringLimitEnabled() => (bool)Jolt.PInvoke.MotorcycleController_IsLeanSteeringLimitEnabled(this);
    public void SetLeanSpringConstant(float constant) => Jolt.PInvoke.MotorcycleController_SetLeanSpringConstant(this, constant);
    public float GetLeanSpringConstant() => Jolt.PInvoke.MotorcycleController_GetLeanSpringConstant(this);
    public void SetLeanSpringDamping(float damping) => Jolt.PInvoke.MotorcycleController_SetLeanSpringDamping(this, damping);
    public float GetLeanSpringDamping() => Jolt.PInvoke.MotorcycleController_GetLeanSpringDamping(this);
    public void SetLeanSpringIntegrationCoefficient(float coefficient) => Jolt.PInvoke.MotorcycleController_SetLeanSpringIntegrationCoefficient(this, coefficient);
    public float GetLeanSpringIntegrationCoefficient() => Jolt.PInvoke.MotorcycleController_GetLeanSpringIntegrationCoefficient(this);
    public void SetLeanSpringIntegrationCoefficientDecay(float decay) => Jolt.PInvoke.MotorcycleController_SetLeanSpringIntegrationCoefficientDecay(this, decay);
    public float GetLeanSpringIntegrationCoefficientDecay() => Jolt.PInvoke.MotorcycleController_GetLeanSpringIntegrationCoefficientDecay(this);
    public void SetLeanSmoothingFactor(float factor) => Jolt.PInvoke.MotorcycleController_SetLeanSmoothingFactor(this, factor);
    public float GetLeanSmoothingFactor() => Jolt.PInvoke.MotorcycleController_GetLeanSmoothingFactor(this);

    public VehicleControllerSettings GetSettings() => ((VehicleController)this).GetSettings();
    public static implicit operator WheeledVehicleController(MotorcycleController value) => Unsafe.BitCast<MotorcycleController, WheeledVehicleController>(value);
    public static implicit operator VehicleController(MotorcycleController value) => Unsafe.BitCast<MotorcycleController, VehicleController>(value);
    public void Dispose() => Jolt.PInvoke.MotorcycleController_Destroy(this);
    public void SetDriverInput(float forward, float right, float brake, float handBrake) => ((WheeledVehicleController)this).SetDriverInput(forward, right, brake, handBrake);
    public void SetForwardInput(float forward) => ((WheeledVehicleController)this).SetForwardInput(forward);
    public float GetForwardInput() => ((WheeledVehicleController)this).GetForwardInput();
    public void SetRightInput(float right) => ((WheeledVehicleController)this).SetRightInput(right);
    public float GetRightInput() => ((WheeledVehicleController)this).GetRightInput();
    public void SetBrakeInput(float brake) => ((WheeledVehicleController)this).SetBrakeInput(brake);
    public float GetBrakeInput() => ((WheeledVehicleController)this).GetBrakeInput();
    public void SetHandBrakeInput(float handBrake) => ((WheeledVehicleController)this).SetHandBrakeInput(handBrake);
    public float GetHandBrakeInput() => ((WheeledVehicleController)this).GetHandBrakeInput();
    public VehicleEngine GetEngine() => ((WheeledVehicleController)this).GetEngine();
    public VehicleTransmission GetTransmission() => ((WheeledVehicleController)this).GetTransmission();

    [return: Fixed]
    public Span<VehicleDifferentialSettings> GetDifferentials() => ((WheeledVehicleController)this).GetDifferentials();
    public float GetDifferentialLimitedSlipRatio() => ((WheeledVehicleController)this).GetDifferentialLimitedSlipRatio();
    public void SetDifferentialLimitedSlipRatio(float v) => ((WheeledVehicleController)this).SetDifferentialLimitedSlipRatio(v);
    public float GetWheelSpeedAtClutch() => ((WheeledVehicleController)this).GetWheelSpeedAtClutch();

    public unsafe void SetTireMaxImpulseCallback(delegate* unmanaged[Cdecl]<uint, float*, float*, float, float, float, float, float, float, nint, void> tireMaxImpulseCallback, nint tireMaxImpulseCallbackUserData) => ((WheeledVehicleController)this).SetTireMaxImpulseCallback(tireMaxImpulseCallback, tireMaxImpulseCallbackUserData);
    public void SetRPMMeter(float3 position, float size) => ((WheeledVehicleController)this).SetRPMMeter(position, size);
    public VehicleConstraint GetConstraint() => ((VehicleController)this).GetConstraint();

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

    public unsafe static implicit operator MotorcycleController(void* ptr)
    {
        return new MotorcycleController { Pointer = new Handle((nint)ptr) };
    }
}
