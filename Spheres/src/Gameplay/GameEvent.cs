using Ellatix.Numerics;

namespace Spheres.Gameplay;

/// <summary>
/// A gameplay event raised by the simulation, stamped with the tick it happened on.
/// </summary>
public abstract record GameEvent(uint Tick);

/// <summary>A body spawned, at its new <see cref="Position"/>.</summary>
public sealed record CharacterSpawned(uint Tick, NetId Character, float3 Position) : GameEvent(Tick);

/// <summary>A body despawned.</summary>
public sealed record CharacterDespawned(uint Tick, NetId Character) : GameEvent(Tick);

/// <summary>A body's equipped weapon changed.</summary>
public sealed record WeaponEquipped(uint Tick, NetId Character, string WeaponId) : GameEvent(Tick);
