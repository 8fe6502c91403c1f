namespace Ellatix.JoltApi;

/// <summary>
/// Structure that defines a triangle from 3 indices (compatible with DrawMesh function of DebugRenderer)
/// </summary>
public struct IndexedTriangle
{
	/// The indices that make up this triangle
	public uint3 Indices;
}
