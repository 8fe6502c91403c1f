using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

#nullable enable

/// <summary>
/// Stores settings for a 1d spring.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SpringSettings, SpringSettings.Handle>))]
public readonly struct SpringSettings : IDisposable, IInteropHandle<SpringSettings.Handle, SpringSettings>, INullable
{
    /// <summary>
    /// Create empty spring settings.
    /// </summary>
    public static SpringSettings Create()
    {
        return Jolt.PInvoke.SpringSettings_Create();
    }

    /// <summary>
    /// Create spring settings with a particular value.
    /// </summary>
    public static SpringSettings Create(SpringMode mode, float frequencyOrStiffness, float damping)
    {
        return Jolt.PInvoke.SpringSettings_Create_2(mode, frequencyOrStiffness, damping);
    }

    /// <summary>
    /// Saves the settings to a binary stream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        Jolt.PInvoke.SpringSettings_SaveBinaryState(this, stream);
    }

    /// <summary>
    /// Restores the settings from a binary stream.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream)
    {
        Jolt.PInvoke.SpringSettings_RestoreBinaryState(this, stream);
    }

    /// <summary>
    /// This function is used to quickly determine if there is a spring force.
    /// </summary>
    public bool HasStiffness()
    {
        return (bool)Jolt.PInvoke.SpringSettings_HasStiffness(this);
    }

    public bool HasStiffnessOrDamping()
    {
        return (bool)Jolt.PInvoke.SpringSettings_HasStiffnessOrDamping(this);
    }

    /// <summary>
    /// Undamped natural frequency in Hz.
    /// </summary>
    public float GetFrequency()
    {
        return Jolt.PInvoke.SpringSettings_GetFrequency(this);
    }

    public void SetFrequency(float value)
    {
        Jolt.PInvoke.SpringSettings_SetFrequency(this, value);
    }

    /// <summary>
    /// Spring stiffness in N/m.
    /// </summary>
    public float GetStiffness()
    {
        return Jolt.PInvoke.SpringSettings_GetStiffness(this);
    }

    public void SetStiffness(float value)
    {
        Jolt.PInvoke.SpringSettings_SetStiffness(this, value);
    }

    /// <summary>
    /// Frequency or stiffness spring mode.
    /// </summary>
    public SpringMode GetMode()
    {
        return Jolt.PInvoke.SpringSettings_GetMode(this);
    }

    public void SetMode(SpringMode value)
    {
        Jolt.PInvoke.SpringSettings_SetMode(this, value);
    }

    /// <summary>
    /// Damping ratio (0 = no damping, 1 = critical damping).
    /// </summary>
    public float GetDamping()
    {
        return Jolt.PInvoke.SpringSettings_GetDamping(this);
    }

    public void SetDamping(float value)
    {
        Jolt.PInvoke.SpringSettings_SetDamping(this, value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.SpringSettings_Destroy(this);
    }

    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
    }

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SpringSettings(void* ptr) => new SpringSettings() { Pointer = new SpringSettings.Handle((nint) ptr) };
}
