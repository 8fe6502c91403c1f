using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

#nullable enable

/// <summary>
/// Encapsulates the spring logic of a single constraint part.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SpringPart, SpringPart.Handle>))]
public readonly struct SpringPart : IDisposable, IInteropHandle<SpringPart.Handle, SpringPart>, INullable
{
    /// <summary>
    /// Construct spring.
    /// </summary>
    public static SpringPart Create()
    {
        return Jolt.PInvoke.SpringPart_Create();
    }

    /// <summary>
    /// Calculate spring parameters.
    /// </summary>
    /// <param name="bias">
    /// Pseudo bias velocity (to get overlap recovery velocity).
    /// </param>
    public void CalculateSpringPropertiesWithBias(float bias)
    {
        Jolt.PInvoke.SpringPart_CalculateSpringPropertiesWithBias(this, bias);
    }

    /// <summary>
    /// Calculate spring parameters.
    /// </summary>
    /// <seealso href="http://mathworld.wolfram.com/HarmonicOscillator.html">MathWorld - Harmonic Oscillator</seealso>
    /// <seealso href="http://en.wikipedia.org/wiki/Newmark-beta_method">Wikipedia - Newmark Beta damped oscillator solver</seealso>
    /// <param name="deltaTime">
    /// Time in s since last simulation step.
    /// </param>
    /// <param name="invEffectiveMass">
    /// Inverse effective mass: inv(J * inv(M) * J^t).
    /// </param>
    /// <param name="bias">
    /// Pseudo bias velocity (to get overlap recovery velocity).
    /// </param>
    /// <param name="c">
    /// Position error in m.
    /// </param>
    /// <param name="stiffness">
    /// Spring stiffness k.
    /// </param>
    /// <param name="damping">
    /// Spring damping coefficient c.
    /// </param>
    /// <param name="effectiveMass">
    /// Calculated properties will be stored here.
    /// </param>
    public void CalculateSpringPropertiesWithStiffnessAndDamping(float deltaTime, float invEffectiveMass, float bias, float c, float stiffness, float damping, out float effectiveMass)
    {
        Jolt.PInvoke.SpringPart_CalculateSpringPropertiesWithStiffnessAndDamping(this, deltaTime, invEffectiveMass, bias, c, stiffness, damping, out effectiveMass);
    }

    /// <summary>
    /// Calculate spring parameters.
    /// </summary>
    /// <param name="deltaTime">
    /// Time in s since last simulation step.
    /// </param>
    /// <param name="invEffectiveMass">
    /// Inverse effective mass: inv(J * inv(M) * J^t).
    /// </param>
    /// <param name="bias">
    /// Pseudo bias velocity (to get overlap recovery velocity).
    /// </param>
    /// <param name="c">
    /// Position error in m.
    /// </param>
    /// <param name="frequency">
    /// Undamped natural frequency in hz.
    /// </param>
    /// <param name="damping">
    /// Dimensionless damping constant d.
    /// </param>
    /// <param name="effectiveMass">
    /// Calculated properties will be stored here.
    /// </param>
    public void CalculateSpringPropertiesWithFrequencyAndDamping(float deltaTime, float invEffectiveMass, float bias, float c, float frequency, float damping, out float effectiveMass)
    {
        Jolt.PInvoke.SpringPart_CalculateSpringPropertiesWithFrequencyAndDamping(this, deltaTime, invEffectiveMass, bias, c, frequency, damping, out effectiveMass);
    }

    /// <summary>
    /// Calculate spring parameters with mass normalized stiffness and damping.
    /// </summary>
    /// <param name="deltaTime">
    /// Time in s since last simulation step.
    /// </param>
    /// <param name="invEffectiveMass">
    /// Inverse effective mass: inv(J * inv(M) * J^t).
    /// </param>
    /// <param name="bias">
    /// Pseudo bias velocity (to get overlap recovery velocity).
    /// </param>
    /// <param name="c">
    /// Position error in m.
    /// </param>
    /// <param name="stiffness">
    /// Mass normalized spring stiffness k.
    /// </param>
    /// <param name="damping">
    /// Spring damping coefficient c.
    /// </param>
    /// <param name="effectiveMass">
    /// Calculated properties will be stored here.
    /// </param>
    public void CalculateSpringPropertiesWithMassNormalizedStiffnessAndDamping(float deltaTime, float invEffectiveMass, float bias, float c, float stiffness, float damping, out float effectiveMass)
    {
        Jolt.PInvoke.SpringPart_CalculateSpringPropertiesWithMassNormalizedStiffnessAndDamping(this, deltaTime, invEffectiveMass, bias, c, stiffness, damping, out effectiveMass);
    }

    /// <summary>
    /// Calculate spring parameters from <paramref name="springSettings"/>.
    /// </summary>
    public void CalculateSpringPropertiesWithSettings(float deltaTime, float invEffectiveMass, float bias, float c, SpringSettings springSettings, out float effectiveMass)
    {
        Jolt.PInvoke.SpringPart_CalculateSpringPropertiesWithSettings(this, deltaTime, invEffectiveMass, bias, c, springSettings, out effectiveMass);
    }

    /// <summary>
    /// Returns true if active (not empty).
    /// </summary>
    public bool IsActive()
    {
        return (bool)Jolt.PInvoke.SpringPart_IsActive(this);
    }

    /// <summary>
    /// Get the bias term.
    /// </summary>
    /// <param name="totalLambda">
    /// Total amount of constraint impulse applied.
    /// </param>
    public float GetBias(float totalLambda)
    {
        return Jolt.PInvoke.SpringPart_GetBias(this, totalLambda);
    }

    public void Dispose()
    {
        Jolt.PInvoke.SpringPart_Destroy(this);
    }

    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
    }

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SpringPart(void* ptr) => new SpringPart() { Pointer = new SpringPart.Handle((nint) ptr) };
}
