using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

using JoltPInvoke = Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Motor settings for constraints that have a motor (e.g. hinge, slider)
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MotorSettings, MotorSettings.Handle>))]
public readonly unsafe struct MotorSettings : IDisposable, IInteropHandle<MotorSettings.Handle, MotorSettings>, INullable
{
  /// <summary>
  /// Construct motor settings
  /// </summary>
  public static MotorSettings Create()
  {
    return JoltPInvoke.MotorSettings_Create();
  }

  /// <summary>
  /// Construct motor settings with indicated mode, frequency and damping
  /// </summary>
  public static MotorSettings Create(SpringMode mode, float frequency, float damping)
  {
    return JoltPInvoke.MotorSettings_Create_2(mode, frequency, damping);
  }

  /// <summary>
  /// Construct motor settings with a frequency and damping, will default to spring mode frequency if we're not sure yet
  /// </summary>
  public static MotorSettings Create(float frequency, float damping)
  {
    return JoltPInvoke.MotorSettings_Create_3(frequency, damping);
  }

  /// <summary>
  /// Construct motor settings with indicated mode, frequency, damping, force limit and torque limit
  /// </summary>
  public static MotorSettings Create(SpringMode mode, float frequency, float damping, float forceLimit, float torqueLimit)
  {
    return JoltPInvoke.MotorSettings_Create_4(mode, frequency, damping, forceLimit, torqueLimit);
  }

  /// <summary>
  /// Construct motor settings with a frequency and damping, will default to spring mode frequency if we're not sure yet
  /// </summary>
  public static MotorSettings Create(float frequency, float damping, float forceLimit, float torqueLimit)
  {
    return JoltPInvoke.MotorSettings_Create_5(frequency, damping, forceLimit, torqueLimit);
  }

  /// <summary>
  /// Set the force limits
  /// </summary>
  public void SetForceLimits(float min, float max)
  {
    JoltPInvoke.MotorSettings_SetForceLimits(this, min, max);
  }

  /// <summary>
  /// Set the torque limits
  /// </summary>
  public void SetTorqueLimits(float min, float max)
  {
    JoltPInvoke.MotorSettings_SetTorqueLimits(this, min, max);
  }

  /// <summary>
  /// Utility to set the force limits
  /// </summary>
  public void SetForceLimit(float limit)
  {
    JoltPInvoke.MotorSettings_SetForceLimit(this, limit);
  }

  /// <summary>
  /// Utility to set the torque limits
  /// </summary>
  public void SetTorqueLimit(float limit)
  {
    JoltPInvoke.MotorSettings_SetTorqueLimit(this, limit);
  }

  /// <summary>
  /// Check to see that the settings are valid (e.g. no negative springs etc.)
  /// </summary>
  public bool IsValid()
  {
    var _result = JoltPInvoke.MotorSettings_IsValid(this);
    // The native call's result is cast to bool, so any non-zero value reads as true.
    return (bool)_result;
  }

  /// <summary>
  /// Saves the contents of the motor settings in binary form to inStream.
  /// </summary>
  public void SaveBinaryState(StreamOut stream)
  {
    JoltPInvoke.MotorSettings_SaveBinaryState(this, stream);
  }

  /// <summary>
  /// Restore the state of this object from inStream.
  /// </summary>
  public void RestoreBinaryState(StreamIn stream)
  {
    JoltPInvoke.MotorSettings_RestoreBinaryState(this, stream);
  }

  public SpringSettings GetSpringSettings()
  {
    var _result = JoltPInvoke.MotorSettings_GetSpringSettings(this);
    return _result;
  }

  public void SetSpringSettings(SpringSettings value)
  {
    JoltPInvoke.MotorSettings_SetSpringSettings(this, value);
  }

  public float GetMinForceLimit()
  {
    var _result = JoltPInvoke.MotorSettings_GetMinForceLimit(this);
    return _result;
  }

  public void SetMinForceLimit(float value)
  {
    JoltPInvoke.MotorSettings_SetMinForceLimit(this, value);
  }

  public float GetMaxForceLimit()
  {
    var _result = JoltPInvoke.MotorSettings_GetMaxForceLimit(this);
    return _result;
  }

  public void SetMaxForceLimit(float value)
  {
    JoltPInvoke.MotorSettings_SetMaxForceLimit(this, value);
  }

  public float GetMinTorqueLimit()
  {
    var _result = JoltPInvoke.MotorSettings_GetMinTorqueLimit(this);
    return _result;
  }

  public void SetMinTorqueLimit(float value)
  {
    JoltPInvoke.MotorSettings_SetMinTorqueLimit(this, value);
  }

  public float GetMaxTorqueLimit()
  {
    var _result = JoltPInvoke.MotorSettings_GetMaxTorqueLimit(this);
    return _result;
  }

  public void SetMaxTorqueLimit(float value)
  {
    JoltPInvoke.MotorSettings_SetMaxTorqueLimit(this, value);
  }

  public void Dispose()
  {
    // Destroys the native object outright rather than releasing a reference; since the struct is a
    // copyable value, every copy shares this handle and must not be used or disposed again
    // afterwards.
    JoltPInvoke.MotorSettings_Destroy(this);
  }

  /// <summary>
  /// Raw native address of the settings object; zero means the struct refers to no native object.
  /// </summary>
  public required Handle Pointer { get; init; }

  public bool IsNull()
  {
    return Pointer.Value == 0;
  }

  /// <summary>
  /// Wraps any native pointer without checking it, so a null pointer yields a handle whose IsNull
  /// returns true.
  /// </summary>
  public static implicit operator MotorSettings(void* ptr)
  {
    return new MotorSettings { Pointer = new Handle((nint)ptr) };
  }

  public record struct Handle(nint Value);
}
