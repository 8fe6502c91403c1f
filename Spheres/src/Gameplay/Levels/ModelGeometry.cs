using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Spheres.Client;

namespace Spheres.Gameplay.Levels;

public static class ModelGeometry
{
	/// <summary>
	/// Returns null when the id is empty or names no loaded asset; a baked Model takes precedence
	/// over raw Geometry.
	/// </summary>
	public static (List<float3> Verts, List<uint> Tris)? Read(string? modelId, float3 scale, string usedBy)
	{
		var asset = string.IsNullOrEmpty(modelId) ? null : ModLibrary.ModLoader.Get<ModLibrary.Valdetor.ModelAsset>(modelId);
		if (asset?.Model is { } model) return Read(model, scale);
		if (asset?.Geometry is { } geo)
		{
			var (gv, gt) = geo;
			// Raw geometry carries no node transforms, so only the level scale is applied here.
			var verts = gv.Select(v => v * scale).ToList();
			var tris = gt.ToList();
			FlipIfInsideOut(tris, scale);
			return (verts, tris);
		}
		Log.Warning($"{usedBy}: model '{modelId}' isn't a loaded <ModelAsset>; skipped.");
		return null;
	}

	public static Valdetor.Model? Find(string? modelId, string usedBy)
	{
		var model = string.IsNullOrEmpty(modelId) ? null : ModLibrary.ModLoader.Get<ModLibrary.Valdetor.ModelAsset>(modelId)?.Model;
		if (model is null) Log.Warning($"{usedBy}: model '{modelId}' isn't a loaded <ModelAsset>; skipped.");
		return model;
	}

	/// <summary>Vertex positions (baked into the level by <paramref name="scale"/>) and triangle indices from a baked Model.</summary>
	public static (List<float3> Verts, List<uint> Tris) Read(Valdetor.Model model, float3 scale)
	{
		var verts = new List<float3>();
		var tris = new List<uint>();

		foreach (var node in model.nodes.Values)
		{
			var mesh = node.mesh;
			if (mesh is null || mesh.nverts == 0 || (mesh.channels & Valdetor.VertexChannels.Position) == 0) continue;
			// Each mesh's indices are local to its own vertices; offsetting by the running vertex
			// count keeps them valid in the merged list.
			uint baseIdx = (uint)verts.Count;

			// Positions are node-local; bake the node transform in.
			var m = node.l2w;
			using (var map = mesh[Valdetor.VertexChannels.Position].buffer.Map())
			{
				// Positions are read as float4 per vertex; only X, Y and Z are used.
				var p = map.AsSpan<float4>();
				for (int i = 0; i < mesh.nverts; i++)
				{
					// The transform runs in double precision and is narrowed to float before
					// scaling.
					var v = Valdetor.VectorMath.MultiplyPoint(m, new double3(p[i].X, p[i].Y, p[i].Z));
					verts.Add(new float3((float)v.X, (float)v.Y, (float)v.Z) * scale);
				}
			}

			if (mesh.nindices > 0 && !mesh.indexBuffer.IsNull())
			{
				using var map = mesh.indexBuffer.Map();
				if (mesh.indexType == VkIndexType.Uint16)
				{
					var idx = map.AsSpan<ushort>()[..mesh.nindices];
					foreach (var i in idx) tris.Add(baseIdx + i);
				}
				else
				{
					var idx = map.AsSpan<uint>()[..mesh.nindices];
					foreach (var i in idx) tris.Add(baseIdx + i);
				}
			}
			else
			{
				// A mesh with no index buffer is treated as a plain triangle list, one index per
				// vertex in order.
				for (uint i = 0; i < (uint)mesh.nverts; i++) tris.Add(baseIdx + i);
			}
		}

		// The mirrored mesh comes out inside-out; swap each triangle's winding so its faces read as the outside.
		FlipIfInsideOut(tris, scale);
		return (verts, tris);
	}

	// A negative-determinant scale (one negative axis, or all three) turns every triangle's winding inside-out.
	private static void FlipIfInsideOut(List<uint> indices, float3 scale)
	{
		// A product of zero, from a collapsed axis, leaves the winding unchanged, as does any
		// scale with two negative axes.
		if (scale.X * scale.Y * scale.Z >= 0) return;
		// Any trailing indices that don't form a full triangle are left as they are.
		for (int i = 0; i + 2 < indices.Count; i += 3)
			(indices[i + 1], indices[i + 2]) = (indices[i + 2], indices[i + 1]);
	}
}
