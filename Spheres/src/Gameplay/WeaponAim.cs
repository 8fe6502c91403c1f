using System.Xml.Serialization;

namespace Spheres.Gameplay;

/// <summary>
/// What it takes to hold a focused shot, and what each shot costs you going forward.
/// </summary>
public class WeaponAim
{
  [XmlAttribute] public float FocusInaccuracy { get; set; } = 0f;
  [XmlAttribute] public float FocusFov { get; set; } = 45f;
  /// <summary>How long focus takes to reach.</summary>
  [XmlAttribute] public float FocusTime { get; set; } = 0.18f;

  /// <summary>
  /// How much you can still walk around with it up, 0..1.
  /// </summary>
  [XmlAttribute] public float FocusMoveSpeed { get; set; } = 0.6f;

  /// <summary>Added on while you're actually moving; standing still adds none of it.</summary>
  [XmlAttribute] public float MovingInaccuracy { get; set; } = 3f;
  /// <summary>
  /// On top of everything else, while nothing is under you.
  /// </summary>
  [XmlAttribute] public float AirborneInaccuracy { get; set; } = 5f;

  /// <summary>
  /// Each shot adds this until the total reaches BloomMax.
  /// </summary>
  [XmlAttribute] public float BloomPerShot { get; set; } = 1f;
  [XmlAttribute] public float BloomMax { get; set; } = 6f;
  /// <summary>Given back per second.</summary>
  [XmlAttribute] public float BloomRecovery { get; set; } = 4f;

  /// <summary>
  /// Recoil settings are separate from bloom and recover at their own rate.
  /// </summary>
  [XmlAttribute] public float Recoil { get; set; } = 1f;
  /// <summary>How much of it comes back per second.</summary>
  [XmlAttribute] public float RecoilRecovery { get; set; } = 6f;
}
