/*
 * A per-model parameter block, and the value kinds an extension field may take.
 */
using Ellatix.Numerics;

namespace Valdetor.Rendering.Std;

public struct StdModelParams
{
	public float4x4 l2w;
	public float4 basecolor;
	public float4 wPosHi;
	public float4 wPosLo;
}

public enum StdExtFieldKind
{
	Float,
	Int,
	Float2,
	Float3,
	Float4,
	Color,
	Map,
}
