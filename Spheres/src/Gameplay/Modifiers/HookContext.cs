/*
 * Immutable records carrying a modifier hook's simulation, owner and stacks, and damage events.
 */
namespace Spheres.Gameplay.Modifiers;
public readonly record struct HookContext(GameSimulation Sim, Character Owner, int Stacks);
public readonly record struct DamageInfo(NetId Target, NetId Attacker, float Amount, bool Triggered);
