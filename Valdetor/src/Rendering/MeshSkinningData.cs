/*
 * Holds per-vertex skinning data for a mesh: four joint indices and four matching weights per
 * vertex, both arrays sized to the mesh's vertex count.
 */
using Ellatix.Numerics;

namespace Valdetor.Rendering;

public class MeshSkinningData
{
	Mesh parentMesh;

	public ushort4[] jointIndicies;
	public float4[] jointWeights;

	private const int maxBonesPerVert = 4;

	public MeshSkinningData(Mesh mesh)
	{
		parentMesh = mesh;

		jointIndicies = new ushort4[mesh.nverts];
		jointWeights = new float4[mesh.nverts];
	}

	public enum SkinningChannels
	{
		JointIndicies,
		JointWeights
	}

	public static int GetMaxBonesPerVert() => maxBonesPerVert;
}
