using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Modifiers;

namespace Spheres.Gameplay.Match;

/// <summary>
/// Plays a match out: rounds on levels drawn from the rotation until somebody has won. One level
/// serves <see cref="MatchRules.RoundsPerLevel"/> rounds. Weapons are offered before the first
/// round, and modifier picks are laid out between rounds; every offer must be settled before the
/// next round begins.
/// </summary>
public sealed class MatchDirector
{
  private MatchRules? rules;
  private readonly GameSimulation sim;

  public MatchDirector(GameSimulation sim)
  {
    this.sim = sim;
    // The state is registered with the simulation's registry, and this instance keeps that same
    // object for its whole life.
    State = sim.Registry.Register(new MatchState());
  }

  public MatchState State { get; }

  /// <summary>How the current match is scored — set it before <see cref="Start"/> to play one that
  /// isn't <see cref="MatchRules.Current"/>.</summary>
  public MatchRules Rules
  {
    // With no rules set, this reads MatchRules.Current on every access, so a newly loaded asset
    // takes effect mid-match.
    get => rules ?? MatchRules.Current;
    set => rules = value;
  }

  public bool IsRunning => State.Phase != MatchPhase.None;

  /// <summary>The levels a match draws from — those marked for rotation, or every level if none is.</summary>
  public static IReadOnlyList<string> Rotation
  {
    get
    {
      IReadOnlyList<LevelDefinition> all = LevelDefinition.All;
      List<string> inRotation = all.Where(l => l.InRotation).Select(l => l.Id).ToList();
      // An empty rotation list would leave NextLevel replaying one level, so every level is used
      // when none is marked.
      return inRotation.Count > 0 ? inRotation : all.Select(l => l.Id).ToList();
    }
  }

  /// <summary>Begin a match between <paramref name="players"/>, on <paramref name="firstLevelId"/> or
  /// a level drawn from the rotation. They're offered weapons before the first round.</summary>
  public void Start(IReadOnlyList<NetId> players, string? firstLevelId = null)
  {
    MatchState s = State;
    s.Players = players.ToArray();
    s.Scores = new int[players.Count];
    s.Round = 1;
    s.RoundOnLevel = 1;
    // A requested first level is used only if LevelDefinition.Get finds it; otherwise one is
    // drawn, avoiding whatever level is already loaded.
    s.LevelId = firstLevelId is not null && LevelDefinition.Get(firstLevelId) is not null
        ? firstLevelId
        : MatchScoring.NextLevel(sim.Random, Rotation, sim.Levels.State.LevelId, []);
    s.LevelsPlayed = [s.LevelId];
    // This is checked for round 1 too, so a SuddenDeathRound of 1 or less makes every round
    // decisive.
    s.SuddenDeath = MatchScoring.IsSuddenDeath(Rules, 1);
    s.Eliminated = [];
    s.RoundWinner = NetId.None;
    s.MatchWinner = NetId.None;
    s.PendingElite = NetId.None;

    foreach (NetId id in players)
      sim.ClearModifiers(id);

    Log.Info($"Match: started between {string.Join(", ", players.Select(Name))}, round 1 on {s.LevelId}");
    sim.Raise(new MatchStarted(sim.Tick, s.Players));

    // Weapon choosing is entered only if at least one player actually received an offer.
    bool choosing = false;
    foreach (NetId id in players)
      choosing |= sim.OfferWeapons(id);

    ChangePhase(choosing ? MatchPhase.ChoosingWeapons : MatchPhase.Starting);
    // The level is requested before weapons are settled so it can be building during the choice.
    sim.Levels.Request(s.LevelId);
  }

  public void Stop()
  {
    if (State.Phase == MatchPhase.None)
      return;
    ChangePhase(MatchPhase.None);
  }

  /// <summary>Called once per tick.</summary>
  internal void Tick()
  {
    MatchState s = State;
    switch (s.Phase)
    {
      case MatchPhase.ChoosingWeapons:
        {
          List<NetId> awaiting = s.Players
              .Where(id => sim.GetCharacter(id)?.State is { Offer: not null, OfferKind: OfferKind.Weapon })
              .ToList();
          if (awaiting.Count == 0)
          {
            // Nobody had a choice to make (or they've all made one) — go and get the level.
            ChangePhase(MatchPhase.Starting);
            sim.Levels.Request(s.LevelId);
          }
          else if (Elapsed >= Rules.PickTimeLimit)
          {
            foreach (NetId id in awaiting)
              sim.PickForced(id, 0);
          }
          break;
        }

      case MatchPhase.Starting:
        {
          LevelState level = sim.Levels.State;

          // The round starts once the requested level has finished building since this phase began.
          if (level.Phase == LevelPhase.Playing && level.LevelId == s.LevelId &&
              level.PhaseStartTick > s.PhaseStartTick && level.NextLevelId is null)
          {
            ChangePhase(MatchPhase.InRound);
            sim.Raise(new RoundStarted(sim.Tick, s.Round, s.LevelId, s.SuddenDeath));
          }
          else if (level.Phase == LevelPhase.Playing && level.NextLevelId is null && level.LevelId != s.LevelId)
          {
            // Some other level is playing — ask for ours again.
            sim.Levels.Request(s.LevelId);
          }
          break;
        }

      case MatchPhase.InRound:
        {
          NoteEliminations();

          List<NetId> standing = s.Players.Where(IsStanding).ToList();
          // Zero standing means everyone went down together, which is recorded as a drawn round.
          if (standing.Count <= 1)
            EndRound(standing.Count == 1 ? standing[0] : NetId.None);
          break;
        }

      case MatchPhase.RoundOver:
        if (Elapsed >= Rules.RoundEndTime)
        {
          if (s.MatchWinner.IsValid)
          {
            ChangePhase(MatchPhase.Over);
            Log.Info($"Match: {Name(s.MatchWinner)} wins {string.Join("-", s.Scores)} after {s.Round} rounds");
            sim.Raise(new MatchEnded(sim.Tick, s.MatchWinner, s.Scores, s.Round));
          }
          else
          {
            BeginPicks();
          }
        }
        break;

      case MatchPhase.Picking:
        {
          // The catch-up pick waits until its player has no other offer open.
          if (s.PendingElite.IsValid)
          {
            Character? pending = sim.GetCharacter(s.PendingElite);
            // The catch-up offer is made only once the player's current offer is settled; a
            // missing character keeps it pending.
            if (pending is { State.Offer: null })
            {
              sim.OfferModifiers(s.PendingElite, OfferKind.Elite);
              s.PendingElite = NetId.None;
            }
          }

          List<NetId> awaiting = s.Players.Where(id => sim.GetCharacter(id)?.State.Offer is not null).ToList();
          // A deferred catch-up pick counts as outstanding, so the round can't advance before it
          // is offered.
          if (awaiting.Count == 0 && !s.PendingElite.IsValid)
          {
            NextRound();
          }
          else if (Elapsed >= Rules.PickTimeLimit)
          {
            foreach (NetId id in awaiting)
              sim.PickForced(id, 0);
            // The timer restarts so that an offer opened after the forced picks gets a full time
            // limit.
            s.PhaseStartTick = sim.Tick;
          }
          break;
        }
    }
  }

  // --- Round flow ------------------------------------------------------------

  private bool IsStanding(NetId id)
  {
    Character? character = sim.GetCharacter(id);
    return character is not null && character.IsAlive;
  }

  /// <summary>Record, in order, anyone who's newly gone.</summary>
  private void NoteEliminations()
  {
    MatchState s = State;
    // Players who drop on the same tick are appended in player order.
    List<NetId> gone = s.Players.Where(id => !IsStanding(id) && !s.Eliminated.Contains(id)).ToList();
    if (gone.Count > 0)
      s.Eliminated = [.. s.Eliminated, .. gone];
  }

  private void EndRound(NetId winner)
  {
    MatchState s = State;
    s.RoundWinner = winner;

    int winnerIndex = Array.IndexOf(s.Players, winner);
    if (winnerIndex >= 0)
    {
      // A new array is built rather than incrementing in place, so arrays already passed to raised
      // events keep their values.
      int[] scores = (int[])s.Scores.Clone();
      scores[winnerIndex]++;
      s.Scores = scores;
    }

    // A drawn round passes null, so in sudden death a draw doesn't decide the match.
    int? matchWinner = MatchScoring.Winner(Rules, s.Scores, s.Round, winnerIndex < 0 ? null : winnerIndex);
    s.MatchWinner = matchWinner is { } i ? s.Players[i] : NetId.None;

    Log.Info($"Match: round {s.Round} {(winner.IsValid ? "to " + Name(winner) : "drawn")}, scores {string.Join("-", s.Scores)}"
        + (s.MatchWinner.IsValid ? $"; {Name(s.MatchWinner)} takes the match" : ""));

    sim.Raise(new RoundEnded(sim.Tick, s.Round, winner, s.Scores));
    ChangePhase(MatchPhase.RoundOver);
  }

  /// <summary>Lays out the modifier picks earned in the round just ended, and the catch-up pick for
  /// whoever is falling behind.</summary>
  private void BeginPicks()
  {
    MatchState s = State;
    ChangePhase(MatchPhase.Picking);

    int winnerIndex = Array.IndexOf(s.Players, s.RoundWinner);
    // The phase is already Picking, so a draw with nothing offered moves to the next round on the
    // next tick.
    if (winnerIndex < 0)
      return; // a drawn round — nothing to pick.

    ModifierRules rules = ModifierRules.Current;

    // Places: whoever survived finished first; those who didn't, finished in reverse order of going.
    List<int> eliminated = s.Eliminated.Select(id => Array.IndexOf(s.Players, id)).Where(i => i >= 0).ToList();
    int[] places = MatchScoring.Places(s.Players.Length, winnerIndex, eliminated);

    List<int> earning = ModifierPicks.PlayersEarningPick(rules, places);

    // Those who earned a pick are offered one.
    foreach (int index in earning)
      sim.OfferModifiers(s.Players[index], OfferKind.Normal);

    // Modifier counts once every one of this round's picks is settled. A catch-up pick for a player
    // who already has an offer open is deferred until that one is done.
    List<int> expected = s.Players
        .Select((id, i) => (sim.GetCharacter(id)?.ModifierCount ?? 0) + (earning.Contains(i) ? 1 : 0))
        .ToList();
    if (ModifierPicks.CatchUpPlayer(rules, expected) is { } catchUp)
    {
      NetId who = s.Players[catchUp];
      if (sim.GetCharacter(who)?.State.Offer is null)
        sim.OfferModifiers(who, OfferKind.Elite);
      else
        s.PendingElite = who;
    }
  }

  private void NextRound()
  {
    MatchState s = State;
    MatchRules rules = Rules;

    s.Round++;
    // For example, with RoundsPerLevel 2, rounds 3, 5 and 7 draw a new level and the others replay
    // the current one.
    if (MatchScoring.StartsNewLevel(rules, s.Round))
    {
      s.LevelId = MatchScoring.NextLevel(sim.Random, Rotation, s.LevelId, s.LevelsPlayed);
      s.LevelsPlayed = [.. s.LevelsPlayed, s.LevelId];
      s.RoundOnLevel = 1;
    }
    else
    {
      s.RoundOnLevel++;
    }

    s.SuddenDeath = MatchScoring.IsSuddenDeath(rules, s.Round);
    s.Eliminated = [];
    s.RoundWinner = NetId.None;

    ChangePhase(MatchPhase.Starting);
    sim.Levels.Request(s.LevelId);
  }

  // --- Helpers ---------------------------------------------------------------

  private void ChangePhase(MatchPhase phase)
  {
    State.Phase = phase;
    State.PhaseStartTick = sim.Tick;
  }

  /// <summary>
  /// Ticks are converted at a fixed 60 per second; for example, 1500 ticks is 25 seconds.
  /// </summary>
  private float Elapsed => (sim.Tick - State.PhaseStartTick) * (1f / 60f);

  private string Name(NetId id) => sim.GetCharacter(id)?.Name ?? id.ToString();
}
