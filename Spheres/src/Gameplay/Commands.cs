using Ellatix.Numerics;

namespace Spheres.Gameplay;

/// <summary>One unit of human input, timestamped with the client's simulation tick. Re-sent every packet until the server acks it.</summary>
public readonly record struct InputCommand(
    uint Tick, float2 Move, float AimYaw, float AimPitch, InputButtons Buttons, int ModifierPick = 0);

/// <summary>Server-assigned, never reused. 0 is "nothing", which lets events carry optional object references without nullables.</summary>
public readonly record struct NetId(uint Value)
{
    /// <summary>
    /// Left at its default, so its Value is 0 and it equals default(NetId); both report IsValid as
    /// false and print as "#none".
    /// </summary>
    public static readonly NetId None;

    public bool IsValid => Value != 0;
    public override string ToString() => IsValid ? $"#{Value}" : "#none";
}
