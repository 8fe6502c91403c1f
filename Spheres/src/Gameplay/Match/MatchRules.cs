using System.Xml.Serialization;
using ModLibrary;

namespace Spheres.Gameplay.Match;

/// <summary>
/// How a match is scored: the lead needed to take it, when sudden death starts, and how long each
/// phase runs. Provided as a mod asset; the first one loaded is used.
/// </summary>
[ModAsset("MatchRules")]
public class MatchRules : ModAsset
{
  /// <summary>How many rounds are played on each level before the next is drawn.</summary>
  [XmlAttribute]
  public int RoundsPerLevel { get; set; } = 2;

  /// <summary>Rounds that must be played before the match can be won, whatever the scoreline.</summary>
  [XmlAttribute]
  public int MinRounds { get; set; } = 5;

  /// <summary>How far ahead one player must be to take the match out of sudden death.</summary>
  [XmlAttribute]
  public int WinLead { get; set; } = 2;

  /// <summary>The round sudden death starts on. Every round from here on decides the match outright.</summary>
  [XmlAttribute]
  public int SuddenDeathRound { get; set; } = 9;

  /// <summary>Pause after a round's winner is found, before the picks are laid out.</summary>
  [XmlAttribute]
  public float RoundEndTime { get; set; } = 3f;

  /// <summary>How long a player has to choose from what's laid out before one is chosen for them.</summary>
  [XmlAttribute]
  public float PickTimeLimit { get; set; } = 25f;

  /// <summary>
  /// These are used whenever no mod supplies MatchRules.
  /// </summary>
  public static readonly MatchRules Defaults = new() { Id = "default-match" };

  /// <summary>Warns about values the designer typed in that make no sense.</summary>
  public override void OnDataLoad(Mod mod)
  {
    base.OnDataLoad(mod);

    // These checks only log. Nothing here changes the values, although StartsNewLevel treats
    // RoundsPerLevel below 1 as 1.
    if (RoundsPerLevel < 1)
      Log.Warning($"MatchRules '{Id}': RoundsPerLevel {RoundsPerLevel} is less than 1; using 1.");
    if (WinLead < 1)
      Log.Warning($"MatchRules '{Id}': WinLead {WinLead} is less than 1; any lead would win.");
    // When sudden death starts at or before MinRounds, that check never applies, because Winner
    // tests sudden death first.
    if (SuddenDeathRound <= MinRounds)
      Log.Warning($"MatchRules '{Id}': SuddenDeathRound {SuddenDeathRound} comes before MinRounds {MinRounds} is reached.");
  }

  /// <summary>The first loaded rules, with built-in defaults when no mod provides any.</summary>
  public static MatchRules Current =>
      ModLoader.GetAll<MatchRules>().FirstOrDefault() ?? Defaults;
}
