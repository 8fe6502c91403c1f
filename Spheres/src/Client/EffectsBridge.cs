namespace Spheres.Client;

/// <summary>
/// Effect ids the presentation layer plays. Weapon muzzle effects and traces resolve by a prefix per weapon.
/// </summary>
public static class EffectIds
{
	/// <summary>Muzzle effect prefix; the effect for a weapon is this plus its id.</summary>
	public const string MuzzlePrefix = "fx-muzzle-";

	/// <summary>Projectile trace effect prefix.</summary>
	public const string TrailPrefix = "fx-trail-";

	/// <summary>
	/// Each id below names one effect directly, with no weapon or material appended, so renaming a
	/// value changes which effect is looked up.
	/// </summary>
	public const string Impact = "fx-impact";
	public const string ImpactBody = "fx-impact-body";
	public const string Crit = "fx-crit";
	public const string Bounce = "fx-bounce";
	public const string Explosion = "fx-explosion";
	public const string Death = "fx-death";
	public const string Spawn = "fx-spawn";
	public const string Heal = "fx-heal";
	public const string JumpPad = "fx-jump-pad";
	public const string Jump = "fx-jump";
	public const string Land = "fx-land";
	public const string Step = "fx-step";
	public const string Pick = "fx-pick";
	public const string Ambient = "fx-ambient";
	public const string Splash = "fx-splash";
	/// <summary>
	/// The small variant stands beside Splash as a separate id, so both can be resolved
	/// independently.
	/// </summary>
	public const string SplashSmall = "fx-splash-small";
	public const string Swim = "fx-swim";
	public const string Wade = "fx-wade";
	/// <summary>
	/// Unlike SoundIds, chips here use one fixed id rather than a prefix per surface.
	/// </summary>
	public const string Chip = "fx-chip";
	/// <summary>Break effect prefix; the effect for a break is this plus the material.</summary>
	public const string BreakPrefix = "fx-break-";
	/// <summary>
	/// Everything from here on is a fixed id again, not a prefix.
	/// </summary>
	public const string Bubbles = "fx-bubbles";
	public const string Block = "fx-block";
	public const string BlockHit = "fx-block-hit";
	public const string Swing = "fx-swing";
	public const string SwingHit = "fx-swing-hit";
}

/// <summary>How a hit should feel to the person who landed it.</summary>
public enum HitKind
{
	/// <summary>A plain connection.</summary>
	Hit,

	/// <summary>A connection on a vulnerable point.</summary>
	Critical,

	/// <summary>A connection that took the target out.</summary>
	Kill,
}
