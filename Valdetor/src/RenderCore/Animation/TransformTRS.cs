using Ellatix.Numerics;

namespace RenderCore.Animation;

/// <summary>
/// One bone's pose as separate translation, rotation and scale, the form pose blending works on.
/// </summary>
public struct TransformTRS
{
	public float3 Translation;
	public floatQuat Rotation;
	public float3 Scale;
}
