/*
 * Manages one preallocated piece of mesh geometry whose capacity is fixed but whose active vertex
 * and index counts can change. SetActiveSize checks the new counts against capacity, stores them
 * on the wrapped Mesh, and then reports the patch to its MeshStorage. The Map methods give mapped
 * access to each vertex channel buffer and to the index buffer, so data can be rewritten in place.
 * Dispose hands the patch back to the same storage.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering.Std;

namespace Valdetor.Rendering.Std;

/// <summary>
/// A pre-allocated chunk of mesh geometry that can be updated in-place.
/// </summary>
public class MeshPatch : IDisposable
{
   /// <summary>
   /// Holds the real counts and buffers; the count and capacity properties below read through to
   /// it.
   /// </summary>
   public readonly Mesh mesh;

   private readonly MeshStorage storage;

   public int nverts => mesh.nverts;

   public int nindices => mesh.nindices;

   public int capverts => mesh.capverts;

   public int capindices => mesh.capindices;

   internal MeshPatch( Mesh mesh, MeshStorage storage )
   {
      this.mesh = mesh;
      this.storage = storage;
   }

   /// <summary>
   /// Mark how much of the allocated buffer is actually valid.
   /// </summary>
   public void SetActiveSize( int nverts, int nindices )
   {
      // Counts equal to capacity are accepted; with capverts 256, nverts 256 passes and 257
      // throws.
      if ( nverts > capverts || nindices > capindices )
         throw new ArgumentOutOfRangeException(
            $"MeshPatch.SetActiveSize({nverts}, {nindices}) exceeds allocated capacity ({capverts}, {capindices})" );

      // The counts are stored before the storage is notified, so UpdatePatchMeshData sees the new
      // sizes.
      mesh.nverts = nverts;
      mesh.nindices = nindices;

      storage.UpdatePatchMeshData( this );
   }

   public MappedMemory MapPositions() => mesh[VertexChannels.Position].buffer.Map();

   public MappedMemory MapNormals() => mesh[VertexChannels.Normal].buffer.Map();

   public MappedMemory MapTexCoord01() => mesh[VertexChannels.TexCoord01].buffer.Map();

   public MappedMemory MapColors() => mesh[VertexChannels.Color].buffer.Map();

   public MappedMemory MapIndices() => mesh.indexBuffer.Map();

   /// <summary>
   /// Returns the patch to the storage it came from rather than releasing the mesh directly.
   /// </summary>
   public void Dispose() => storage.FreePatch( this );

}
