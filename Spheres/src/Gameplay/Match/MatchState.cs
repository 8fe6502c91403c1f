/*
 * Holds the match's replicated state as public fields, where Players and Scores are parallel
 * arrays and ScoreOf reads a player's score from the index it finds in Players.
 */
namespace Spheres.Gameplay.Match;

#region Source

/// <summary>
/// Everything the server knows about the match, replicated to every client.
/// </summary>
public sealed class MatchState : NetworkedObject
{
	public MatchPhase Phase;
	public int Round;
	public int RoundOnLevel;
	public string LevelId;
	public bool SuddenDeath;
	public NetId RoundWinner;
	public NetId MatchWinner;
	public NetId PendingElite;
	public uint PhaseStartTick;
	public NetId[] Players = Array.Empty<NetId>();
	public int[] Scores = Array.Empty<int>();
	public string[] LevelsPlayed = Array.Empty<string>();
	public NetId[] Eliminated = Array.Empty<NetId>();

	public override NetworkedKind Kind => NetworkedKind.Match;

	public int ScoreOf(NetId player)
	{
		int i = Array.IndexOf(Players, player);
		// IndexOf returns -1 for a player absent from Players, which gives a score of 0 instead of
		// an out-of-range read.
		return i < 0 ? 0 : Scores[i];
	}
}
#endregion
