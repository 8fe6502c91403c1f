using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A source object, representing a single sound being played by OpenAL. Sources have 3D space properties (position, direction, velocity), playback controls (gain, pitch,
/// looping, state), and can be connected to buffers (<see cref="Buffer"/>), filters (<see cref="DirectFilter"/>), and auxiliary effect slots
/// (<see cref="SetAuxiliarySend"/>).
/// </summary>
public readonly struct AlSource : INullable
{
    /// <summary>
    /// The name of the object. 
    /// </summary>
    public readonly uint Name = 0;

    /// <summary>
    /// </summary>
    /// <param name="name"></param>
    public AlSource(uint name)
    {
        Name = name;
    }

    /// <inheritdoc/>
    public static AlSource Null => default;

    /// <inheritdoc/>
    public bool IsNull() => Name == 0;

    /// <summary>
    /// Deletes a source object. A source must be stopped or initial before it can be deleted. Any buffers currently queued on the source will also be unqueued.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteSources".
    /// </remarks>
    public unsafe void Delete()
    {
        var source = Name;
        Al.PInvoke.DeleteSources(1, &source);
    }

    /// <summary>
    /// Determines if an object name is a valid source. Ideally used after an attempt to create an object has failed to determine if the problem is caused by name being an object that is already in use or by some other error.
    /// </summary>
    /// <returns>
    /// Returns AL_TRUE if name is a source, or AL_FALSE if not. Also returns the error AL_INVALID_NAME if name is not a valid name or has been deleted.
    /// </returns>
    /// <remarks>
    /// Implements "alIsSource".
    /// </remarks>
    public bool IsValid()
    {
        return Al.PInvoke.IsSource(Name);
    }

    /// <summary>
    /// Source gain/volume. Scales the amplitude of this source. AL_GAIN values are clamped 0.0f to MAX_GAIN. Values other than 1.0f may turn the signal into the extended value range.
    /// </summary>
    public float Gain {
        get => Al.GetSourcef(Name, AlSourceFloat.Gain);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.Gain, value);
    }

    /// <summary>
    /// Source pitch. Scales the playback of this source. AL_PITCH values are clamped 0.5f to 2.0f.
    /// </summary>
    public float Pitch {
        get => Al.GetSourcef(Name, AlSourceFloat.Pitch);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.Pitch, value);
    }

    /// <summary>
    /// Minimum Source gain. AL_MIN_GAIN value is clamped 0.0f to MAX_GAIN,
    /// used as the lower bound when distance-attenuation clamps gain during playback.
    /// </summary>
    public float MinGain {
        get => Al.GetSourcef(Name, AlSourceFloat.MinGain);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.MinGain, value);
    }

    /// <summary>
    /// Maximum Source gain. AL_MAX_GAIN value is clamped 0.0f to MAX_GAIN,
    /// used as the upper bound when distance-attenuation clamps gain during playback.
    /// </summary>
    public float MaxGain {
        get => Al.GetSourcef(Name, AlSourceFloat.MaxGain);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.MaxGain, value);
    }

    /// <summary>
    /// Maximum distance value used in distance calculations. This value is defined
    /// in the units used by the application, and is independent of the
    /// units used when defining metres per <see cref="Al.DopplerFactor"/> and
    /// <see cref="Al.SpeedOfSound"/>.
    /// The initial value is AL_MAX_DISTANCE, the constant for +inf.
    /// </summary>
    public float MaxDistance {
        get => Al.GetSourcef(Name, AlSourceFloat.MaxDistance);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.MaxDistance, value);
    }

    /// <summary>
    /// Per-Source rolloff factor. Multiplies the rolloff factor for this source.
    /// The initial factor is AL_ROLLOFF_FACTOR.
    /// </summary>
    public float RolloffFactor {
        get => Al.GetSourcef(Name, AlSourceFloat.RolloffFactor);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.RolloffFactor, value);
    }

    /// <summary>
    /// Specifies the distance above which the source is not attenuated. This value is defined
    /// in the units used by the application, and is independent of the
    /// units used when defining metres per <see cref="Al.DopplerFactor"/> and
    /// <see cref="Al.SpeedOfSound"/>.
    /// The initial value is AL_REFERENCE_DISTANCE.
    /// </summary>
    public float ReferenceDistance {
        get => Al.GetSourcef(Name, AlSourceFloat.ReferenceDistance);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.ReferenceDistance, value);
    }

    /// <summary>
    /// Source directional cone outer gain. Default value is AL_DIRECTIONAL_GAIN.
    /// Dedicated attenuation (gain) factor outside the source’s directional inner cone.
    /// </summary>
    public float ConeOuterGain {
        get => Al.GetSourcef(Name, AlSourceFloat.ConeOuterGain);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.ConeOuterGain, value);
    }

    /// <summary>
    /// Source directional cone inner angle. Default value is AL_DIRECTIONAL_INNER_ANGLE.
    /// Angle in degrees gives the unmodulated listener gain when the listener is within the cone.
    /// </summary>
    public float ConeInnerAngle {
        get => Al.GetSourcef(Name, AlSourceFloat.ConeInnerAngle);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.ConeInnerAngle, value);
    }

    /// <summary>
    /// Source directional cone outer angle. Default value is AL_DIRECTIONAL_OUTER_ANGLE.
    /// Angle in degrees gives the modulated listener gain when the listener is outside the cone.
    /// </summary>
    public float ConeOuterAngle {
        get => Al.GetSourcef(Name, AlSourceFloat.ConeOuterAngle);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.ConeOuterAngle, value);
    }

    /// <summary>
    /// Sec Source offset value. Random access within seconds of playing buffer data chain.
    /// Please Note that this is the logical offset into the buffer data containing this source,
    /// not the physical output of the amplitude as experienced by the listener.
    /// Because it is the logical offset it is not altered by <see cref="Pitch"/> and it is
    /// independent of any distance model calculations in effect.
    /// The input of this property is expressed in seconds and the range of valid values is:
    ///     0.0f - AL_SEC_OFFSET (the sec length of the currently queued buffer)
    /// and because it is the offset for a Play action, the value defines the initial playing
    /// offset for the next playing of the source.
    /// This offset is updated whenever a source is paused or stopped, as the current
    /// play position is then saved.
    /// The offset is reset to 0 on calling <see cref="Play"/>.
    /// </summary>
    public float SecOffset {
        get => Al.GetSourcef(Name, AlSourceFloat.SecOffset);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.SecOffset, value);
    }

    /// <summary>
    /// Sample Source offset value. Random access within samples of playing buffer data chain.
    /// Please Note that this is the logical offset into the buffer data containing this source,
    /// not the physical output of the amplitude as experienced by the listener.
    /// Because it is the logical offset it is not altered by <see cref="Pitch"/> and it is
    /// independent of any distance model calculations in effect.
    /// The input of this property is expressed in samples and the range of valid values is:
    ///     0 - AL_SAMPLE_OFFSET (the sample length of the currently queued buffer)
    /// and because it is the offset for a Play action, the value defines the initial playing
    /// offset for the next playing of the source.
    /// This offset is updated whenever a source is paused or stopped, as the current
    /// play position is then saved.
    /// The offset is reset to 0 on calling <see cref="Play"/>.
    /// </summary>
    public int SampleOffset {
        get => Al.GetSourcei(Name, AlSourceInteger.SampleOffset);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.SampleOffset, value);
    }

    /// <summary>
    /// Byte Source offset value. Random access within bytes of playing buffer data chain.
    /// Please Note that this is the logical offset into the buffer data containing this source,
    /// not the physical output of the amplitude as experienced by the listener.
    /// Because it is the logical offset it is not altered by <see cref="Pitch"/> and it is
    /// independent of any distance model calculations in effect.
    /// The input of this property is expressed in bytes and the range of valid values is:
    ///     0 - AL_BYTE_OFFSET (the byte length of the currently queued buffer)
    /// and because it is the offset for a Play action, the value defines the initial playing
    /// offset for the next playing of the source.
    /// This offset is updated whenever a source is paused or stopped, as the current
    /// play position is then saved.
    /// The offset is reset to 0 on calling <see cref="Play"/>.
    /// </summary>
    public int ByteOffset {
        get => Al.GetSourcei(Name, AlSourceInteger.ByteOffset);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.ByteOffset, value);
    }

    /// <summary>
    /// Source Position. Specified in the same coordinate system
    /// as used for the <see cref="Al.Listener.Position"/> property.
    /// The initial value is 0,0,0.
    /// </summary>
    public float3 Position {
        get => Al.GetSource3f(Name, AlSource3Float.Position);
        set => Al.PInvoke.Source3f(Name, AlSource3Float.Position, value.X, value.Y, value.Z);
    }

    /// <summary>
    /// Source Velocity. Note that this doesn't actually alter the source's position, and instead just alters the pitch as determined by the Doppler effect settings.
    /// </summary>
    public float3 Velocity {
        get => Al.GetSource3f(Name, AlSource3Float.Velocity);
        set => Al.PInvoke.Source3f(Name, AlSource3Float.Velocity, value.X, value.Y, value.Z);
    }

    /// <summary>
    /// Specifies the current direction in local coordinates.
    /// The normal unit vector (0,0,1) is also the world-space vector for the "at" direction as defined in <see cref="Al.Listener.Orientation"/>.
    /// Specify (0,0,0) for no direction, and therefore omnidirectional.
    /// The initial value is (0,0,0).
    /// </summary>
    public float3 Direction {
        get => Al.GetSource3f(Name, AlSource3Float.Direction);
        set => Al.PInvoke.Source3f(Name, AlSource3Float.Direction, value.X, value.Y, value.Z);
    }

    /// <summary>
    /// Source type mode. AL_TRUE turns on looping, the source restarts at the beginning every time it reaches the end.
    /// </summary>
    public bool Looping {
        get => Al.GetSourcei(Name, AlSourceInteger.Looping) != 0;
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.Looping, value ? 1 : 0);
    }

    /// <summary>
    /// Specifies if the <see cref="Position"/> and <see cref="Direction"/> should be
    /// treated as listener-relative.
    /// The initial value is AL_FALSE. If AL_TRUE, self-relative.
    /// </summary>
    public bool SourceRelative {
        get => Al.GetSourcei(Name, AlSourceInteger.SourceRelative) != 0;
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.SourceRelative, value ? 1 : 0);
    }

    /// <summary>
    /// Buffer to be played by source.
    /// </summary>
    public AlBuffer Buffer {
        // The buffer name is read as a signed int and reinterpreted as unsigned; a source with no
        // buffer yields AlBuffer.Null.
        get => new AlBuffer(unchecked((uint)Al.GetSourcei(Name, AlSourceInteger.Buffer)));
        // Assigning AlBuffer.Null sends 0, which detaches the current buffer from the source.
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.Buffer, unchecked((int)value.Name));
    }

    /// <summary>
    /// State of source.
    /// </summary>
    public AlSourceState State => (AlSourceState)Al.GetSourcei(Name, AlSourceInteger.SourceState);

    /// <summary>
    /// Type of source.
    /// </summary>
    public AlSourceType Type => (AlSourceType)Al.GetSourcei(Name, AlSourceInteger.SourceType);

    /// <summary>
    /// Number of buffers queued.
    /// </summary>
    public int BuffersQueued => Al.GetSourcei(Name, AlSourceInteger.BuffersQueued);

    /// <summary>
    /// Buffers processed, already played through the source.
    /// </summary>
    public int BuffersProcessed => Al.GetSourcei(Name, AlSourceInteger.BuffersProcessed);

    /// <summary>
    /// Specifies the direct path filter to use or <see cref="AlFilter.Null"/> to disable the filter.
    /// </summary>
    /// <remarks>
    /// Implements "AL_DIRECT_FILTER".
    /// </remarks>
    public AlFilter DirectFilter {
        // This property is write only; the current filter cannot be read back through it.
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.DirectFilter, unchecked((int)value.Name));
    }

    /// <summary>
    /// The air absorption applied to the direct filter and intensity applied to the send path filter gain that accounts for distance attenuation.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AIR_ABSORPTION_FACTOR" - 0.0f to 10.0f.
    /// </remarks>
    public float AirAbsorptionFactor {
        get => Al.GetSourcef(Name, AlSourceFloat.AirAbsorptionFactor);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.AirAbsorptionFactor, value);
    }

    /// <summary>
    /// The rolloff coefficient applied to send path high pass.
    /// </summary>
    /// <remarks>
    /// Implements "AL_ROOM_ROLLOFF_FACTOR" - adds to rolloff factor for the reverb send path.
    /// </remarks>
    public float RoomRolloffFactor {
        get => Al.GetSourcef(Name, AlSourceFloat.RoomRolloffFactor);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.RoomRolloffFactor, value);
    }

    /// <summary>
    /// The low-pass filter level applied to direct path based on the angle with the source to receiver vector.
    /// </summary>
    /// <remarks>
    /// Implements "AL_CONE_OUTER_GAINHF" - phi / max_phi where phi is the angle with the source, and max_phi is the "outer" direction between source and receiver vectors.
    /// </remarks>
    public float ConeOuterGainHf {
        get => Al.GetSourcef(Name, AlSourceFloat.ConeOuterGainHigh);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.ConeOuterGainHigh, value);
    }

    /// <summary>
    /// Specifies whether or not the low-pass filter for the direct filter is automatically set by air absorption and the outer cone angle.
    /// </summary>
    /// <remarks>
    /// Implements "AL_DIRECT_FILTER_GAINHF_AUTO".
    /// </remarks>
    public bool DirectFilterGainHfAuto {
        get => Al.GetSourcei(Name, AlSourceInteger.DirectFilterGainHfAuto) != 0;
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.DirectFilterGainHfAuto, value ? 1 : 0);
    }

    /// <summary>
    /// Specifies whether or not the low-pass filter for the auxiliary send filters is automatically set by distance attenuation.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUXILIARY_SEND_FILTER_GAIN_AUTO".
    /// </remarks>
    public bool AuxiliarySendFilterGainAuto {
        get => Al.GetSourcei(Name, AlSourceInteger.AuxiliarySendFilterGainAuto) != 0;
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.AuxiliarySendFilterGainAuto, value ? 1 : 0);
    }

    /// <summary>
    /// Specifies whether or not the high-pass gain for the auxiliary send filters is automatically set by distance attenuation.
    /// </summary>
    /// <remarks>
    /// Implements "AL_AUXILIARY_SEND_FILTER_GAINHF_AUTO".
    /// </remarks>
    public bool AuxiliarySendFilterGainHfAuto {
        get => Al.GetSourcei(Name, AlSourceInteger.AuxiliarySendFilterGainHfAuto) != 0;
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.AuxiliarySendFilterGainHfAuto, value ? 1 : 0);
    }

    /// <summary>
    /// Specifies a radius of effect around the source position that can smoothly pan the source between mono and stereo. 0.0f &lt; radius &lt;= 1.0f.
    /// </summary>
    public float SourceRadius {
        get => Al.GetSourcef(Name, AlSourceFloat.SourceRadius);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.SourceRadius, value);
    }

    /// <summary>
    /// Specifies the distance attenuation model to use.
    /// </summary>
    public AlDistanceModel DistanceModel {
        get => (AlDistanceModel)Al.GetSourcei(Name, AlSourceInteger.DistanceModel);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.DistanceModel, (int)value);
    }

    /// <summary>
    /// Replaces multi-channel buffer spatialization with discrete dry-mix dispatch to listener outputs.
    /// </summary>
    public AlDirectChannelsMode DirectChannels {
        get => (AlDirectChannelsMode)Al.GetSourcei(Name, AlSourceInteger.DirectChannelsSoft);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.DirectChannelsSoft, (int)value);
    }

    /// <inheritdoc cref="Al.Spatialize"/>
    public AlSpatializeMode Spatialize {
        get => (AlSpatializeMode)Al.GetSourcei(Name, AlSourceInteger.SpatializeSoft);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.SpatializeSoft, (int)value);
    }

    /// <summary>
    /// Specifies which sample rate conversion to use on a per-source basis. When <see cref="Al.DefaultResampler"/> is passed as this value, it indicates to use whichever converter is currently set as the default resampler for the context.
    /// </summary>
    public int Resampler {
        get => Al.GetSourcei(Name, AlSourceInteger.ResamplerSoft);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.ResamplerSoft, value);
    }

    /// <summary>
    /// Stereo source panning mode.
    /// </summary>
    public AlStereoMode StereoMode {
        get => (AlStereoMode)Al.GetSourcei(Name, AlSourceInteger.StereoModeSoft);
        set => Al.PInvoke.Sourcei(Name, AlSourceInteger.StereoModeSoft, (int)value);
    }

    /// <summary>
    /// Specifies a linear blend between the static stereo angles configuration and fully head-locked channel routing. Works by converting the straight-ahead stereo panning to "stereo-to-mid-side" panning. 0.0f means no width (i.e. only the mid channel plays), and 1.0f means full width (i.e. the same as normal stereo panning).
    /// </summary>
    public float SuperStereoWidth {
        get => Al.GetSourcef(Name, AlSourceFloat.SuperStereoWidthSoft);
        set => Al.PInvoke.Sourcef(Name, AlSourceFloat.SuperStereoWidthSoft, value);
    }

    /// <summary>
    /// The stereo and rear channel angles. Specified in radians, and measuring counter-clockwise. N*2PI means "repeats every N turns".
    /// </summary>
    public float2 StereoAngles {
        get => Al.GetSourcefv2(Name, AlSourceFloatPair.StereoAngles);
        set => Al.SetSourcefv2(Name, AlSourceFloatPair.StereoAngles, value);
    }

    /// <inheritdoc cref="Al.BufferLength"/>
    public int ByteLength => Al.GetSourcei(Name, AlSourceInteger.ByteLength);

    /// <inheritdoc cref="Al.SampleLength"/>
    public int SampleLength => Al.GetSourcei(Name, AlSourceInteger.SampleLength);

    /// <inheritdoc cref="Al.SecLength"/>
    public float SecLength => Al.GetSourcef(Name, AlSourceFloat.SecLength);

    /// <inheritdoc cref="Al.SourcePause"/>
    public void Pause() => Al.PInvoke.SourcePause(Name);

    /// <inheritdoc cref="Al.SourcePlay"/>
    public void Play() => Al.PInvoke.SourcePlay(Name);

    /// <inheritdoc cref="Al.SourceRewind"/>
    public void Rewind() => Al.PInvoke.SourceRewind(Name);

    /// <inheritdoc cref="Al.SourceStop"/>
    public void Stop() => Al.PInvoke.SourceStop(Name);

    /// <param name="buffers">A list of AlBuffer, one or more valid AlBuffer names, that are to be added to the queue.</param>
    /// <remarks>
    /// Queues up a list of AlBuffer names in a specified sequence. Adds to any additional AlBuffer names that may already be in the queue. For transitory (streaming) playback.
    /// </remarks>
    /// <remarks>
    /// Implements "alSourceQueueBuffers".
    /// </remarks>
    public unsafe void QueueBuffers(ReadOnlySpan<AlBuffer> buffers)
    {
        // An empty span returns early, so no call is made with a zero count and a null pointer.
        if (buffers.IsEmpty)
            return;

        // Cast reinterprets the span in place with no copy; this relies on AlBuffer holding
        // exactly one uint field.
        var bufferNames = System.Runtime.InteropServices.MemoryMarshal.Cast<AlBuffer, uint>(buffers);
        fixed (uint* bufferNamesPtr = &bufferNames.GetPinnableReference())
        {
            Al.PInvoke.SourceQueueBuffers(Name, bufferNames.Length, bufferNamesPtr);
        }
    }

    /// <param name="buffers">A list of AlBuffer, one or more valid AlBuffer names, that are to be added to the queue.</param>
    /// <remarks>
    /// Unqueues a list of previously queued AlBuffer names. For transitory (streaming) playback.
    /// </remarks>
    /// <remarks>
    /// Implements "alSourceUnqueueBuffers".
    /// </remarks>
    public unsafe void UnqueueBuffers(Span<AlBuffer> buffers)
    {
        if (buffers.IsEmpty)
            return;

        // The unqueued names are written back into the caller's span through this reinterpreting
        // view.
        var bufferNames = System.Runtime.InteropServices.MemoryMarshal.Cast<AlBuffer, uint>(buffers);
        fixed (uint* bufferNamesPtr = &bufferNames.GetPinnableReference())
        {
            // The count of names asked for is the span length, so the span should not be longer
            // than BuffersProcessed.
            Al.PInvoke.SourceUnqueueBuffers(Name, bufferNames.Length, bufferNamesPtr);
        }
    }

    /// <summary>
    /// Configures an auxiliary send path. A filter may also be specified to filter the path (use <see cref="AlFilter.Null"/> if not needed).
    /// </summary>
    /// <remarks>
    /// Implements "AL_EFFECTSLOT".
    /// </remarks>
    public void SetAuxiliarySend(AlAuxiliaryEffectSlot slot, int send, AlFilter filter = default)
    {
        // The slot, send index and filter go out as one three-integer property; a default filter
        // sends 0, so the send path has no filter.
        Al.PInvoke.Source3i(Name, AlSource3Integer.Auxiliarysendsoft, unchecked((int)slot.Name), send, unchecked((int)filter.Name));
    }

    /// <summary>
    /// Returns the source's sec-offset and execution point where it was taken. The execution point is identified by the time now at the calling thread.
    /// </summary>
    public AlSecOffsetLatency SecOffsetLatency {
        get {
            // The native call returns two doubles, the offset and then the second value, in that
            // order.
            var (secOffsetLatency, secOffsetLatencyY) = Al.GetSourcedv2SOFT(Name, AlSource3Double.Seconds);
            var secOffsetLatency1 = secOffsetLatency;
            var secOffsetLatency2 = secOffsetLatencyY;
            return new AlSecOffsetLatency(secOffsetLatency1, secOffsetLatency2);
        }
    }

    /// <summary>
    /// Returns the sample-offset and latency(in ns) of a given property for this source. The exact way the sample-offset is interpreted is determined through the AL_SOURCE_RESAMPLER_SOFT attribute and what the implementation supports.
    /// </summary>
    public AlSampleOffsetLatency SampleOffsetLatency {
        get {
            // The two 64-bit values come back in native order, the sample offset first.
            var (sampleOffsetLatency, sampleOffsetLatencyY) = Al.GetSourcei64v2SOFT(Name, AlSource3Long.Samples);
            var sampleOffsetLatency1 = sampleOffsetLatency;
            var sampleOffsetLatency2 = sampleOffsetLatencyY;
            return new AlSampleOffsetLatency(sampleOffsetLatency1, sampleOffsetLatency2);
        }
    }

    /// <summary>
    /// Returns the source's sec-offset and execution time point. The clock is the same as what is returned from the AL_SOFT_device_clock
    /// extension via alcGetInteger64vSOFT with ALC_DEVICE_CLOCK_SOFT, although this clock time point should be interpreted as relative to when the
    /// sound started playing (i.e. a clock time of 0 is when the sound began).
    /// </summary>
    public AlSecOffsetClock SecOffsetClock {
        get {
            // The clock variant is read with the same two-double call as SecOffsetLatency, only
            // with a different property.
            var (secOffsetClock, secOffsetClockY) = Al.GetSourcedv2SOFT(Name, AlSource3Double.Clock);
            var secOffsetClock1 = secOffsetClock;
            var secOffsetClock2 = secOffsetClockY;
            return new AlSecOffsetClock(secOffsetClock1, secOffsetClock2);
        }
    }

    /// <summary>
    /// Returns the source's sample-offset and execution time point. The clock is the same as what is returned from the AL_SOFT_device_clock
    /// extension via alcGetInteger64vSOFT with ALC_DEVICE_CLOCK_SOFT, although this clock time point should be interpreted as relative to when the
    /// sound started playing (i.e. a clock time of 0 is when the sound began).
    /// </summary>
    public AlSampleOffsetClock SampleOffsetClock {
        get {
            // The clock time is relative to when the sound started, so 0 marks the start of
            // playback.
            var (sampleOffsetClock, sampleOffsetClockY) = Al.GetSourcei64v2SOFT(Name, AlSource3Long.ClockSamples);
            var sampleOffsetClock1 = sampleOffsetClock;
            var sampleOffsetClock2 = sampleOffsetClockY;
            return new AlSampleOffsetClock(sampleOffsetClock1, sampleOffsetClock2);
        }
    }

    /// <summary>
    /// Starts playing a source at the given device clock time. The source must be initial (all buffers unqueued if streaming) and must
    /// have one or more buffers queued. Only the Play ops are accepted, other ops (Pause, Stop, and Rewind) will be ignored.
    /// </summary>
    public void PlayAt(long deviceClockTime)
    {
        // The time uses the device clock, not wall time, and the source must be initial with
        // buffers queued.
        Al.PInvoke.SourcePlayAtTimeSOFT(Name, deviceClockTime);
    }
}
