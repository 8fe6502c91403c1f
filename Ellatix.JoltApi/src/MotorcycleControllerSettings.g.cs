using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Pointers;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MotorcycleControllerSettings, MotorcycleControllerSettings.Handle>))]
public readonly struct MotorcycleControllerSettings: IDisposable, IInteropHandle<MotorcycleControllerSettings.Handle, MotorcycleControllerSettings>, INullable
{
    public static MotorcycleControllerSettings Create() => Jolt.PInvoke.MotorcycleControllerSettings_Create();

    public RTTI GetRTTI() => ((VehicleControllerSettings)this).GetRTTI();
    public Ptr CastTo(RTTI rtti) => ((VehicleControllerSettings)this).CastTo(rtti);
    public void SaveBinaryState(StreamOut stream) => ((VehicleControllerSettings)this).SaveBinaryState(stream);
    public void RestoreBinaryState(StreamIn stream) => ((VehicleControllerSettings)this).RestoreBinaryState(stream);
    public float GetMaxLeanAngle() => Jolt.PInvoke.MotorcycleControllerSettings_GetMaxLeanAngle(this);
    public void SetMaxLeanAngle(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetMaxLeanAngle(this, value);
    public float GetLeanSpringConstant() => Jolt.PInvoke.MotorcycleControllerSettings_GetLeanSpringConstant(this);
    public void SetLeanSpringConstant(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetLeanSpringConstant(this, value);
    public float GetLeanSpringDamping() => Jolt.PInvoke.MotorcycleControllerSettings_GetLeanSpringDamping(this);
    public void SetLeanSpringDamping(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetLeanSpringDamping(this, value);
    public float GetLeanSpringIntegrationCoefficient() => Jolt.PInvoke.MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficient(this);
    public void SetLeanSpringIntegrationCoefficient(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficient(this, value);
    public float GetLeanSpringIntegrationCoefficientDecay() => Jolt.PInvoke.MotorcycleControllerSettings_GetLeanSpringIntegrationCoefficientDecay(this);
    public void SetLeanSpringIntegrationCoefficientDecay(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetLeanSpringIntegrationCoefficientDecay(this, value);
    public float GetLeanSmoothingFactor() => Jolt.PInvoke.MotorcycleControllerSettings_GetLeanSmoothingFactor(this);
    public void SetLeanSmoothingFactor(float value) => Jolt.PInvoke.MotorcycleControllerSettings_SetLeanSmoothingFactor(this, value);

    public void AddRef() => ((VehicleControllerSettings)this).AddRef();
    public void Release() => ((VehicleControllerSettings)this).Release();
    public uint GetRefCount() => ((VehicleControllerSettings)this).GetRefCount();
    public static implicit operator WheeledVehicleControllerSettings(MotorcycleControllerSettings value) => Unsafe.BitCast<MotorcycleControllerSettings, WheeledVehicleControllerSettings>(value);
    public static implicit operator VehicleControllerSettings(MotorcycleControllerSettings value) => Unsafe.BitCast<MotorcycleControllerSettings, VehicleControllerSettings>(value);

    public void Dispose()
    {
        if (IsNull()) return;

        Release();
    }

    public VehicleEngineSettings GetEngine() => ((WheeledVehicleControllerSettings)this).GetEngine();
    public void SetEngine(VehicleEngineSettings value) => ((WheeledVehicleControllerSettings)this).SetEngine(value);
    public VehicleTransmissionSettings GetTransmission() => ((WheeledVehicleControllerSettings)this).GetTransmission();
    public void SetTransmission(VehicleTransmissionSettings value) => ((WheeledVehicleControllerSettings)this).SetTransmission(value);

    [return: Fixed]
    public Span<VehicleDifferentialSettings> GetDifferentials() => ((WheeledVehicleControllerSettings)this).GetDifferentials();

    public void SetDifferentials(ReadOnlySpan<VehicleDifferentialSettings> value) => ((WheeledVehicleControllerSettings)this).SetDifferentials(value);

    public float GetDifferentialLimitedSlipRatio() => ((WheeledVehicleControllerSettings)this).GetDifferentialLimitedSlipRatio();

    public void SetDifferentialLimitedSlipRatio(float value) => ((WheeledVehicleControllerSettings)this).SetDifferentialLimitedSlipRatio(value);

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

    public unsafe static implicit operator MotorcycleControllerSettings(void* ptr)
    {
        return new MotorcycleControllerSettings { Pointer = new Handle((nint)ptr) };
    }
}
