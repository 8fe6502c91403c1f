/*
 * Wraps the OpenAL context-level API for the rest of the library. Calls pass through three layers.
 * The typed helpers in Al stage arguments or results in stack locals and call the matching PInvoke
 * method. PInvoke either imports an export of Alc.Dll directly or, for extension entry points,
 * checks a pointer in ExtPointers and calls through it. No call checks for errors on its own, so
 * errors surface only when a caller asks through GetError or ThrowIfError. The constant classes at
 * the end supply the param numbers these helpers take, grouped by the value shape each one
 * expects.
 */
namespace Ellatix.OpenAlApi
{
    using System;
    using System.Runtime.InteropServices;
    using Ellatix.Numerics;

    /// <summary>
    /// The AL (context-level) calls: raw imports in PInvoke, typed getters and setters, error
    /// checks and the parameter values of efx.h that the effect wrappers pass.
    /// </summary>
    public static partial class Al
    {
        /// <summary>
        /// Exceptions thrown inside native callbacks cannot unwind through native code, so the
        /// trampolines push them here; ThrowCallbackExceptions rethrows them on the caller's thread.
        /// </summary>
        internal static readonly CallbackExceptionAggregator CallbackExceptions = new();

        /// <summary>
        /// Call this on a managed thread after native work that may have run callbacks, because
        /// exceptions queued by the trampolines reach managed code only through here.
        /// </summary>
        public static void ThrowCallbackExceptions() => CallbackExceptions.ThrowIfAny();

        /// <summary>
        /// The first pending error of the current context; reading it clears it.
        /// </summary>
        public static AlError GetError() => (AlError)PInvoke.GetError();

        /// <summary>
        /// Throws an <see cref="AlException"/> if the current context has an error set, drained by this call.
        /// </summary>
        public static void ThrowIfError()
        {
            // Reading the error resets the context's error to AL_NO_ERROR, so this check both
            // reports and clears it. OpenAL keeps only the first error until it is read, so an
            // error left by an earlier unchecked call is reported here instead of one from the
            // call just made.
            AlError error = GetError();
            // The message formats the AlError value, which prints its member name, or the raw
            // number when native code returns a value the enum does not define.
            if (error != AlError.NoError)
                throw new AlException(error, $"OpenAL error {error}.");
        }

        /// <summary>
        /// Drops the managed callback roots kept for a context that is going away.
        /// </summary>
        internal static void EvictContextRoots(nint contextPointer) => AlDebug.EvictContextRoots(contextPointer);

        /// <summary>
        /// Applies the updates deferred since alDeferUpdatesSOFT.
        /// </summary>
        public static void ProcessUpdates() => PInvoke.ProcessUpdatesSOFT();

        #region Typed getters and setters

        /// <summary>
        /// Each scalar getter hands the native call the address of a stack local and returns what
        /// that local holds afterwards. None of them checks for errors, so a bad handle or param
        /// leaves an AL error pending for a later ThrowIfError. The int forms also read names,
        /// counts and states, such as AlSourceInteger.Buffer or SourceState.
        /// </summary>
        public static unsafe float GetSourcef(uint source, int param) { float v; PInvoke.GetSourcef(source, param, &v); return v; }
        public static unsafe int GetSourcei(uint source, int param) { int v; PInvoke.GetSourcei(source, param, &v); return v; }
        /// <summary>
        /// These are the double and int64 forms of source params, for example SecOffset read at
        /// double precision.
        /// </summary>
        public static unsafe double GetSourcedSOFT(uint source, int param) { double v; PInvoke.GetSourcedSOFT(source, param, &v); return v; }
        public static unsafe long GetSourcei64SOFT(uint source, int param) { long v; PInvoke.GetSourcei64SOFT(source, param, &v); return v; }

        /// <summary>
        /// alGetSource3f takes three separate out pointers, so each component gets its own local.
        /// Use this with AlSource3Float params such as Position, Direction or Velocity.
        /// </summary>
        public static unsafe float3 GetSource3f(uint source, int param)
        {
            float x, y, z;
            PInvoke.GetSource3f(source, param, &x, &y, &z);
            return new float3(x, y, z);
        }

        /// <summary>
        /// The native call writes as many floats as the param defines into a two-slot stack buffer.
        /// Pass only two-valued params such as AlSourceFloatPair.StereoAngles, because a param with
        /// more values would write beyond the buffer.
        /// </summary>
        public static unsafe float2 GetSourcefv2(uint source, int param)
        {
            float* v = stackalloc float[2];
            PInvoke.GetSourcefv(source, param, v);
            return new float2(v[0], v[1]);
        }

        public static unsafe void SetSourcefv2(uint source, int param, float2 value)
        {
            // The initializer lays out X and then Y, the order the native side reads them. For
            // StereoAngles that is the left angle and then the right angle.
            float* v = stackalloc float[2] { value.X, value.Y };
            PInvoke.Sourcefv(source, param, v);
        }

        /// <summary>
        /// Returns the two doubles of a pair param from AlSource3Double. For Seconds, the first
        /// value is the playback offset and the second is the latency.
        /// </summary>
        public static unsafe (double, double) GetSourcedv2SOFT(uint source, int param)
        {
            double* v = stackalloc double[2];
            PInvoke.GetSourcedvSOFT(source, param, v);
            return (v[0], v[1]);
        }

        /// <summary>
        /// Works the same way for the int64 pairs of AlSource3Long. For Samples, the first value is
        /// the sample offset in fixed point with the fraction in the low 32 bits, and the second is
        /// the latency in nanoseconds. For example, 0x1_8000_0000 is 1.5 samples: 1 in the high
        /// half plus 0x80000000 / 2^32.
        /// </summary>
        public static unsafe (long, long) GetSourcei64v2SOFT(uint source, int param)
        {
            long* v = stackalloc long[2];
            PInvoke.GetSourcei64vSOFT(source, param, v);
            return (v[0], v[1]);
        }

        /// <summary>
        /// Buffer getters follow the same scalar pattern. The int params come from AlBufferInteger
        /// and the float param from AlBufferFloat.
        /// </summary>
        public static unsafe int GetBufferi(uint buffer, int param) { int v; PInvoke.GetBufferi(buffer, param, &v); return v; }
        public static unsafe float GetBufferf(uint buffer, int param) { float v; PInvoke.GetBufferf(buffer, param, &v); return v; }

        /// <summary>
        /// The stack buffer has exactly two slots, so pair this with
        /// AlBufferVector2Integer.LoopPoints, whose two values are the loop start and end in sample
        /// frames.
        /// </summary>
        public static unsafe int2 GetBufferiv2(uint buffer, int param)
        {
            int* v = stackalloc int[2];
            PInvoke.GetBufferiv(buffer, param, v);
            return new int2(v[0], v[1]);
        }

        public static unsafe void SetBufferiv2(uint buffer, int param, int2 value)
        {
            // X goes first and Y second, so for LoopPoints X is the start and Y the end. For
            // example, (0, 44100) loops the first 44100 frames.
            int* v = stackalloc int[2] { value.X, value.Y };
            PInvoke.Bufferiv(buffer, param, v);
        }

        /// <summary>
        /// Listener getters use the stack-local pattern without a handle, because each context has
        /// exactly one listener.
        /// </summary>
        public static unsafe float GetListenerf(int param) { float v; PInvoke.GetListenerf(param, &v); return v; }

        /// <summary>
        /// Three separate out pointers again, for vector listener params such as position or
        /// velocity.
        /// </summary>
        public static unsafe float3 GetListener3f(int param)
        {
            float x, y, z;
            PInvoke.GetListener3f(param, &x, &y, &z);
            return new float3(x, y, z);
        }

        /// <summary>
        /// Effect getters read params that belong to the effect's current type. Param numbers
        /// overlap between types, so the same param number reads a different setting once the type
        /// changes.
        /// </summary>
        public static unsafe float GetEffectf(uint effect, int param) { float v; PInvoke.GetEffectf(effect, param, &v); return v; }
        public static unsafe int GetEffecti(uint effect, int param) { int v; PInvoke.GetEffecti(effect, param, &v); return v; }

        /// <summary>
        /// Vector effect params such as EaxReverbReflectionsPan and EaxReverbLateReverbPan are
        /// three floats. The stack buffer has three slots, so pass only three-float params.
        /// </summary>
        public static unsafe float3 GetEffectfv3(uint effect, int param)
        {
            float* v = stackalloc float[3];
            PInvoke.GetEffectfv(effect, param, v);
            return new float3(v[0], v[1], v[2]);
        }

        public static unsafe void SetEffectfv3(uint effect, int param, float3 value)
        {
            // The components go in X, Y, Z order into the buffer that alEffectfv reads.
            float* v = stackalloc float[3] { value.X, value.Y, value.Z };
            PInvoke.Effectfv(effect, param, v);
        }

        /// <summary>
        /// Filter getters mirror the effect getters, and FilterType decides which AlFilterFloat
        /// params apply.
        /// </summary>
        public static unsafe float GetFilterf(uint filter, int param) { float v; PInvoke.GetFilterf(filter, param, &v); return v; }
        public static unsafe int GetFilteri(uint filter, int param) { int v; PInvoke.GetFilteri(filter, param, &v); return v; }

        /// <summary>
        /// Slot getters take int params from AlAuxiliaryEffectSlotInteger and the float gain from
        /// AlAuxiliaryEffectSlotFloat.
        /// </summary>
        public static unsafe float GetAuxiliaryEffectSlotf(uint slot, int param) { float v; PInvoke.GetAuxiliaryEffectSlotf(slot, param, &v); return v; }
        public static unsafe int GetAuxiliaryEffectSloti(uint slot, int param) { int v; PInvoke.GetAuxiliaryEffectSloti(slot, param, &v); return v; }

        #endregion

        #region Effect and filter parameters (efx.h)

        /// <summary>
        /// EffectType and FilterType share one number because alEffecti and alFilteri look it up on
        /// different object kinds. The low numbers below repeat across effects for the same reason:
        /// 0x0001 means ChorusWaveform or EchoDelay depending on the type the effect was given. Set
        /// the type first, because the other params apply only to the current type.
        /// </summary>
        public const int EffectType = 0x8001; // AL_EFFECT_TYPE
        public const int FilterType = 0x8001; // AL_FILTER_TYPE
        public const int ChorusDelay = 0x0006; // AL_CHORUS_DELAY
        public const int ChorusDepth = 0x0004; // AL_CHORUS_DEPTH
        public const int ChorusFeedback = 0x0005; // AL_CHORUS_FEEDBACK
        public const int ChorusPhase = 0x0002; // AL_CHORUS_PHASE
        public const int ChorusRate = 0x0003; // AL_CHORUS_RATE
        /// <summary>
        /// ChorusWaveform and FlangerWaveform are integers set with Effecti. The rest of the chorus
        /// and flanger params are floats set with Effectf.
        /// </summary>
        public const int ChorusWaveform = 0x0001; // AL_CHORUS_WAVEFORM
        /// <summary>
        /// CompressorEnable is an integer on/off switch, so it goes through Effecti rather than
        /// Effectf.
        /// </summary>
        public const int CompressorEnable = 0x0001; // AL_COMPRESSOR_ONOFF
        public const int DedicatedGain = 0x0001; // AL_DEDICATED_GAIN
        public const int DistortionEdge = 0x0001; // AL_DISTORTION_EDGE
        public const int DistortionEqBandwidth = 0x0005; // AL_DISTORTION_EQBANDWIDTH
        public const int DistortionEqCenter = 0x0004; // AL_DISTORTION_EQCENTER
        public const int DistortionGain = 0x0002; // AL_DISTORTION_GAIN
        public const int DistortionLowpassCutoff = 0x0003; // AL_DISTORTION_LOWPASS_CUTOFF
        public const int EaxReverbAirAbsorptionGainHf = 0x0013; // AL_EAXREVERB_AIR_ABSORPTION_GAINHF
        /// <summary>
        /// EaxReverbDecayHfLimit is an integer flag set with Effecti, unlike the float params
        /// around it.
        /// </summary>
        public const int EaxReverbDecayHfLimit = 0x0017; // AL_EAXREVERB_DECAY_HFLIMIT
        public const int EaxReverbDecayHfRatio = 0x0007; // AL_EAXREVERB_DECAY_HFRATIO
        public const int EaxReverbDecayLfRatio = 0x0008; // AL_EAXREVERB_DECAY_LFRATIO
        public const int EaxReverbDecayTime = 0x0006; // AL_EAXREVERB_DECAY_TIME
        public const int EaxReverbDensity = 0x0001; // AL_EAXREVERB_DENSITY
        public const int EaxReverbDiffusion = 0x0002; // AL_EAXREVERB_DIFFUSION
        public const int EaxReverbEchoDepth = 0x0010; // AL_EAXREVERB_ECHO_DEPTH
        public const int EaxReverbEchoTime = 0x000F; // AL_EAXREVERB_ECHO_TIME
        public const int EaxReverbGain = 0x0003; // AL_EAXREVERB_GAIN
        public const int EaxReverbGainHf = 0x0004; // AL_EAXREVERB_GAINHF
        public const int EaxReverbGainLf = 0x0005; // AL_EAXREVERB_GAINLF
        public const int EaxReverbHfReference = 0x0014; // AL_EAXREVERB_HFREFERENCE
        public const int EaxReverbLateReverbDelay = 0x000D; // AL_EAXREVERB_LATE_REVERB_DELAY
        public const int EaxReverbLateReverbGain = 0x000C; // AL_EAXREVERB_LATE_REVERB_GAIN
        public const int EaxReverbLateReverbPan = 0x000E; // AL_EAXREVERB_LATE_REVERB_PAN
        public const int EaxReverbLfReference = 0x0015; // AL_EAXREVERB_LFREFERENCE
        public const int EaxReverbModulationDepth = 0x0012; // AL_EAXREVERB_MODULATION_DEPTH
        public const int EaxReverbModulationTime = 0x0011; // AL_EAXREVERB_MODULATION_TIME
        public const int EaxReverbReflectionsDelay = 0x000A; // AL_EAXREVERB_REFLECTIONS_DELAY
        public const int EaxReverbReflectionsGain = 0x0009; // AL_EAXREVERB_REFLECTIONS_GAIN
        /// <summary>
        /// ReflectionsPan and LateReverbPan are three-float vectors, written and read through
        /// SetEffectfv3 and GetEffectfv3.
        /// </summary>
        public const int EaxReverbReflectionsPan = 0x000B; // AL_EAXREVERB_REFLECTIONS_PAN
        public const int EaxReverbRoomRolloffFactor = 0x0016; // AL_EAXREVERB_ROOM_ROLLOFF_FACTOR
        public const int EchoDamping = 0x0003; // AL_ECHO_DAMPING
        public const int EchoDelay = 0x0001; // AL_ECHO_DELAY
        public const int EchoFeedback = 0x0004; // AL_ECHO_FEEDBACK
        public const int EchoLrDelay = 0x0002; // AL_ECHO_LRDELAY
        public const int EchoSpread = 0x0005; // AL_ECHO_SPREAD
        public const int EqualizerHighCutoff = 0x000A; // AL_EQUALIZER_HIGH_CUTOFF
        public const int EqualizerHighGain = 0x0009; // AL_EQUALIZER_HIGH_GAIN
        public const int EqualizerLowCutoff = 0x0002; // AL_EQUALIZER_LOW_CUTOFF
        public const int EqualizerLowGain = 0x0001; // AL_EQUALIZER_LOW_GAIN
        public const int EqualizerMid1Center = 0x0004; // AL_EQUALIZER_MID1_CENTER
        public const int EqualizerMid1Gain = 0x0003; // AL_EQUALIZER_MID1_GAIN
        public const int EqualizerMid1Width = 0x0005; // AL_EQUALIZER_MID1_WIDTH
        public const int EqualizerMid2Center = 0x0007; // AL_EQUALIZER_MID2_CENTER
        public const int EqualizerMid2Gain = 0x0006; // AL_EQUALIZER_MID2_GAIN
        public const int EqualizerMid2Width = 0x0008; // AL_EQUALIZER_MID2_WIDTH
        public const int FlangerDelay = 0x0006; // AL_FLANGER_DELAY
        public const int FlangerDepth = 0x0004; // AL_FLANGER_DEPTH
        public const int FlangerFeedback = 0x0005; // AL_FLANGER_FEEDBACK
        public const int FlangerPhase = 0x0002; // AL_FLANGER_PHASE
        public const int FlangerRate = 0x0003; // AL_FLANGER_RATE
        public const int FlangerWaveform = 0x0001; // AL_FLANGER_WAVEFORM
        public const int FrequencyShifterFrequency = 0x0001; // AL_FREQUENCY_SHIFTER_FREQUENCY
        /// <summary>
        /// The two direction params are integers that choose down, up or off for each channel.
        /// </summary>
        public const int FrequencyShifterLeftDirection = 0x0002; // AL_FREQUENCY_SHIFTER_LEFT_DIRECTION
        public const int FrequencyShifterRightDirection = 0x0003; // AL_FREQUENCY_SHIFTER_RIGHT_DIRECTION

        #endregion

        /// <summary>
        /// AL extension entry points that OpenAL Soft 1.19 does not export, resolved once through
        /// alGetProcAddress. Any of them can be null; the PInvoke wrappers check before calling.
        /// </summary>
        internal static class ExtPointers
        {
            /// <summary>
            /// Each field is filled once, when ExtPointers is first touched, by casting the
            /// resolved address to a Cdecl function pointer with the entry point's C signature. A
            /// name the library does not resolve leaves its field null. The cast checks nothing, so
            /// each pointer type must match its C prototype exactly.
            /// </summary>
            internal static readonly unsafe delegate* unmanaged[Cdecl]<uint, long, void> alSourcePlayAtTimeSOFT = (delegate* unmanaged[Cdecl]<uint, long, void>)Resolve("alSourcePlayAtTimeSOFT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<uint, int, void**, void> alGetBufferPtrSOFT = (delegate* unmanaged[Cdecl]<uint, int, void**, void>)Resolve("alGetBufferPtrSOFT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<int, int, uint, int, int, byte*, void> alDebugMessageInsertEXT = (delegate* unmanaged[Cdecl]<int, int, uint, int, int, byte*, void>)Resolve("alDebugMessageInsertEXT"u8);
            /// <summary>
            /// Bool8 stands for the ALboolean enable argument of alDebugMessageControlEXT.
            /// </summary>
            internal static readonly unsafe delegate* unmanaged[Cdecl]<int, int, int, int, uint*, Bool8, void> alDebugMessageControlEXT = (delegate* unmanaged[Cdecl]<int, int, int, int, uint*, Bool8, void>)Resolve("alDebugMessageControlEXT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<int, uint, int, byte*, void> alPushDebugGroupEXT = (delegate* unmanaged[Cdecl]<int, uint, int, byte*, void>)Resolve("alPushDebugGroupEXT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<void> alPopDebugGroupEXT = (delegate* unmanaged[Cdecl]<void>)Resolve("alPopDebugGroupEXT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<int, uint, int, byte*, void> alObjectLabelEXT = (delegate* unmanaged[Cdecl]<int, uint, int, byte*, void>)Resolve("alObjectLabelEXT"u8);
            internal static readonly unsafe delegate* unmanaged[Cdecl]<int, uint, int, int*, byte*, void> alGetObjectLabelEXT = (delegate* unmanaged[Cdecl]<int, uint, int, int*, byte*, void>)Resolve("alGetObjectLabelEXT"u8);

            /// <summary>
            /// A u8 literal stores a NUL after its last byte even though the span's length excludes
            /// it. Pinning the span therefore yields the C string that alGetProcAddress expects.
            /// </summary>
            private static unsafe void* Resolve(ReadOnlySpan<byte> nulTerminatedName)
            {
                fixed (byte* ptr = nulTerminatedName)
                    return PInvoke.GetProcAddress(ptr);
            }
        }

        public static unsafe partial class PInvoke
        {
            // @formatter:off
            [LibraryImport(Alc.Dll, EntryPoint = "alGetError")] public static partial int GetError();
            /// <summary>
            /// fname must point to a NUL-terminated name; Resolve supplies one from u8 literals.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alGetProcAddress")] public static partial void* GetProcAddress(byte* fname);
            /// <summary>
            /// Enable and Disable take capability numbers such as
            /// AlEnableCapability.DebugOutputExt. GetInteger takes the numbers in
            /// AlGetIntegerParameter.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alEnable")] public static partial void Enable(int capability);
            [LibraryImport(Alc.Dll, EntryPoint = "alDisable")] public static partial void Disable(int capability);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetInteger")] public static partial int GetInteger(int param);
            /// <summary>
            /// This is a direct import of a SOFT entry point, like the SourcedSOFT family below. A
            /// library without it fails on the first call with EntryPointNotFoundException, not
            /// with the extension error that the ExtPointers wrappers raise.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alProcessUpdatesSOFT")] public static partial void ProcessUpdatesSOFT();

            [LibraryImport(Alc.Dll, EntryPoint = "alListenerf")] public static partial void Listenerf(int param, float value);
            [LibraryImport(Alc.Dll, EntryPoint = "alListener3f")] public static partial void Listener3f(int param, float value1, float value2, float value3);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetListenerf")] public static partial void GetListenerf(int param, float* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetListener3f")] public static partial void GetListener3f(int param, float* value1, float* value2, float* value3);

            /// <summary>
            /// n names are written to or read from the array at sources, which must hold at least n
            /// elements. GenSources fills the array and DeleteSources reads it.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alGenSources")] public static partial void GenSources(int n, uint* sources);
            [LibraryImport(Alc.Dll, EntryPoint = "alDeleteSources")] public static partial void DeleteSources(int n, uint* sources);
            /// <summary>
            /// ALboolean is one byte in C, which is why every Is* import marshals its return as U1.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alIsSource")] [return: MarshalAs(UnmanagedType.U1)] public static partial bool IsSource(uint source);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcef")] public static partial void Sourcef(uint source, int param, float value);
            [LibraryImport(Alc.Dll, EntryPoint = "alSource3f")] public static partial void Source3f(uint source, int param, float value1, float value2, float value3);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcefv")] public static partial void Sourcefv(uint source, int param, float* values);
            /// <summary>
            /// Sourcei carries object names as int, so a uint buffer or filter name is cast when it
            /// is set through AlSourceInteger.Buffer or DirectFilter. A value of 0 detaches the
            /// object.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcei")] public static partial void Sourcei(uint source, int param, int value);
            /// <summary>
            /// Source3i is the form that AlSource3Integer.Auxiliarysendsoft takes: the effect slot
            /// name, the send index and the filter name, in that order.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alSource3i")] public static partial void Source3i(uint source, int param, int value1, int value2, int value3);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcef")] public static partial void GetSourcef(uint source, int param, float* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSource3f")] public static partial void GetSource3f(uint source, int param, float* value1, float* value2, float* value3);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcefv")] public static partial void GetSourcefv(uint source, int param, float* values);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcei")] public static partial void GetSourcei(uint source, int param, int* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcedSOFT")] public static partial void SourcedSOFT(uint source, int param, double value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcedSOFT")] public static partial void GetSourcedSOFT(uint source, int param, double* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcedvSOFT")] public static partial void GetSourcedvSOFT(uint source, int param, double* values);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcei64SOFT")] public static partial void Sourcei64SOFT(uint source, int param, long value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcei64SOFT")] public static partial void GetSourcei64SOFT(uint source, int param, long* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetSourcei64vSOFT")] public static partial void GetSourcei64vSOFT(uint source, int param, long* values);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcePlay")] public static partial void SourcePlay(uint source);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourceStop")] public static partial void SourceStop(uint source);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourceRewind")] public static partial void SourceRewind(uint source);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourcePause")] public static partial void SourcePause(uint source);
            /// <summary>
            /// Queueing reads nb names from buffers, and unqueueing writes nb names of processed
            /// buffers into it. nb must not exceed the count read from
            /// AlSourceInteger.BuffersProcessed, or the call sets an error and unqueues nothing.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alSourceQueueBuffers")] public static partial void SourceQueueBuffers(uint source, int nb, uint* buffers);
            [LibraryImport(Alc.Dll, EntryPoint = "alSourceUnqueueBuffers")] public static partial void SourceUnqueueBuffers(uint source, int nb, uint* buffers);

            [LibraryImport(Alc.Dll, EntryPoint = "alGenBuffers")] public static partial void GenBuffers(int n, uint* buffers);
            [LibraryImport(Alc.Dll, EntryPoint = "alDeleteBuffers")] public static partial void DeleteBuffers(int n, uint* buffers);
            [LibraryImport(Alc.Dll, EntryPoint = "alIsBuffer")] [return: MarshalAs(UnmanagedType.U1)] public static partial bool IsBuffer(uint buffer);
            /// <summary>
            /// size is the byte count at data and freq is the sample rate in hertz. For example,
            /// one second of 16-bit stereo at 44100 Hz is 44100 × 2 channels × 2 bytes = 176400
            /// bytes.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alBufferData")] public static partial void BufferData(uint buffer, AlFormat format, void* data, int size, int freq);
            [LibraryImport(Alc.Dll, EntryPoint = "alBufferi")] public static partial void Bufferi(uint buffer, int param, int value);
            /// <summary>
            /// Bufferiv and GetBufferiv are the calls that SetBufferiv2 and GetBufferiv2 wrap.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alBufferiv")] public static partial void Bufferiv(uint buffer, int param, int* values);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetBufferf")] public static partial void GetBufferf(uint buffer, int param, float* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetBufferi")] public static partial void GetBufferi(uint buffer, int param, int* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetBufferiv")] public static partial void GetBufferiv(uint buffer, int param, int* values);

            /// <summary>
            /// Effects, filters and slots follow the same Gen, Delete and Is pattern as sources.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alGenEffects")] public static partial void GenEffects(int n, uint* effects);
            [LibraryImport(Alc.Dll, EntryPoint = "alDeleteEffects")] public static partial void DeleteEffects(int n, uint* effects);
            [LibraryImport(Alc.Dll, EntryPoint = "alIsEffect")] [return: MarshalAs(UnmanagedType.U1)] public static partial bool IsEffect(uint effect);
            [LibraryImport(Alc.Dll, EntryPoint = "alEffecti")] public static partial void Effecti(uint effect, int param, int value);
            [LibraryImport(Alc.Dll, EntryPoint = "alEffectf")] public static partial void Effectf(uint effect, int param, float value);
            [LibraryImport(Alc.Dll, EntryPoint = "alEffectfv")] public static partial void Effectfv(uint effect, int param, float* values);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetEffecti")] public static partial void GetEffecti(uint effect, int param, int* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetEffectf")] public static partial void GetEffectf(uint effect, int param, float* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetEffectfv")] public static partial void GetEffectfv(uint effect, int param, float* values);

            [LibraryImport(Alc.Dll, EntryPoint = "alGenFilters")] public static partial void GenFilters(int n, uint* filters);
            [LibraryImport(Alc.Dll, EntryPoint = "alDeleteFilters")] public static partial void DeleteFilters(int n, uint* filters);
            [LibraryImport(Alc.Dll, EntryPoint = "alIsFilter")] [return: MarshalAs(UnmanagedType.U1)] public static partial bool IsFilter(uint filter);
            [LibraryImport(Alc.Dll, EntryPoint = "alFilteri")] public static partial void Filteri(uint filter, int param, int value);
            [LibraryImport(Alc.Dll, EntryPoint = "alFilterf")] public static partial void Filterf(uint filter, int param, float value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetFilteri")] public static partial void GetFilteri(uint filter, int param, int* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetFilterf")] public static partial void GetFilterf(uint filter, int param, float* value);

            [LibraryImport(Alc.Dll, EntryPoint = "alGenAuxiliaryEffectSlots")] public static partial void GenAuxiliaryEffectSlots(int n, uint* slots);
            [LibraryImport(Alc.Dll, EntryPoint = "alDeleteAuxiliaryEffectSlots")] public static partial void DeleteAuxiliaryEffectSlots(int n, uint* slots);
            [LibraryImport(Alc.Dll, EntryPoint = "alIsAuxiliaryEffectSlot")] [return: MarshalAs(UnmanagedType.U1)] public static partial bool IsAuxiliaryEffectSlot(uint slot);
            /// <summary>
            /// Setting AlAuxiliaryEffectSlotInteger.Effect copies the effect's current settings
            /// into the slot. An effect changed later must be attached again before the change is
            /// heard.
            /// </summary>
            [LibraryImport(Alc.Dll, EntryPoint = "alAuxiliaryEffectSloti")] public static partial void AuxiliaryEffectSloti(uint slot, int param, int value);
            [LibraryImport(Alc.Dll, EntryPoint = "alAuxiliaryEffectSlotf")] public static partial void AuxiliaryEffectSlotf(uint slot, int param, float value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetAuxiliaryEffectSloti")] public static partial void GetAuxiliaryEffectSloti(uint slot, int param, int* value);
            [LibraryImport(Alc.Dll, EntryPoint = "alGetAuxiliaryEffectSlotf")] public static partial void GetAuxiliaryEffectSlotf(uint slot, int param, float* value);
            // @formatter:on

            // Extension calls resolved at run time (see ExtPointers).

            public static void SourcePlayAtTimeSOFT(uint source, long startTime)
            {
                // A null field means alGetProcAddress did not resolve the name when ExtPointers
                // was initialized. The check passes ThrowMissing the entry point and the extension
                // string that provides it.
                if (ExtPointers.alSourcePlayAtTimeSOFT == null) AlExtensionException.ThrowMissing("alSourcePlayAtTimeSOFT", "AL_SOFT_source_start_delay");
                ExtPointers.alSourcePlayAtTimeSOFT(source, startTime);
            }

            /// <summary>
            /// value receives a pointer. param comes from AlBufferPointer, whose Callback reads
            /// back the user parameter registered with a callback buffer.
            /// </summary>
            public static void GetBufferPtrSOFT(uint buffer, int param, void** value)
            {
                if (ExtPointers.alGetBufferPtrSOFT == null) AlExtensionException.ThrowMissing("alGetBufferPtrSOFT", "AL_SOFT_callback_buffer");
                ExtPointers.alGetBufferPtrSOFT(buffer, param, value);
            }

            /// <summary>
            /// The enum arguments are cast to int because the function pointer is declared over raw
            /// ints. length gives the byte count at message.
            /// </summary>
            public static void DebugMessageInsertEXT(AlDebugSource source, AlDebugType type, uint id, AlDebugSeverity severity, int length, byte* message)
            {
                if (ExtPointers.alDebugMessageInsertEXT == null) AlExtensionException.ThrowMissing("alDebugMessageInsertEXT", "AL_EXT_debug");
                ExtPointers.alDebugMessageInsertEXT((int)source, (int)type, id, (int)severity, length, message);
            }

            /// <summary>
            /// ids points to count message ids. enable is converted to the Bool8 that the pointer's
            /// signature declares.
            /// </summary>
            public static void DebugMessageControlEXT(AlDebugSource source, AlDebugType type, AlDebugSeverity severity, int count, uint* ids, bool enable)
            {
                if (ExtPointers.alDebugMessageControlEXT == null) AlExtensionException.ThrowMissing("alDebugMessageControlEXT", "AL_EXT_debug");
                ExtPointers.alDebugMessageControlEXT((int)source, (int)type, (int)severity, count, ids, enable);
            }

            /// <summary>
            /// Each push should be matched by a later PopDebugGroupEXT on the same context.
            /// </summary>
            public static void PushDebugGroupEXT(AlDebugSource source, uint id, int length, byte* message)
            {
                if (ExtPointers.alPushDebugGroupEXT == null) AlExtensionException.ThrowMissing("alPushDebugGroupEXT", "AL_EXT_debug");
                ExtPointers.alPushDebugGroupEXT((int)source, id, length, message);
            }

            public static void PopDebugGroupEXT()
            {
                if (ExtPointers.alPopDebugGroupEXT == null) AlExtensionException.ThrowMissing("alPopDebugGroupEXT", "AL_EXT_debug");
                ExtPointers.alPopDebugGroupEXT();
            }

            /// <summary>
            /// identifier tells which object kind name refers to, such as a source or a buffer.
            /// length gives the byte count at label.
            /// </summary>
            public static void ObjectLabelEXT(AlObjectLabelIdentifier identifier, uint name, int length, byte* label)
            {
                if (ExtPointers.alObjectLabelEXT == null) AlExtensionException.ThrowMissing("alObjectLabelEXT", "AL_EXT_debug");
                ExtPointers.alObjectLabelEXT((int)identifier, name, length, label);
            }

            /// <summary>
            /// bufSize is the capacity at label, and the call stores the label's length through
            /// length.
            /// </summary>
            public static void GetObjectLabelEXT(AlObjectLabelIdentifier identifier, uint name, int bufSize, int* length, byte* label)
            {
                if (ExtPointers.alGetObjectLabelEXT == null) AlExtensionException.ThrowMissing("alGetObjectLabelEXT", "AL_EXT_debug");
                ExtPointers.alGetObjectLabelEXT((int)identifier, name, bufSize, length, label);
            }
        }
    }

    // Parameter names of the al*[f|i|3f|...] calls, grouped by the value type each takes. The values
    // are those of al.h, alext.h and efx.h; the newer SOFT and EXT ones are from later OpenAL Soft
    // headers.

    public static class AlSourceFloat
    {
        public const int Pitch = 0x1003;
        public const int Gain = 0x100A;
        public const int MinGain = 0x100D;
        public const int MaxGain = 0x100E;
        public const int MaxDistance = 0x1023;
        public const int RolloffFactor = 0x1021;
        public const int ReferenceDistance = 0x1020;
        public const int ConeOuterGain = 0x1022;
        public const int ConeInnerAngle = 0x1001;
        public const int ConeOuterAngle = 0x1002;
        public const int SecOffset = 0x1024;
        public const int SourceRadius = 0x1031;
        public const int SecLength = 0x200B;
        public const int AirAbsorptionFactor = 0x20007;
        public const int RoomRolloffFactor = 0x20008;
        public const int ConeOuterGainHigh = 0x20009;
        public const int SuperStereoWidthSoft = 0x19B1;
    }

    /// <summary>
    /// Integer source params are set with Sourcei and read with GetSourcei. Several of them hold
    /// names, flags or counts rather than plain numbers.
    /// </summary>
    public static class AlSourceInteger
    {
        public const int SourceRelative = 0x202;
        public const int Looping = 0x1007;
        public const int Buffer = 0x1009;
        /// <summary>
        /// SourceState is read-only; compare the value that GetSourcei returns with the playback
        /// states.
        /// </summary>
        public const int SourceState = 0x1010;
        /// <summary>
        /// BuffersQueued and BuffersProcessed are read-only counts. A streaming loop reads
        /// BuffersProcessed to size the next SourceUnqueueBuffers call.
        /// </summary>
        public const int BuffersQueued = 0x1015;
        public const int BuffersProcessed = 0x1016;
        /// <summary>
        /// SampleOffset and ByteOffset set or read the play position; setting either one on a
        /// playing source seeks.
        /// </summary>
        public const int SampleOffset = 0x1025;
        public const int ByteOffset = 0x1026;
        public const int SourceType = 0x1027;
        public const int DistanceModel = 0x200;
        public const int DirectChannelsSoft = 0x1033;
        public const int SpatializeSoft = 0x1214;
        public const int ResamplerSoft = 0x1212;
        public const int StereoModeSoft = 0x19B0;
        /// <summary>
        /// ByteLength and SampleLength share their numbers with the buffer params of the same
        /// names. On a source, they report the length of the whole queue.
        /// </summary>
        public const int ByteLength = 0x2009;
        public const int SampleLength = 0x200A;
        /// <summary>
        /// DirectFilter takes a filter name cast to int, and the filter's settings are copied at
        /// the time it is set.
        /// </summary>
        public const int DirectFilter = 0x20005;
        public const int DirectFilterGainHfAuto = 0x2000A;
        public const int AuxiliarySendFilterGainAuto = 0x2000B;
        public const int AuxiliarySendFilterGainHfAuto = 0x2000C;
    }

    /// <summary>
    /// Vector source params are set with Source3f and read with GetSource3f.
    /// </summary>
    public static class AlSource3Float
    {
        public const int Position = 0x1004;
        public const int Direction = 0x1005;
        public const int Velocity = 0x1006;
    }

    /// <summary>
    /// This param is set with Source3i.
    /// </summary>
    public static class AlSource3Integer
    {
        public const int Auxiliarysendsoft = 0x20006; // AL_AUXILIARY_SEND_FILTER
    }

    /// <summary>
    /// These params are read as pairs with GetSourcedv2SOFT.
    /// </summary>
    public static class AlSource3Double
    {
        public const int Seconds = 0x1201; // AL_SEC_OFFSET_LATENCY_SOFT
        public const int Clock = 0x1203; // AL_SEC_OFFSET_CLOCK_SOFT
    }

    /// <summary>
    /// These params are read as pairs with GetSourcei64v2SOFT.
    /// </summary>
    public static class AlSource3Long
    {
        public const int Samples = 0x1200; // AL_SAMPLE_OFFSET_LATENCY_SOFT
        public const int ClockSamples = 0x1202; // AL_SAMPLE_OFFSET_CLOCK_SOFT
    }

    /// <summary>
    /// This param is written and read with SetSourcefv2 and GetSourcefv2.
    /// </summary>
    public static class AlSourceFloatPair
    {
        public const int StereoAngles = 0x1030;
    }

    /// <summary>
    /// Buffer params are read with GetBufferi, and Frequency, Bits, Channels and Size describe the
    /// data given to BufferData. Sample frames are Size / (Bits / 8 × Channels); for example,
    /// 176400 / (2 × 2) = 44100.
    /// </summary>
    public static class AlBufferInteger
    {
        public const int Frequency = 0x2001;
        public const int Bits = 0x2002;
        public const int Channels = 0x2003;
        public const int Size = 0x2004;
        public const int ByteLength = 0x2009;
        public const int SampleLength = 0x200A;
        /// <summary>
        /// The block alignments are set with Bufferi before BufferData, because they affect how
        /// that data is read.
        /// </summary>
        public const int UnpackBlockAlignment = 0x200C;
        public const int PackBlockAlignment = 0x200D;
        public const int AmbisonicLayout = 0x1997;
        public const int AmbisonicScaling = 0x1998;
        public const int UnpackAmbisonicOrder = 0x199D;
    }

    /// <summary>
    /// This param is read with GetBufferf.
    /// </summary>
    public static class AlBufferFloat
    {
        public const int SecLength = 0x200B;
    }

    /// <summary>
    /// This param is read through PInvoke.GetBufferPtrSOFT into a void pointer.
    /// </summary>
    public static class AlBufferPointer
    {
        public const int Callback = 0x19A1; // AL_BUFFER_CALLBACK_USER_PARAM_SOFT
    }

    /// <summary>
    /// This param is written and read with SetBufferiv2 and GetBufferiv2.
    /// </summary>
    public static class AlBufferVector2Integer
    {
        public const int LoopPoints = 0x2015;
    }

    /// <summary>
    /// EffectType is set with Effecti, and its value chooses the effect kind whose params apply.
    /// </summary>
    public static class AlEffectInteger
    {
        public const int EffectType = 0x8001;
    }

    /// <summary>
    /// The autowah params are floats set with Effectf once EffectType selects autowah. Their
    /// numbers overlap those of other effects.
    /// </summary>
    public static class AlEffectFloat
    {
        public const int AutowahAttackTime = 0x0001;
        public const int AutowahReleaseTime = 0x0002;
        public const int AutowahResonance = 0x0003;
        public const int AutowahPeakGain = 0x0004;
    }

    /// <summary>
    /// The ring modulator's waveform and the vocal morpher's phoneme, tuning and waveform params
    /// are integers. The other three params are floats.
    /// </summary>
    public static class AlEffectParam
    {
        public const int RING_MODULATOR_FREQUENCY = 0x0001;
        public const int RING_MODULATOR_HIGHPASS_CUTOFF = 0x0002;
        public const int RING_MODULATOR_WAVEFORM = 0x0003;
        public const int VOCAL_MORPHER_PHONEMEA = 0x0001;
        public const int VOCAL_MORPHER_PHONEMEA_COARSE_TUNING = 0x0002;
        public const int VOCAL_MORPHER_PHONEMEB = 0x0003;
        public const int VOCAL_MORPHER_PHONEMEB_COARSE_TUNING = 0x0004;
        public const int VOCAL_MORPHER_WAVEFORM = 0x0005;
        public const int VOCAL_MORPHER_RATE = 0x0006;
    }

    /// <summary>
    /// FilterType is set with Filteri, and its value decides which filter params apply.
    /// </summary>
    public static class AlFilterInteger
    {
        public const int FilterType = 0x8001;
    }

    /// <summary>
    /// The bandpass gains are floats, and they apply only once FilterType selects bandpass.
    /// </summary>
    public static class AlFilterFloat
    {
        public const int BandpassGain = 0x0001;
        public const int BandpassGainLow = 0x0002;
        public const int BandpassGainHigh = 0x0003;
    }

    /// <summary>
    /// These params are set with AuxiliaryEffectSloti. Effect takes an effect name cast to int, and
    /// TargetSoft takes another slot name to route this slot's output into.
    /// </summary>
    public static class AlAuxiliaryEffectSlotInteger
    {
        public const int Effect = 0x0001;
        /// <summary>
        /// AuxiliarySendAuto is an on/off flag stored as an int.
        /// </summary>
        public const int AuxiliarySendAuto = 0x0003;
        public const int TargetSoft = 0x199C;
    }

    public static class AlAuxiliaryEffectSlotFloat
    {
        /// <summary>
        /// The slot gain is set with AuxiliaryEffectSlotf.
        /// </summary>
        public const int Gain = 0x0002;
    }

    /// <summary>
    /// This capability is passed to PInvoke.Enable and Disable.
    /// </summary>
    public static class AlEnableCapability
    {
        public const int DebugOutputExt = 0x19B2;
    }

    /// <summary>
    /// These params are read with PInvoke.GetInteger. The second gives the length of the next
    /// logged message, which sizes the buffer for fetching it.
    /// </summary>
    public static class AlGetIntegerParameter
    {
        public const int DebugLoggedMessagesExt = 0x19C7;
        public const int DebugNextLoggedMessageLengthExt = 0x19C8;
    }
}

namespace Ellatix.OpenAlApi.Bindings
{
}
