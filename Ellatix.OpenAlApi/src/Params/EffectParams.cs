/*
 * Gives an AlEffect typed Get and Set calls, one pair per effect parameter enum, so the
 * compile-time enum type of param decides which native entry point runs. Float parameters go to
 * Effectf and GetEffectf, integer ones to Effecti and GetEffecti, and the EAX reverb vector
 * parameters to SetEffectfv3 and GetEffectfv3. Every method forwards the effect's Name and the
 * enum cast to int, holding no state and checking nothing. Setters call Al.PInvoke directly, while
 * getters use Al helpers that return the value.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

/// <summary>
/// Every Set here carries the same OverloadResolutionPriority, so none outranks another, and
/// overloads are told apart only by the types of param and value.
/// </summary>
public static class EffectParams
{
    // ReverbProperties (13)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlReverbf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    /// <summary>
    /// A Set followed by a Get with the same enum member addresses one native property, because
    /// both cast that member to the same int.
    /// </summary>
    public static float Get(this AlEffect effect, AlReverbf param) => Al.GetEffectf(effect.Name, (int)param);
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlReverbi param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlReverbi param) => Al.GetEffecti(effect.Name, (int)param);

    // EaxReverbProperties (23)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlEaxReverbf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlEaxReverbf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// Integer EAX reverb values pass unchanged to Effecti, and no range check happens here.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlEaxReverbi param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlEaxReverbi param) => Al.GetEffecti(effect.Name, (int)param);
    /// <summary>
    /// The whole float3 goes to SetEffectfv3 in one call, unlike the listener and source vector
    /// setters, which split it into three floats.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlEaxReverb3f param, float3 value) => Al.SetEffectfv3(effect.Name, (int)param, value);
    public static float3 Get(this AlEffect effect, AlEaxReverb3f param) => Al.GetEffectfv3(effect.Name, (int)param);

    // ChorusProperties (6)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlChorusf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlChorusf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// Waveforms are set as ints, so effect.Set(AlChorusi.Waveform, (int)AlChorusWaveform.Triangle)
    /// sends 1 to Effecti; no overload takes the waveform enum itself.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlChorusi param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlChorusi param) => Al.GetEffecti(effect.Name, (int)param);

    // DistortionProperties (5)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlDistortionf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    /// <summary>
    /// Distortion and echo have only float overloads in this class, so each of their parameters is
    /// read through GetEffectf.
    /// </summary>
    public static float Get(this AlEffect effect, AlDistortionf param) => Al.GetEffectf(effect.Name, (int)param);

    // EchoProperties (5)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlEchof param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlEchof param) => Al.GetEffectf(effect.Name, (int)param);

    // FlangerProperties (6)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlFlangerf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlFlangerf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// Flanger waveforms are passed as ints too: AlFlangerWaveform.Sinusoid sends 0 and Triangle
    /// sends 1, the same numbers as AlChorusWaveform.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlFlangeri param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlFlangeri param) => Al.GetEffecti(effect.Name, (int)param);

    // FrequencyShifterProperties (3)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlFrequencyShifterf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlFrequencyShifterf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// The int reaches Effecti as given, so the caller must cast any enum argument, as with the
    /// other integer setters.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlFrequencyShifteri param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlFrequencyShifteri param) => Al.GetEffecti(effect.Name, (int)param);

    // VocalMorpherProperties (6)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlVocalMorpherf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlVocalMorpherf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// Phonemes are passed as ints, so effect.Set(AlVocalMorpheri.PhonemeA,
    /// (int)AlVocalMorpherPhoneme.O) sends 3 to Effecti.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlVocalMorpheri param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlVocalMorpheri param) => Al.GetEffecti(effect.Name, (int)param);

    // PitchShifterProperties (2)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlPitchShifteri param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    /// <summary>
    /// Pitch shifter parameters are integer-only here and are read back through GetEffecti.
    /// </summary>
    public static int Get(this AlEffect effect, AlPitchShifteri param) => Al.GetEffecti(effect.Name, (int)param);

    // RingModulatorProperties (3)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlRingModulatorf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlRingModulatorf param) => Al.GetEffectf(effect.Name, (int)param);
    /// <summary>
    /// Ring modulator integer values go to Effecti unchanged, like the other integer setters.
    /// </summary>
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlRingModulatori param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    public static int Get(this AlEffect effect, AlRingModulatori param) => Al.GetEffecti(effect.Name, (int)param);

    // AutowahProperties (4)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlAutowahf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlAutowahf param) => Al.GetEffectf(effect.Name, (int)param);

    // CompressorProperties (1)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlCompressori param, int value) => Al.PInvoke.Effecti(effect.Name, (int)param, value);
    /// <summary>
    /// Compressor parameters are integer-only, and their values are read back through GetEffecti.
    /// </summary>
    public static int Get(this AlEffect effect, AlCompressori param) => Al.GetEffecti(effect.Name, (int)param);

    // EqualizerProperties (10)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlEqualizerf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    /// <summary>
    /// Equalizer parameters are all floats, set and read one at a time, with each call forwarding a
    /// single id.
    /// </summary>
    public static float Get(this AlEffect effect, AlEqualizerf param) => Al.GetEffectf(effect.Name, (int)param);

    // DedicatedDialogueProperties (1)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlDedicatedDialoguef param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    public static float Get(this AlEffect effect, AlDedicatedDialoguef param) => Al.GetEffectf(effect.Name, (int)param);

    // DedicatedLowFrequencyEffectProperties (1)
    [OverloadResolutionPriority(1)] public static void Set(this AlEffect effect, AlDedicatedLowFrequencyEffectf param, float value) => Al.PInvoke.Effectf(effect.Name, (int)param, value);
    /// <summary>
    /// The low-frequency effect pair works the same way, and its own enum type keeps its parameter
    /// id apart from the dialogue one.
    /// </summary>
    public static float Get(this AlEffect effect, AlDedicatedLowFrequencyEffectf param) => Al.GetEffectf(effect.Name, (int)param);
}
