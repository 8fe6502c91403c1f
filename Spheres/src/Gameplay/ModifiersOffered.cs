namespace Spheres.Gameplay;

using Spheres.Gameplay.Modifiers;

/// <summary>
/// Fires when a character is offered modifiers, carrying the offer they're about to resolve.
/// </summary>
public sealed record ModifiersOffered(
    uint Tick,
    NetId Character,
    string[] Offer,
    OfferKind Kind) : GameEvent(Tick);
