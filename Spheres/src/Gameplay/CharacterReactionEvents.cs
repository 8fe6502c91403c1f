namespace Spheres.Gameplay;

/// <summary>A character started blocking with a <see cref="Items.Shield"/>.</summary>
public sealed record BlockStarted(uint Tick, NetId Character, int Hits) : GameEvent(Tick);

/// <summary>A target blocked incoming damage.</summary>
public sealed record DamageBlocked(uint Tick, NetId Character, NetId Attacker, float Amount) : GameEvent(Tick);

/// <summary>A character healed.</summary>
public sealed record CharacterHealed(uint Tick, NetId Character, float Amount, float HealthAfter) : GameEvent(Tick);

/// <summary>A rocket / mortar exploded.</summary>
public sealed record Exploded(uint Tick, NetId Owner, Ellatix.Numerics.float3 Position, float Radius) : GameEvent(Tick);

/// <summary>A character was launched by a jump pad.</summary>
public sealed record JumpPadLaunched(uint Tick, NetId Character, Ellatix.Numerics.float3 Pad) : GameEvent(Tick);
