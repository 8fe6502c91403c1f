using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>One tick's worth of change, over the network.</summary>
/// <remarks>
/// The tick, what happened during it, the objects that are new or have changed, and the ids that are gone.
/// </remarks>
public sealed record ServerUpdate(uint Tick, GameEvent[] Events, NetworkedObject[] Changed, NetId[] Removed);
