namespace Spheres.Physics;

/// <summary>
/// Physics object layers: what collides with what.
/// </summary>
public static class PhysicsLayers
{
	/// <summary>Static geometry: level surfaces, stairs, pads, baffles.</summary>
	public const ushort Static = 0;

	/// <summary>Character volumes.</summary>
	public const ushort Character = 1;

	/// <summary>Moving bodies.</summary>
	public const ushort Dynamic = 2;

	/// <summary>
	/// Count must stay one past the highest layer, because it sizes anything indexed by layer.
	/// </summary>
	public const ushort CharacterBody = 3;
	public const ushort Count = 4;

	/// <summary>
	/// Broad-phase layers are a separate, smaller set, split by whether a body moves.
	/// </summary>
	internal const byte BroadPhaseNonMoving = 0;
	internal const byte BroadPhaseMoving = 1;
	internal const byte BroadPhaseCount = 2;
}
