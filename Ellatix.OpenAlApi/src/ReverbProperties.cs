using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// Reverb properties.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct ReverbProperties
{
    /// <summary>
    /// Value to control the modal density of the late reverb decay
    /// </summary>
    public float Density;
    /// <summary>
    /// Value that controls the echo density in the late reverb decay
    /// </summary>
    public float Diffusion;
    /// <summary>
    /// Final reverb gain control.
    /// </summary>
    public float Gain;
    /// <summary>
    /// Value that controls the overall high-frequency reverb level
    /// </summary>
    public float GainHf;
    /// <summary>
    /// Value that controls the overall low-frequency reverb level
    /// </summary>
    public float GainLf;
    /// <summary>
    /// Value that controls the decay time
    /// </summary>
    public float DecayTime;
    /// <summary>
    /// Value that controls the ratio of high frequency decay time relative to the value specified by <see cref="DecayTime"/>.
    /// </summary>
    public float DecayHfRatio;
    /// <summary>
    /// Value that controls the ratio of low frequency decay time relative to the value specified by <see cref="DecayTime"/>.
    /// </summary>
    public float DecayLfRatio;
    /// <summary>
    /// Value that controls the reflection level
    /// </summary>
    public float ReflectionsGain;
    /// <summary>
    /// Value that controls the initial reflection delay time.
    /// </summary>
    public float ReflectionsDelay;
    /// <summary>
    /// Value that sets a cartesian vector representing the initial reflection panning, or direction along each axis.
    /// </summary>
    public float3 ReflectionsPan;
    /// <summary>
    /// Value that controls the late reverb level relative to the level specified by <see cref="Gain"/>.
    /// </summary>
    public float LateReverbGain;
    /// <summary>
    /// Value that defines the begin time for the late reverb relative to the first initial reflection, in seconds.
    /// </summary>
    public float LateReverbDelay;
    /// <summary>
    /// Value that sets the cartesian vector representing the late reverb panning, or direction along each axis.
    /// </summary>
    public float3 LateReverbPan;
    /// <summary>
    /// Value that controls a modulation time relative to <see cref="LateReverbDelay"/>. This value sets the time between the first and second echos.
    /// </summary>
    public float EchoTime;
    /// <summary>
    /// Value controls the echo depth.
    /// </summary>
    public float EchoDepth;
    /// <summary>
    /// Value controls the modulation time for the late reverb.
    /// </summary>
    public float ModulationTime;
    /// <summary>
    /// Value controls the depth of the modulation for the late reverb.
    /// </summary>
    public float ModulationDepth;
    /// <summary>
    /// Value controls the high-frequency air absorption effect.
    /// </summary>
    public float AirAbsorptionGainHf;
    /// <summary>
    /// Value sets the cutoff frequency for the high-frequency gain.
    /// </summary>
    public float HfReference;
    /// <summary>
    /// Value sets the cutoff frequency for the low-frequency gain.
    /// </summary>
    public float LfReference;
    /// <summary>
    /// Value that lets you control the attenuation due to the distance from the source to the listener, in proportion to the room
    /// reverberance.
    /// </summary>
    public float RoomRolloffFactor;
    /// <summary>
    /// Value controls whether the high-frequency gain on the decay time automatically supplied by <see cref="DecayHfRatio"/> is limited.
    /// </summary>
    public bool DecayHfLimit;
}
