using System.Linq;
using System.Xml.Serialization;
using ModLibrary;
using Spheres.Gameplay;

namespace Spheres.Client;

// Client-wide aim/FOV/assist feel: mouse sensitivity (and a look-while-locked modifier), the right-stick aim speeds
// and curve, the arrow-key aim speeds, the aim-assist cone, and the default horizontal FOV. Baked as the "default"
// AimTuning asset.
[ModAsset("AimTuning")]
public class AimTuning : ModAsset
{
	/// <summary>
	/// Built from the property initialisers, so it holds the defaults shown below.
	/// </summary>
	static readonly AimTuning Fallback = new();

	[XmlAttribute] public float Fov { get; set; } = 68;
	[XmlAttribute] public bool InvertY { get; set; }
	/// <summary>
	/// Degrees per count; at 0.12, a 100-count mouse move turns 12 degrees.
	/// </summary>
	[XmlAttribute] public float MouseSensitivity { get; set; } = 0.12f;	// deg per count with nothing targeted
	[XmlAttribute] public float FocusSensitivity { get; set; } = 1;		// multiplier while locked on (1 = no change, set below 1 to "weight" aim)
	[XmlAttribute] public float GamepadYawSpeed { get; set; } = 230;	// deg/s full stick - horizontal
	[XmlAttribute] public float GamepadPitchSpeed { get; set; } = 160;	// deg/s full stick - vertical (a touch lower than yaw)
	/// <summary>
	/// With curve 2, a half-deflected stick turns at 0.25 of full speed, about 57.5 deg/s of yaw at
	/// the default 230.
	/// </summary>
	[XmlAttribute] public float GamepadCurve { get; set; } = 2;			// exponent: 1 = linear, 2 = quadratic (slow near centre - lets assist settle), higher = steeper tip-over
	[XmlAttribute] public float ArrowYawSpeed { get; set; } = 150;		// deg/s - gentle keyboard aim
	[XmlAttribute] public float ArrowPitchSpeed { get; set; } = 100;	// deg/s - keyboard, same deal (a touch lower than yaw)
	[XmlAttribute] public float AssistAngle { get; set; } = 6;			// deg: cone within which aim assist is fully on
	[XmlAttribute] public float AssistRange { get; set; } = 45;			// deg: feather from AssistAngle out to this, then off
	/// <summary>
	/// At 0.45 the look rate drops to 55% of normal at full assist.
	/// </summary>
	[XmlAttribute] public float AssistSlowdown { get; set; } = 0.45f;	// at full: look rate ×(1 - this) near a target
	[XmlAttribute] public float AssistPull { get; set; } = 2.5f;		// deg/s toward a target needing correction - a firm nudge, not a grab
	[XmlAttribute] public float HitMarkerTime { get; set; } = 0.3f;		// s the hit tick marker stays on screen

	/// <summary>
	/// Lookup order is the "default" XML values, then the first loaded AimTuning, then the built-in
	/// defaults, so this never returns null.
	/// </summary>
	public static AimTuning Current => XmlValues.Find<AimTuning>("default") ?? ModLoader.GetAll<AimTuning>().FirstOrDefault() ?? Fallback;
}
