/*
 * Game event carrying only the tick and the character whose modifiers were cleared.
 */
using Ellatix.Logging;

namespace Spheres.Gameplay;

public sealed record ModifiersCleared(uint Tick, NetId Character) : GameEvent(Tick);
