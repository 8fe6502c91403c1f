/*
 * Drives a GameSimulation through a two-player match on a fixed script and logs what happens.
 * Simulation events record each round's level, the non-weapon offers and each result, while Update
 * eliminates players when a round is 0.3 s old and answers every open offer with pick 1. Once the
 * match has been over for two seconds, it summarises the level changes and offers and calls the
 * rematch action. Half a second later it reports the rematch state along with the audio and
 * effects reports, unsubscribes, and asks the window to close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix.Numerics;
using Spheres.Gameplay;
using Spheres.Gameplay.Match;
using Spheres.Gameplay.Modifiers;

namespace Spheres;

/// <summary>
/// Drives the match model through a scripted match, eliminating players on a fixed script,
/// and reports the round/level/offer schedule so it can be compared to expectations.
/// </summary>
public sealed class MatchSelfTest
{
    /// <summary>
    /// Set only once the final report has been written; every later Update returns at once.
    /// </summary>
    public bool Finished { get; private set; }

    private readonly GameSimulation sim;
    private readonly NetId p1;
    private readonly NetId p2;

    /// <summary>
    /// Reset by each RoundStarted; together with roundDecided, it makes the scripted elimination
    /// happen once per round, 0.3 s in.
    /// </summary>
    private float roundTime;
    private bool roundDecided;
    /// <summary>
    /// After the rematch call, InRound and Over are no longer driven, so the new match is left
    /// alone apart from answering offers.
    /// </summary>
    private bool rematched;
    /// <summary>
    /// Adds up over every frame spent in the Over phase and is never reset.
    /// </summary>
    private float overTime;
    private readonly Action rematch;

    private readonly List<string> results = [];
    private readonly List<string> levelsByRound = [];
    /// <summary>
    /// Keyed by the match's round number at the moment the offer is raised.
    /// </summary>
    private readonly Dictionary<int, List<string>> offersByRound = [];
    /// <summary>
    /// -1 until the rematch action has run; it then counts up from 0 toward the 0.5 s final report.
    /// </summary>
    private float doneTime = -1;

    public MatchSelfTest(GameSimulation sim, NetId p1, NetId p2, Action rematch)
    {
        this.sim = sim;
        this.rematch = rematch;
        this.p1 = p1;
        this.p2 = p2;

        // The default rules with a short round end, so the scripted eliminations move the match along quickly.
        var d = MatchRules.Defaults;
        sim.Match.Rules = new MatchRules
        {
            Id = "selftest",
            RoundsPerLevel = d.RoundsPerLevel,
            MinRounds = d.MinRounds,
            WinLead = d.WinLead,
            SuddenDeathRound = d.SuddenDeathRound,
            RoundEndTime = 0.4f,
            PickTimeLimit = MatchRules.Current.PickTimeLimit,
        };

        // Removed again just before Finished is set.
        sim.EventRaised += OnEvent;
    }

    private MatchState M => sim.Match.State;

    private void Report(string line)
    {
        results.Add(line);
        Log.Info($"matchtest: " + line);
    }

    private string Who(NetId id)
    {
        if (id == p1)
            return "P1";
        if (id == p2)
            return "P2";
        // Any other id is shown as its own text, and an invalid one as "nobody".
        return id.IsValid ? id.ToString() : "nobody";
    }

    private void OnEvent(GameEvent e)
    {
        switch (e)
        {
            case RoundStarted started:
                levelsByRound.Add(started.LevelId);
                roundTime = 0;
                roundDecided = false;
                break;

            // Weapon offers are left out, so only modifier and elite offers are recorded; each
            // round's list is created when its first offer arrives.
            case ModifiersOffered offered when offered.Kind != OfferKind.Weapon:
                if (!offersByRound.TryGetValue(M.Round, out var list))
                    offersByRound[M.Round] = list = [];
                list.Add(Who(offered.Character) + (offered.Kind == OfferKind.Elite ? " (Elite)" : ""));
                break;

            case RoundEnded round:
                Report($"round {round.Round} on {M.LevelId} ({M.RoundOnLevel}/{sim.Match.Rules.RoundsPerLevel}{(M.SuddenDeath ? ", sudden death" : "")}): {(round.Winner.IsValid ? Who(round.Winner) + " wins" : "draw")}, scores {string.Join("-", round.Scores)}{(M.MatchWinner.IsValid ? ", " + Who(M.MatchWinner) + " takes the match" : "")}");
                break;

            case MatchEnded ended:
                Report($"match over: {Who(ended.Winner)} wins {string.Join("-", ended.Scores)} after {ended.Rounds} rounds (expect P2, 4-4, 9: sudden death comeback)");
                break;
        }
    }

    // Who is eliminated in each round: 1 eliminates P2, 2 eliminates P1, 0 eliminates both
    // (a draw). Rounds past the end of the script eliminate P2.
    private static readonly int[] Script = [1, 2, 0, 1, 2, 1, 2, 1, 2];

    public void Update(float dt)
    {
        if (Finished)
            return;

        var state = M;

        switch (state.Phase)
        {
            case MatchPhase.InRound:
                if (!rematched)
                {
                    roundTime += dt;
                    if (!roundDecided && roundTime >= 0.3f)
                    {
                        roundDecided = true;
                        // Round 3 reads Script[2] = 0, so both players are eliminated and the
                        // round is a draw; round 10 runs past the nine entries and falls back to
                        // 1, so P2 goes out.
                        int fate = state.Round - 1 < Script.Length ? Script[state.Round - 1] : 1;
                        if (fate == 1)
                            sim.Eliminate(p2);
                        else if (fate == 2)
                            sim.Eliminate(p1);
                        else
                        {
                            sim.Eliminate(p1);
                            sim.Eliminate(p2);
                        }
                    }
                }

                break;

            case MatchPhase.ChoosingWeapons:
            case MatchPhase.Picking:
                // Nobody picks in a headless model: answer every open offer with a choice.
                foreach (var id in state.Players)
                {
                    // Submitted for the next tick, and sent again on every Update for as long as
                    // that player's offer stays open.
                    if (sim.GetCharacter(id)?.State.Offer != null)
                        sim.SubmitInput(id, new InputCommand(sim.Tick + 1, float2.Zero, 0f, 0f, InputButtons.None, ModifierPick: 1));
                }

                break;

            case MatchPhase.Over:
                if (!rematched)
                {
                    overTime += dt;
                    if (overTime >= 2f)
                    {
                        Summarise();
                        rematched = true;
                        rematch();
                        doneTime = 0;
                    }
                }

                break;
        }

        // Runs in any phase once the rematch has happened; the state shown is the one read at the
        // top of this Update.
        if (rematched && doneTime >= 0)
        {
            doneTime += dt;
            if (doneTime > 0.5f)
            {
                Report($"rematch: phase {state.Phase}, round {state.Round}, scores {string.Join("-", state.Scores)}, maps so far {state.LevelsPlayed.Length}, modifiers P1 {sim.GetCharacter(p1)?.ModifierCount} P2 {sim.GetCharacter(p2)?.ModifierCount} (expect Starting or InRound, 1, 0-0, 1, 0 0)");
                Report(Client.GameSounds.AudioReport());
                Report(Client.GameEffects.EffectsReport());
                Log.Info($"matchtest: done\n  " + string.Join("\n  ", results));
                sim.EventRaised -= OnEvent;
                Finished = true;
                Valdetor.BVR.Window.ShouldClose = true;
            }
        }
    }

    private void Summarise()
    {
        // Each index whose level differs from the one before becomes a round number one higher;
        // levels A, A, B give i = 2, so round 3 is reported.
        var switches = Enumerable.Range(1, levelsByRound.Count - 1).Where(i => levelsByRound[i] != levelsByRound[i - 1]).Select(i => i + 1).ToList();
        Report("maps by round: " + string.Join(", ", levelsByRound));
        Report($"map changed before rounds {string.Join(", ", switches)} (expect 3, 5, 7, 9); {levelsByRound.Distinct().Count()} different maps (expect 5)");
        // Covers rounds 1 to 8; a round with no recorded offer prints "none".
        var picks = Enumerable.Range(1, Script.Length - 1)
                              .Select(r => $"r{r}: {(offersByRound.TryGetValue(r, out var got) ? string.Join("+", got) : "none")}");
        Report("picks after each round: " + string.Join(", ", picks) + " (expect the loser each time, none after the draw in r3)");
    }
}
