using System.Runtime.CompilerServices;

namespace Ellatix.OpenAlApi;

/// <summary>
/// Represented by the AL_EFFECTSLOT_* constants. They can be set and read by calling <see cref="Al.AuxiliaryEffectSlotf"/>, <see cref="Al.AuxiliaryEffectSloti"/>, <see cref="Al.GetAuxiliaryEffectSlotf"/>,
/// and <see cref="Al.GetAuxiliaryEffectSloti"/>.
/// </summary>
public readonly struct AlAuxiliaryEffectSlot : INullable
{
    /// <summary>
    /// The name of the object. 
    /// </summary>
    public readonly uint Name = 0;

    /// <summary>
    /// </summary>
    /// <param name="name"></param>
    public AlAuxiliaryEffectSlot(uint name)
    {
        Name = name;
    }

    /// <inheritdoc/>
    public static AlAuxiliaryEffectSlot Null => default;

    /// <inheritdoc/>
    public bool IsNull() => Name == 0;

    /// <summary>
    /// Deletes the auxiliary effect slot after freeing all resources used by it. An auxiliary effect must be detached from all auxiliary effect slots and sources before it can be deleted. Only invalid auxiliary effect slot objects can be passed to this function.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteAuxiliaryEffectSlots".
    /// </remarks>
    public unsafe void Delete()
    {
        var name = Name;
        // DeleteAuxiliaryEffectSlots takes a pointer to an array, so the readonly field is copied
        // into a local whose address can be taken; this deletes exactly one name.
        Al.PInvoke.DeleteAuxiliaryEffectSlots(1, &name);
    }

    /// <summary>
    /// Determines if name is a valid auxiliary effect slot. Ideally used after an attempt to create an object has failed to determine if the problem is caused by name being an object that is already in use or by some other error.
    /// </summary>
    /// <returns>
    /// Returns AL_TRUE if name is an auxiliary effect slot, or AL_FALSE if not. Also returns the error AL_INVALID_NAME if name is not a valid name or has been deleted.
    /// </returns>
    /// <remarks>
    /// Implements "alIsAuxiliaryEffectSlot".
    /// </remarks>
    public bool IsValid()
    {
        return Al.PInvoke.IsAuxiliaryEffectSlot(Name);
    }

    /// <summary>
    /// Specifies one edge of an effect slot chain, connecting it to the anonymous effect slot being rendered for that path.
    /// </summary>
    public AlEffect Effect {
        // The native query returns a signed int, and unchecked reinterprets its bits as the
        // unsigned name, so names above int.MaxValue survive the round trip.
        get => new AlEffect(unchecked((uint)Al.GetAuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.Effect)));
    }

    /// <summary>
    /// Specifies a logarithmic output gain scale used when handling the effect slot's output. The default is AL_EFFECTSLOT_DEFAULT_GAIN.
    /// </summary>
    public float Gain {
        get => Al.GetAuxiliaryEffectSlotf(Name, AlAuxiliaryEffectSlotFloat.Gain);
        set => Al.PInvoke.AuxiliaryEffectSlotf(Name, AlAuxiliaryEffectSlotFloat.Gain, value);
    }

    /// <summary>
    /// Specifies whether to send the effect slot's output to the next effect slot in the chain. If false, the output will go to the anonymous effect slot connected to the send-auto destination. The default is AL_TRUE.
    /// </summary>
    public bool SendAuto {
        get => Al.GetAuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.AuxiliarySendAuto) != 0;
        // The boolean is sent as 1 or 0, and the getter treats any nonzero value as true.
        set => Al.PInvoke.AuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.AuxiliarySendAuto, value ? 1 : 0);
    }

    /// <summary>
    /// Specifies another effect slot to chain output to. The app must ensure chained slots are configured correctly before any objects using them are rendered, including not chaining to slots being rendered, not allowing loops, not chaining to a slot that is
    /// already chained to another (unless it is through send-auto), and not chaining to a slot with target other than AL_EFFECTSLOT_NULL_SOFT unless the target slot is configured to chain to itself with its send-auto property.
    /// </summary>
    public AlAuxiliaryEffectSlot Target {
        get => new AlAuxiliaryEffectSlot(unchecked((uint)Al.GetAuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.TargetSoft)));
        // The target name is passed through the signed integer setter bit for bit; a Null target
        // sends 0.
        set => Al.PInvoke.AuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.TargetSoft, unchecked((int)value.Name));
    }

    /// <inheritdoc cref="Al.AuxiliaryEffectSloti(uint, Ellatix.OpenAlApi.AlAuxiliaryEffectSlotInteger, int)"/>
    /// <remarks>
    /// Load an effect handle in to the slot (AL_EFFECTSLOT_EFFECT = AL_NULL is also valid to remove the current effect). If an effect is already loaded in to the slot, it will be unloaded in favor of the provided effect.
    /// </remarks>
    public void Load(AlEffect effect)
    {
        // Loading AlEffect.Null passes name 0, which clears the slot's current effect.
        Al.PInvoke.AuxiliaryEffectSloti(Name, AlAuxiliaryEffectSlotInteger.Effect, unchecked((int)effect.Name));
    }
}
