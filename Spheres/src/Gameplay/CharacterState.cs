using Ellatix.Numerics;
using Spheres.Gameplay.Modifiers;

namespace Spheres.Gameplay;

/// <summary>One movement box.</summary>
public sealed class CharacterState : NetworkedObject
{
    public override NetworkedKind Kind => NetworkedKind.Character;

    // --- identity / loadout (server-set, replicated) ---
    public string DefinitionId;
    /// <summary>
    /// Name and WeaponId stay null until the loadout is filled, so code reading a fresh state must
    /// allow for that.
    /// </summary>
    public string Name;
    public string WeaponId;
    /// <summary>
    /// Defaults to an empty array so a fresh state can be iterated without a null check; Offer has
    /// no such default and stays null until set.
    /// </summary>
    public string[] Modifiers = [];
    /// <summary>The character picked at the round start, waiting to be consumed into the live fields. Self-acked.</summary>
    public string[] Offer;

    /// <summary>
    /// <see cref="OfferKind.Character"/> = the server is waiting for a character pick; the client owes back the player's first <see cref="InputCommand.ModifierPick"/>.
    /// <see cref="OfferKind.Modifier"/> = it's waiting for a between-rounds modifier pick instead. Self-acked.
    /// </summary>
    public OfferKind OfferKind;

    // --- movement ---
    /// <summary>False until the first <see cref="MovementTuning.RespawnDelay"/> elapses, so a fresh box waits in the sky. Server-driven.</summary>
    public bool Spawned = false;
    public float3 Position;
    public float3 Velocity;
    public float Yaw, Pitch;
    public float Focus;
    public float Bloom;
    public bool Grounded;
    /// <summary>0..3 - jumps already spent since the last landing. 0 on the ground, so <c>Jumps - AirJumpsUsed</c> is the ones left.</summary>
    public byte AirJumpsUsed;
    public float Submerged;

    // --- combat / autonomy ---
    public float Health;
    public float WeaponCooldown;
    public uint ShotsFired;
    public int Streak;
    public float StreakTime;
    public uint LastLanded;

    // --- block ---
    public float BlockTime;
    /// <summary>
    /// Starts at 10 rather than 0, unlike BlockTime and BlockCooldown, so a fresh box does not
    /// begin with a block age of zero.
    /// </summary>
    public float BlockAge = 10f;
    public float BlockCooldown;

    public InputButtons LastButtons;
}
