namespace Spheres.Gameplay.Match;

/// <summary>
/// The match's arithmetic, pulled out so it can be tested on its own: who's out in front, who
/// finished where, and what's next on the rotation.
/// </summary>
public static class MatchScoring
{
  /// <summary>
  /// Who's won the match, if anyone: once <see cref="MatchRules.MinRounds"/> have been played, a
  /// player ahead by <see cref="MatchRules.WinLead"/> — straight after the round that reaches the
  /// required lead. Nobody has it before that, and once sudden death is on the
  /// <paramref name="lastRoundWinner"/> has.
  /// </summary>
  public static int? Winner(MatchRules rules, IReadOnlyList<int> scores, int roundsPlayed, int? lastRoundWinner)
  {
    // With no players, nobody can win.
    if (scores.Count == 0)
      return null;

    // This is tested before MinRounds, so sudden death decides the match even when fewer rounds
    // have been played.
    if (IsSuddenDeath(rules, roundsPlayed))
      return lastRoundWinner;

    if (roundsPlayed < rules.MinRounds)
      return null;

    // OrderByDescending is stable, so tied players keep index order. For example, scores [3,1,2]
    // give best 0 and a runner-up score of 2: a lead of 1. A tie at the top gives a lead of 0.
    List<int> ranked = Enumerable.Range(0, scores.Count).OrderByDescending(i => scores[i]).ToList();
    int best = ranked[0];
    // A lone player is measured against 0, so their own score is their lead.
    int runnerUp = ranked.Count > 1 ? scores[ranked[1]] : 0;

    return scores[best] - runnerUp >= rules.WinLead ? best : null;
  }

  /// <summary>Whether <paramref name="round"/> (counted from 1) is in sudden death.</summary>
  public static bool IsSuddenDeath(MatchRules rules, int round) => round >= rules.SuddenDeathRound;

  /// <summary>Whether round <paramref name="round"/> opens a new level (counted from 1).</summary>
  public static bool StartsNewLevel(MatchRules rules, int round) =>
      (round - 1) % Math.Max(1, rules.RoundsPerLevel) == 0;

  /// <summary>
  /// Where each player finished, 1-based: the survivor <paramref name="winner"/> is 1st; everyone
  /// else by reverse order of going — <paramref name="eliminated"/> is oldest first, so the first
  /// one out is last.
  /// </summary>
  public static int[] Places(int players, int winner, IReadOnlyList<int> eliminated)
  {
    // Anyone neither winner nor eliminated defaults to 2nd.
    int[] places = new int[players];
    for (int i = 0; i < players; i++)
      places[i] = 2;
    places[winner] = 1;

    for (int position = 0; position < eliminated.Count; position++)
    {
      if (eliminated[position] == winner)
        continue;
      // For example, with 4 players eliminated in the order [2, 0], player 2 finishes 4th and
      // player 0 finishes 3rd.
      places[eliminated[position]] = players - position;
    }

    return places;
  }

  /// <summary>
  /// The level to play next: with an empty rotation the current level again; otherwise one at
  /// random that isn't the current one and hasn't been played yet, falling back to any but the
  /// current one as the rotation runs out.
  /// </summary>
  public static string NextLevel(
      Random random, IReadOnlyList<string> rotation, string current, IReadOnlyCollection<string> played)
  {
    if (rotation.Count == 0)
      return current;

    List<string> fresh = rotation.Where(l => l != current && !played.Contains(l)).ToList();
    if (fresh.Count == 0)
      fresh = rotation.Where(l => l != current).ToList();
    if (fresh.Count == 0)
      return rotation[0];

    return fresh[random.Next(fresh.Count)];
  }
}
