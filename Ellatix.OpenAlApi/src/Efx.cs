using CommunityToolkit.HighPerformance;

namespace Ellatix.OpenAlApi;

/// <summary>
/// EFX (Environmental Audio Extensions) helpers for creating effects, filters, and auxiliary effect slots
/// on an <see cref="Alc"/> device, plus convenience casting wrappers for each effect type.
/// </summary>
public sealed class Efx
{
    /// <summary>
    /// Cached on first read and kept for the lifetime of this instance; InvalidateDeviceCaches
    /// never clears the two version fields.
    /// </summary>
    private int? _efxMajorVersion;
    private int? _efxMinorVersion;
    /// <summary>
    /// Unlike the version fields, InvalidateDeviceCaches resets this one, so the next
    /// MaxAuxiliarySends read queries the device again.
    /// </summary>
    private int? _maxAuxiliarySends;

    /// <summary>
    /// Creates a new reverb effect object.
    /// </summary>
    public ReverbEffect CreateReverb() => new(CreateEffectChecked((int)AlEffectType.Reverb));

    /// <summary>
    /// Creates a new EAX reverb effect object.
    /// </summary>
    public EaxReverbEffect CreateEaxReverb() => new(CreateEffectChecked((int)AlEffectType.EaxReverb));

    /// <summary>
    /// Creates a new chorus effect object.
    /// </summary>
    public ChorusEffect CreateChorus() => new(CreateEffectChecked((int)AlEffectType.Chorus));

    /// <summary>
    /// Creates a new distortion effect object.
    /// </summary>
    public DistortionEffect CreateDistortion() => new(CreateEffectChecked((int)AlEffectType.Distortion));

    /// <summary>
    /// Creates a new echo effect object.
    /// </summary>
    public EchoEffect CreateEcho() => new(CreateEffectChecked((int)AlEffectType.Echo));

    /// <summary>
    /// Creates a new flanger effect object.
    /// </summary>
    public FlangerEffect CreateFlanger() => new(CreateEffectChecked((int)AlEffectType.Flanger));

    /// <summary>
    /// Creates a new frequency shifter effect object.
    /// </summary>
    public FrequencyShifterEffect CreateFrequencyShifter() => new(CreateEffectChecked((int)AlEffectType.FrequencyShifter));

    /// <summary>
    /// Creates a new vocal morpher effect object.
    /// </summary>
    public VocalMorpherEffect CreateVocalMorpher() => new(CreateEffectChecked((int)AlEffectType.VocalMorpher));

    /// <summary>
    /// Creates a new pitch shifter effect object.
    /// </summary>
    public PitchShifterEffect CreatePitchShifter() => new(CreateEffectChecked((int)AlEffectType.PitchShifter));

    /// <summary>
    /// Creates a new ring modulator effect object.
    /// </summary>
    public RingModulatorEffect CreateRingModulator() => new(CreateEffectChecked((int)AlEffectType.RingModulator));

    /// <summary>
    /// Creates a new autowah effect object.
    /// </summary>
    public AutowahEffect CreateAutowah() => new(CreateEffectChecked((int)AlEffectType.Autowah));

    /// <summary>
    /// Creates a new compressor effect object.
    /// </summary>
    public CompressorEffect CreateCompressor() => new(CreateEffectChecked((int)AlEffectType.Compressor));

    /// <summary>
    /// Creates a new equalizer effect object.
    /// </summary>
    public EqualizerEffect CreateEqualizer() => new(CreateEffectChecked((int)AlEffectType.Equalizer));

    /// <summary>
    /// Creates a new lowpass filter object.
    /// </summary>
    public LowpassFilter CreateLowpass() => new(CreateFilterChecked((int)AlFilterType.Lowpass));

    /// <summary>
    /// Creates a new highpass filter object.
    /// </summary>
    public HighpassFilter CreateHighpass() => new(CreateFilterChecked((int)AlFilterType.Highpass));

    /// <summary>
    /// Creates a new bandpass filter object.
    /// </summary>
    public BandpassFilter CreateBandpass() => new(CreateFilterChecked((int)AlFilterType.Bandpass));

    /// <summary>
    /// Creates a new dedicated dialogue effect object.
    /// </summary>
    public DedicatedDialogueEffect CreateDedicatedDialogue() => new(CreateEffectChecked((int)AlEffectType.DedicatedDialogue));

    /// <summary>
    /// Creates a new dedicated low-frequency effect object.
    /// </summary>
    public DedicatedLowFrequencyEffect CreateDedicatedLowFrequencyEffect() => new(CreateEffectChecked((int)AlEffectType.DedicatedLowFrequencyEffect));

    /// <summary>
    /// Creates a new auxiliary effect slot object.
    /// </summary>
    public AlAuxiliaryEffectSlot CreateAuxiliaryEffectSlot() => CreateSlotChecked();

    /// <summary>
    /// Creates a batch of auxiliary effect slot objects in a given span.
    /// </summary>
    /// <param name="auxiliaryEffectSlots">Span to create to.</param>
    public void GenAuxiliaryEffectSlots(Span<AlAuxiliaryEffectSlot> auxiliaryEffectSlots)
    {
        // The disposal check runs before the empty check, so a disposed device throws even when
        // the span is empty.
        Device.ThrowIfDisposed();

        // An empty span makes no native call, so no AL error can be raised here.
        if (auxiliaryEffectSlots.IsEmpty)
        {
            return;
        }

        // Reinterprets the slot span as raw uint names without copying, so the generated names
        // land directly in the caller's span. This relies on AlAuxiliaryEffectSlot having the same
        // size and layout as a uint.
        var names = auxiliaryEffectSlots.Cast<AlAuxiliaryEffectSlot, uint>();

        unsafe
        {
            // Pinning keeps the span's memory from moving while native code writes through the
            // pointer.
            fixed (uint* p = &names.GetPinnableReference())
            {
                // No AL error check happens here. If generation fails, the span's contents are
                // whatever the native call left, and callers must check errors themselves.
                Al.PInvoke.GenAuxiliaryEffectSlots(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Creates a batch of auxiliary effect slot objects.
    /// </summary>
    /// <param name="count">Number of to create.</param>
    /// <returns>Name of created auxiliary effect slot objects.</returns>
    public AlAuxiliaryEffectSlot[] GenAuxiliaryEffectSlots(int count)
    {
        Device.ThrowIfDisposed();

        // Zero or negative counts return an empty array and never throw.
        if (count <= 0)
        {
            return [];
        }

        AlAuxiliaryEffectSlot[] auxiliaryEffectSlots = new AlAuxiliaryEffectSlot[count];
        GenAuxiliaryEffectSlots(auxiliaryEffectSlots.AsSpan());
        return auxiliaryEffectSlots;
    }

    /// <summary>
    /// Creates an auxiliary effect slot object.
    /// </summary>
    /// <returns>Object.</returns>
    public AlAuxiliaryEffectSlot GenAuxiliaryEffectSlot()
    {
        // A one-element stack buffer avoids a heap allocation just to get a single name back from
        // the batch call.
        Span<AlAuxiliaryEffectSlot> auxiliaryEffectSlot = stackalloc AlAuxiliaryEffectSlot[1];
        GenAuxiliaryEffectSlots(auxiliaryEffectSlot);
        return auxiliaryEffectSlot[0];
    }

    /// <summary>
    /// Deletes the given slot names. It follows the same rules as generation: the disposal check
    /// comes first, empty input makes no native call, and no AL error is checked.
    /// </summary>
    public void DeleteAuxiliaryEffectSlots(ReadOnlySpan<AlAuxiliaryEffectSlot> auxiliaryEffectSlots)
    {
        Device.ThrowIfDisposed();

        if (auxiliaryEffectSlots.IsEmpty)
        {
            return;
        }

        // Same zero-copy reinterpretation as in generation, so it depends on the slot type being
        // layout-identical to uint.
        var names = auxiliaryEffectSlots.Cast<AlAuxiliaryEffectSlot, uint>();

        unsafe
        {
            fixed (uint* p = &names.GetPinnableReference())
            {
                Al.PInvoke.DeleteAuxiliaryEffectSlots(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Creates a batch of effect objects in a given span.
    /// </summary>
    /// <param name="effects">Span to create to.</param>
    public void GenEffects(Span<AlEffect> effects)
    {
        Device.ThrowIfDisposed();

        if (effects.IsEmpty)
        {
            return;
        }

        // Reinterprets AlEffect storage as uint names in place, so AlEffect must match uint in
        // size and layout.
        var names = effects.Cast<AlEffect, uint>();

        unsafe
        {
            fixed (uint* p = &names.GetPinnableReference())
            {
                // Errors from generation are not checked here; only the *Checked creation paths
                // inspect the AL error state.
                Al.PInvoke.GenEffects(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Creates a batch of effect objects.
    /// </summary>
    /// <param name="count">Number of to create.</param>
    /// <returns>Name of created effect objects.</returns>
    public AlEffect[] GenEffects(int count)
    {
        Device.ThrowIfDisposed();

        // Zero or negative counts return an empty array without touching AL.
        if (count <= 0)
        {
            return [];
        }

        AlEffect[] effects = new AlEffect[count];
        GenEffects(effects.AsSpan());
        return effects;
    }

    /// <summary>
    /// Creates an effect object.
    /// </summary>
    /// <returns>Object.</returns>
    public AlEffect GenEffect()
    {
        // A single-element stack buffer reuses the span overload without allocating.
        Span<AlEffect> buffer = stackalloc AlEffect[1];
        GenEffects(buffer);
        return buffer[0];
    }

    /// <summary>
    /// Deletes effect names in one native call. Empty input is a no-op, and AL errors are left
    /// pending for the caller.
    /// </summary>
    public void DeleteEffects(ReadOnlySpan<AlEffect> effects)
    {
        Device.ThrowIfDisposed();

        if (effects.IsEmpty)
        {
            return;
        }

        var names = effects.Cast<AlEffect, uint>();

        unsafe
        {
            fixed (uint* p = &names.GetPinnableReference())
            {
                Al.PInvoke.DeleteEffects(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Creates a batch of filter objects in a given span.
    /// </summary>
    /// <param name="filters">Span to create to.</param>
    public void GenFilters(Span<AlFilter> filters)
    {
        Device.ThrowIfDisposed();

        if (filters.IsEmpty)
        {
            return;
        }

        // Reinterprets AlFilter storage as uint names in place, so AlFilter must match uint in
        // size and layout.
        var names = filters.Cast<AlFilter, uint>();

        unsafe
        {
            fixed (uint* p = &names.GetPinnableReference())
            {
                Al.PInvoke.GenFilters(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Creates a batch of filter objects.
    /// </summary>
    /// <param name="count">Number of to create.</param>
    /// <returns>Name of created filter objects.</returns>
    public AlFilter[] GenFilters(int count)
    {
        Device.ThrowIfDisposed();

        // Zero or negative counts return an empty array without touching AL.
        if (count <= 0)
        {
            return [];
        }

        AlFilter[] buffer = new AlFilter[count];
        GenFilters(buffer.AsSpan());
        return buffer;
    }

    /// <summary>
    /// Creates a filter object.
    /// </summary>
    /// <returns>Object.</returns>
    public AlFilter GenFilter()
    {
        // A single-element stack buffer reuses the span overload without allocating.
        Span<AlFilter> buffer = stackalloc AlFilter[1];
        GenFilters(buffer);
        return buffer[0];
    }

    /// <summary>
    /// Deletes filter names in one native call. Empty input is a no-op, and AL errors are left
    /// pending for the caller.
    /// </summary>
    public void DeleteFilters(ReadOnlySpan<AlFilter> filters)
    {
        Device.ThrowIfDisposed();

        if (filters.IsEmpty)
        {
            return;
        }

        var names = filters.Cast<AlFilter, uint>();

        unsafe
        {
            fixed (uint* p = &names.GetPinnableReference())
            {
                Al.PInvoke.DeleteFilters(names.Length, p);
            }
        }
    }

    /// <summary>
    /// Every public entry point checks this device for disposal before using its handle.
    /// </summary>
    internal Device Device { get; }

    internal Efx(Device device)
    {
        Device = device;
    }

    /// <summary>
    /// Clears the cached per-device send-count value, so the next read re-queries the device.
    /// </summary>
    internal void InvalidateDeviceCaches()
    {
        // Only the send count is reset. The EFX version values stay cached.
        _maxAuxiliarySends = null;
    }

    /// <summary>
    /// The major version number of the EFX extension supported by the device this object belongs to.
    /// </summary>
    public int EfxMajorVersion
    {
        get
        {
            Device.ThrowIfDisposed();

            AlcDevice device = Device.Handle;
            // `??=` stores the first value returned, so the device is queried at most once per
            // instance, whatever that first result is.
            return _efxMajorVersion ??= Alc.GetInteger(device, AlcInteger.EfxMajorVersion);
        }
    }

    /// <summary>
    /// The minor version number of the EFX extension supported by the device this object belongs to.
    /// </summary>
    public int EfxMinorVersion
    {
        get
        {
            Device.ThrowIfDisposed();

            AlcDevice device = Device.Handle;
            // Queried once and cached, the same as the major version.
            return _efxMinorVersion ??= Alc.GetInteger(device, AlcInteger.EfxMinorVersion);
        }
    }

    /// <summary>
    /// The number of auxiliary effect slots that can be used to feed effects per source on the device this object belongs to.
    /// </summary>
    public int MaxAuxiliarySends
    {
        get
        {
            Device.ThrowIfDisposed();

            AlcDevice device = Device.Handle;
            // Cached until InvalidateDeviceCaches clears it.
            return _maxAuxiliarySends ??= Alc.GetInteger(device, AlcInteger.MaxAuxiliarySends);
        }
    }

    /// <summary>
    /// Precondition for every checked creation path: a context must be current, and it must belong
    /// to this instance's device. EFX objects are created on the current context, so otherwise they
    /// would land on the wrong device.
    /// </summary>
    private void ThrowIfNotCurrentOnDevice()
    {
        Device.ThrowIfDisposed();

        AlcDevice device = Device.Handle;
        AlcContext current = Alc.PInvoke.GetCurrentContext();
        // Stops the checked creation paths from making AL calls when no context is current.
        if (current.IsNull())
        {
            throw new InvalidOperationException(
                "No AL context is current. EFX objects are created on the current context; make a context " +
                "on this Efx instance's device current first.");
        }

        // Compares raw device pointers, because the current context can belong to another open
        // device even when one is current.
        if (Alc.PInvoke.GetContextsDevice(current).Pointer != device.Pointer)
        {
            throw new InvalidOperationException(
                "The current AL context belongs to a different device than this Efx instance, which belongs to " +
                "the device it was obtained from. Make a context on that device current, or use the Efx of the " +
                "device you are actually using.");
        }
    }

    internal AlEffect CreateEffectChecked(int type)
    {
        ThrowIfNotCurrentOnDevice();
        // Clears any error left pending by earlier calls, so the ThrowIfError below reports only
        // errors from this creation.
        Al.GetError();

        AlEffect effect = GenEffect();
        // Setting the type is the step that fails when the implementation does not support the
        // requested effect type, which is why the error check comes after it.
        Al.PInvoke.Effecti(effect.Name, Al.EffectType, type);
        try
        {
            Al.ThrowIfError();
        }
        catch
        {
            // Deletes the just-generated name before rethrowing, so a failed type assignment does
            // not leave an orphaned effect object behind.
            Rollback(effect);
            // A bare `throw` keeps the original AL error exception and its stack trace.
            throw;
        }

        return effect;
    }

    internal AlFilter CreateFilterChecked(int type)
    {
        ThrowIfNotCurrentOnDevice();
        // Clears stale errors so only this creation's errors are reported.
        Al.GetError();

        AlFilter filter = GenFilter();
        // An unsupported filter type is reported here and triggers the rollback below.
        Al.PInvoke.Filteri(filter.Name, Al.FilterType, type);
        try
        {
            Al.ThrowIfError();
        }
        catch
        {
            // Deletes the generated filter so a failed creation leaks no AL object.
            Rollback(filter);
            throw;
        }

        return filter;
    }

    internal AlAuxiliaryEffectSlot CreateSlotChecked()
    {
        ThrowIfNotCurrentOnDevice();
        // Clears stale errors before generating the slot.
        Al.GetError();

        AlAuxiliaryEffectSlot auxiliaryEffectSlot = GenAuxiliaryEffectSlot();
        // Slots have no type to assign, so the only possible error comes from generation. No
        // rollback is attempted.
        Al.ThrowIfError();
        return auxiliaryEffectSlot;
    }

    private void Rollback(AlEffect effect)
    {
        // A null name means nothing was generated, so there is nothing to delete.
        if (effect.IsNull())
        {
            return;
        }

        // Copies the parameter into a local so a one-element read-only span can be formed over it
        // by reference.
        AlEffect local = effect;
        DeleteEffects(new ReadOnlySpan<AlEffect>(in local));
        // Clears any error raised by the delete, so it does not surface on a later unrelated call
        // while the original exception is rethrown.
        Al.GetError();
    }

    private void Rollback(AlFilter filter)
    {
        if (filter.IsNull())
        {
            return;
        }

        AlFilter local = filter;
        DeleteFilters(new ReadOnlySpan<AlFilter>(in local));
        // Discards any error from the rollback delete for the same reason as the effect rollback.
        Al.GetError();
    }
}
