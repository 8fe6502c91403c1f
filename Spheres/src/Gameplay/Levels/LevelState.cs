using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>What a level is doing at a given moment.</summary>
public enum LevelPhase : byte
{
    /// <summary>No level, no players.</summary>
    Idle,
    /// <summary>Waiting for the level colliders to load.</summary>
    Loading,
    /// <summary>Players spawn into the level.</summary>
    Entering,
    /// <summary>Players play.</summary>
    Playing,
    /// <summary>The level is cleared before going idle or entering the next level.</summary>
    Leaving
}

/// <summary>Which level is being played, and which level is being moved to next.</summary>
public sealed class LevelState : NetworkedObject
{
    /// <summary>The current phase.</summary>
    public LevelPhase Phase;

    ///<summary>The level being played; null when idle.</summary>
    public string LevelId;

    /// <summary>Null until a level is picked; the game moves to it once the current level has been left.</summary>
    public string NextLevelId;

    /// <summary>Whether the current level should be left with nothing to play next.</summary>
    public bool UnloadRequested;

    /// <summary>The tick this phase was entered, used to measure the time spent in it.</summary>
    public uint PhaseStartTick;

    /// <summary>
    /// Tells the network layer which kind of object this is when it is sent.
    /// </summary>
    public override NetworkedKind Kind => NetworkedKind.Level;
}
