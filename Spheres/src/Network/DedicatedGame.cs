/*
 * Runs a match with no local viewer. StartMatch creates one simulation character per player, host
 * first, passes their ids to the match and returns them in that order. Departed players are
 * recorded so that Update eliminates them again each frame. Stop clears both lists along with the
 * simulation's characters, match and levels.
 */
using Spheres.Client;
using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>
/// The match a dedicated server runs: the same rounds and scripts a hosted game runs, with
/// nobody standing in a World.
/// </summary>
public sealed class DedicatedGame : IServedGame
{
    public bool IsRunning { get; private set; }

    private readonly List<NetId> characters = [];
    private readonly HashSet<NetId> departed = [];

    private GameSimulation Sim => GameSimulation.Instance;

    public IReadOnlyList<NetId> StartMatch(LocalPlayerSetup? host, IReadOnlyList<RemotePlayerSetup> remote, string? firstLevelId)
    {
        // Any previous match is stopped first so its characters aren't carried into the new one;
        // Stop returns at once when nothing is running.
        Stop();
        IsRunning = true;

        if (host is not null)
            characters.Add(Sim.CreateCharacter(host.CharacterId ?? CharacterDefinition.Default.Id, host.Name).Id);
        foreach (RemotePlayerSetup r in remote)
            characters.Add(Sim.CreateCharacter(r.CharacterId ?? CharacterDefinition.Default.Id, r.Name).Id);

        // The match and the caller each get their own copy, so Clear in Stop doesn't empty them.
        Sim.Match.Start(characters.ToList(), firstLevelId);
        return characters.ToList();
    }

    public void Stop()
    {
        if (!IsRunning)
            return;
        IsRunning = false;

        foreach (Character c in Sim.Characters.ToArray())
            Sim.RemoveCharacter(c.Id);
        Sim.Match.Stop();
        Sim.Levels.Unload();
        characters.Clear();
        departed.Clear();
    }

    public void PlayerLeft(NetId character)
    {
        // Unknown ids are ignored.
        if (!characters.Contains(character))
            return;
        departed.Add(character);
        Sim.Eliminate(character);
    }

    public void Update()
    {
        foreach (NetId c in departed)
            Sim.Eliminate(c);
    }
}
