/*
 * Gathers the string ids the presentation layer plays as sounds: fixed ids for single events, plus
 * prefixes completed at the call site with a weapon id, a material or a surface. Since the members
 * are const, each value is compiled into the code that reads it.
 */
namespace Spheres.Client;

/// <summary>
/// Sound ids the presentation layer plays. Weapon fire resolves per weapon; breaks resolve per material; chips resolve per surface.
/// </summary>
public static class SoundIds
{
	/// <summary>Weapon fire prefix; the sound for a weapon is this plus its id.</summary>
	public const string WeaponFirePrefix = "snd-fire-";

	public const string Impact = "snd-impact";
	public const string ImpactBody = "snd-impact-body";
	public const string Bounce = "snd-bounce";
	public const string Explosion = "snd-explosion";
	public const string Equip = "snd-equip";
	public const string Jump = "snd-jump";
	public const string Land = "snd-land";
	public const string Footstep = "snd-footstep";
	public const string JumpPad = "snd-jump-pad";
	public const string Death = "snd-death";
	public const string Spawn = "snd-spawn";
	public const string Heal = "snd-heal";
	public const string Hitmarker = "snd-hitmarker";
	public const string HitmarkerCrit = "snd-hitmarker-crit";
	public const string Kill = "snd-kill";
	public const string Hurt = "snd-hurt";
	public const string UiHover = "snd-ui-hover";
	public const string UiClick = "snd-ui-click";
	public const string UiBack = "snd-ui-back";
	public const string ModifierOffer = "snd-modifier-offer";
	public const string ModifierPick = "snd-modifier-pick";
	public const string RoundStart = "snd-round-start";
	public const string RoundWin = "snd-round-win";
	public const string RoundLose = "snd-round-lose";
	public const string MatchWin = "snd-match-win";
	public const string SuddenDeath = "snd-sudden-death";
	public const string Splash = "snd-splash";
	public const string SplashSmall = "snd-splash-small";
	public const string Swim = "snd-swim";
	/// <summary>
	/// Ends in a dash, so the material is appended directly after it to form the id for a break.
	/// </summary>
	public const string BreakPrefix = "snd-break-";
	/// <summary>
	/// Completed the same way, with the surface that was chipped appended after the dash.
	/// </summary>
	public const string ChipPrefix = "snd-chip-";
	/// <summary>
	/// Music ids start with music- rather than the snd- shared by every other id here.
	/// </summary>
	public const string MusicMenu = "music-menu";
	public const string MusicMatch = "music-match";
}
