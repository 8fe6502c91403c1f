using Ellatix.Numerics;

namespace Valdetor;

/// <summary>
/// Each flag is one bit so a mesh layout can be tested and combined with bitwise masks; None means
/// no channel.
/// </summary>
[Flags]
public enum VertexChannels : uint
{
	None = 0,
	Position = 1 << 0,
	Normal = 1 << 1,
	Tangent = 1 << 2,
	Bitangent = 1 << 3,
	Color = 1 << 4,
	Color1 = 1 << 5,
	Color2 = 1 << 6,
	Color3 = 1 << 7,
	TexCoord01 = 1 << 8,
	TexCoord23 = 1 << 9,
	TexCoord45 = 1 << 10,
	TexCoord67 = 1 << 11
}

/// <summary>
/// Field order and sizes form the GPU uniform layout, so reordering or inserting fields breaks the
/// matching shader block.
/// </summary>
public struct CameraUBO
{
	public float4x4 f2l; // Camera to world;
	public float4x4 l2f; // World to camera;
	public float4x4 proj;
	public float4x4 invProj;
	public float4x4 viewProj;
	public float4x4 invViewProj;
	public float4 rect; // x,y,width,height
	public float4 nearFar; // x near, y far, z t, w b
	public float4 wPosHi;
	public float4 wPosLo;
	public Frustum frustum;
	public uint hiddenInstanceBits; // bits[feature][instance]: 0 = visible; 1 = hidden
	/// <summary>
	/// Pads the struct out to a 16-byte multiple after the single uint.
	/// </summary>
	uint _hidden1, _hidden2, _hidden3; // align;
};

public struct CutawayUBO
{
	public float4 plane; // xyz normal, w distance
}
