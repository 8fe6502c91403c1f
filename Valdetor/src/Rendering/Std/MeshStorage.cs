using CommunityToolkit.HighPerformance;
using Ellatix.ImGuiApi;
using System.Runtime.CompilerServices;
using Ellatix;
using Ellatix.Collections;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Microsoft.Extensions.Logging;
using Valdetor;
using Valdetor.util;

namespace Valdetor.Rendering.Std;

/// Stores meshes, created from sRT.VERTEX_BUFFER bfrMeshInfos, sRT.vkBufferViews.
/// * Distributes mesh data from bfrMeshInfos onto several `bufferViews` views, purely to save on memory...
/// * Stores indices in bfrIndexStorage.
public class MeshStorage(string name, int meshStoreVertsCapacity, int meshStoreIndicesCapacity, int meshInstanceCapacity) : IDisposable, IMeshStorage
{
    /// Invoked when a mesh is relocated because it grew too large (NOT when added or removed -  in which case relocation is implied)
    /// the indices of other meshes may also be affected but will NOT trigger this.
    /// Useful for caches that store draw calls for example.
    /// Meshes are only relocated when added via updatemesh.
    public event Action<MeshRelocation>? MeshRelocated;
    
    public struct MeshInfo
    {
        public int meshidx;
        public MeshData meshData;
        public ulong fUpdated;
    }

    public readonly record struct MeshRelocation(Mesh Mesh, int OldMeshIdx, int NewMeshIdx);

    public BufferView bfrMeshInfos;
    public BufferView bfrIndexStorage;

    public BufferView[] bfrMeshStorage;
    
    public DictList<Mesh, MeshInfo> meshes = new();

    readonly string name = name;

    public readonly int meshStoreVertsCapacity = meshStoreVertsCapacity;
    public readonly int meshStoreIndicesCapacity = meshStoreIndicesCapacity;
    public readonly int meshInstanceCapacity = meshInstanceCapacity;
    
    public ByteSize TotalSize
    {
        get
        {
            var totalsize = ByteSize.Zero;
            totalsize += bfrMeshInfos.BufferSize;
            totalsize += bfrIndexStorage.BufferSize;
            foreach (var bfr in bfrMeshStorage)
                totalsize += bfr.BufferSize;
            return totalsize;
        }
    }

    string? imguiHeader = null;
    
    DeviceEx Device => BVR.Device;
    
    public MeshStorage Init()
    {
        var info = new BufferEx.CreateInfo
        {
            BufferUsage = VkBufferUsageFlags.VertexBuffer | VkBufferUsageFlags.StorageBuffer,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            BufferSize = ByteSize.Of<float4>() * meshStoreVertsCapacity, // v0,v1,v2,v3
            Name = name + "-meshStrVerts"
        };

        // Order matters: gr and MakeVertChannelBView address these by index 0..3 as position,
        // normal, texcoord, color.
        bfrMeshStorage =
        [
            Device.CreateBufferView(info).DebugKnownAs(name + "-meshStrVerts"),
            Device.CreateBufferView(info).DebugKnownAs(name + "-meshStrNorms"),
            Device.CreateBufferView(info).DebugKnownAs(name + "-meshStrUV01"),
            Device.CreateBufferView(info).DebugKnownAs(name + "-meshStrColors")
        ];

        info.BufferUsage = VkBufferUsageFlags.IndexBuffer | VkBufferUsageFlags.StorageBuffer;
        info.BufferSize = ByteSize.Of<int>() * meshStoreIndicesCapacity;
        bfrIndexStorage =
            Device.CreateBufferView(info).DebugKnownAs(name + "-meshStrIndices");

        bfrMeshInfos = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = name + "-meshStrInfos",
            BufferSize = ByteSize.Of<MeshData>() * meshInstanceCapacity,
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal
        }).DebugKnownAs(name + "-meshStrInfosSSBO");
        
        // Slot 0 is reserved for EmptyMesh with zeroed MeshData, so real meshes start at index 1
        // and a zero index reads as an empty draw.
        meshes.Add(EmptyMesh, default);
        
        using var stage = bfrMeshInfos.Map();
        // Zeroes the first MeshData row so slot 0 holds zero offsets and counts on the GPU.
        stage.As<MeshData>() = default;
        
        return this;
    }

    // brute force just rebuild the entire mesh and copy all the buffers.
    // this would work for now.
    public void AddMesh(Mesh mesh)
    {
        if (mesh == null) return;
        lock (meshes)
        {
            if (meshes.ContainsKey(mesh))
            {
                Log.Error($"Mesh '{mesh.name}' is already added to the storage. ");
                return;
            }
        
            // meshidx is the row in bfrMeshInfos, so it must stay below meshInstanceCapacity for
            // the mapped write in WriteMesh to land inside the buffer.
            meshes.Add(mesh, new MeshInfo(){meshidx = NextMeshIdx(), fUpdated = 0 });
            var vHead = 0;
            var iHead = 0;
            if (meshes.Count > 1)
            {
                // The new entry is already appended, so [^2] is the previous tail; the new mesh is
                // packed right after it. With only the empty mesh present, Count is 2 and the
                // empty mesh's zero extents give heads of 0.
                var last = meshes.Values[^2].meshData;
                vHead = last.v0 + last.nverts; 
                iHead = last.i0 + last.nindices; 
            }
            
            if (!Fits(meshes[mesh].meshidx, vHead, mesh.nverts, iHead, mesh.nindices))
            {
                meshes.Remove(mesh);
                Log.Error($"Mesh '{mesh.name}' does not fit in the storage. ");
                return;
            }
            
            WriteMesh(iHead, vHead, mesh);
        }
    }

    public void UpdateMesh(Mesh mesh)
    {
        if (mesh == null) return;
        lock (meshes)
        {
        if (!meshes.ContainsKey(mesh)) return;

        var info = meshes[mesh];
        var minfo = info.meshData;
        // Growth in either count needs a new slot, because writing in place would spill into the
        // next mesh's range.
        if (mesh.nverts > minfo.nverts || mesh.nindices > minfo.nindices)
        {
            // realloc! not great but... 
            var oldMeshIdx = info.meshidx;
            // Removing and re-adding places the mesh after the current tail, possibly with a new
            // meshidx; its old vertex and index ranges are not reused here.
            RemoveMesh(mesh);
            AddMesh(mesh);
            if (!meshes.ContainsKey(mesh)) return;
            var newMeshIdx = meshes[mesh].meshidx;
            // Only a changed index is reported; other meshes whose indices shift are not notified.
            if (newMeshIdx != oldMeshIdx)
                MeshRelocated?.Invoke(new MeshRelocation(mesh, oldMeshIdx, newMeshIdx));
        }
        else
            WriteMesh(minfo.i0, minfo.v0, mesh);
        }
    }

    public void RemoveMesh(Mesh mesh)
    {
        if (mesh == null) return;
        lock (meshes)
        {
            if (!meshes.ContainsKey(mesh)) return;
            meshes.Remove(mesh);
        }
    }

    /// <summary>
    /// Whether a mesh at row meshidx with these vertex and index ranges stays inside the buffers.
    /// </summary>
    private bool Fits(int meshidx, int vHead, int nverts, int iHead, int nindices)
        => meshidx < meshInstanceCapacity && vHead + nverts <= meshStoreVertsCapacity
            && iHead + nindices <= meshStoreIndicesCapacity;

    private int NextMeshIdx()
    {
        for (var idx = 1; ; idx++)
        {
            var used = false;
            foreach (var v in meshes.Values)
                if (v.meshidx == idx) { used = true; break; }
            if (!used) return idx;
        }
    }
    
    /// intended to be called only by the mesh vertex uploader? Because theres no bck/forward indexing to ensure mesh instances remain valid.
    public void WriteMesh(int iHead, int vHead, Mesh mesh)
    {
        if (mesh == null || !meshes.ContainsKey(mesh))
            return;
        
        // Channels the mesh lacks are zero-filled so stale data from an earlier mesh does not show
        // through.
        gr(vHead, mesh, 0, VertexChannels.Position);
        gr(vHead, mesh, 1, VertexChannels.Normal);
        gr(vHead, mesh, 2, VertexChannels.TexCoord01);
        gr(vHead, mesh, 3, VertexChannels.Color);
        
        gs(iHead, mesh);

        {
            // MeshInfo is a struct, so this is a copy; it must be written back with Set below.
            var info = meshes[mesh];
            info.fUpdated = mesh.fUpdated;
            info.meshData = new MeshData
            {
                i0 = iHead,
                nindices = mesh.nindices,
                v0 = vHead,
                nverts = mesh.nverts
            };
            
            // The GPU row is written at meshidx * sizeof(MeshData); e.g. meshidx 3 with a 16-byte
            // MeshData writes at byte 48.
            using (var stage = bfrMeshInfos.Map()) 
                stage.Offset(ByteSize.Of<MeshData>((ElementCount)info.meshidx))
                    .As<MeshData>() = info.meshData;

            meshes.Set(mesh, info); // remember to update because of `{ get; set; }` and mutability!
        }
    }

    /// Low level function that does not trigger other mesh storage writes (and does not automatically dispose of the Mesh object).
    /// nverts, nindices is the capacity to reserve for this buffered mesh instance (in terms of vertices and indices, respectively).
    public Mesh CreateBufferedMesh(string name, int nverts, int nindices)
    {
        VertexChannel MakeVertChannelBView(int v0, int l, int iBfr, VertexChannels ch)
        {
            var stride = VertexChannel.GetStride(ch);
            var bfr = bfrMeshStorage[iBfr];
            
            // A sub-view onto the shared buffer rather than a separate allocation; byte offset is
            // v0*stride and length l*stride.
            var bfrview =
                new BufferView(new BufferAllocationInfo(bfr.VkBuffer, v0 * stride, l * stride, bfr.BufferUsage, bfr.AllocationInfo))
                    .DebugKnownAs(name + $"-meshStrVerts-{ch}");
            return new VertexChannel
            {
                Channel = ch,
                stride = stride,
                buffer = bfrview
            };
        }

        BufferView MakeIndexBView(int i0, int q)
        {
            var stride = ByteSize.Of<int>();
            var bfr = bfrIndexStorage;
            return new BufferView(
                new BufferAllocationInfo(bfr.VkBuffer, i0 * stride, q * stride, bfr.BufferUsage, bfr.AllocationInfo));
        }
        
        var m = new Mesh(name)
        {
            nverts = nverts,
            capverts = nverts,
            nindices = nindices,
            capindices = nindices,
            
            channels = VertexChannels.Position | VertexChannels.Normal | VertexChannels.Color | VertexChannels.TexCoord01,
            indexType = VkIndexType.Uint32,
        };

        var vHead = 0;
        var iHead = 0;
        // Count is at least 1 because Init adds EmptyMesh; greater than 1 means a real mesh
        // precedes this one.
        if (meshes.Count > 1)
        {
            // Unlike AddMesh the new mesh is not added yet, so [^1] is the current tail. Example:
            // tail v0=100, nverts=50 gives vHead=150.
            var last = meshes.Values[^1].meshData;
            vHead = last.v0 + last.nverts; 
            iHead = last.i0 + last.nindices; 
        }

        MeshInfo info = new MeshInfo()
        {
            meshidx = NextMeshIdx(),
            meshData = new MeshData
            {
                i0 = iHead,
                nindices = m.nindices,
                v0 = vHead,
                nverts = m.nverts
            },
            fUpdated = 0,
        };
        if (!Fits(info.meshidx, vHead, nverts, iHead, nindices))
            throw new InvalidOperationException($"Mesh '{name}' does not fit in the storage.");
        // The GPU row is written before the mesh is added to the dictionary; meshidx is the lowest
        // row not used by another mesh.
        using (var stage = bfrMeshInfos.Map()) 
            stage.Offset(ByteSize.Of<MeshData>((ElementCount)info.meshidx)).As<MeshData>() = info.meshData;

        meshes.Add(m, info);
        
        m[VertexChannels.Position] = MakeVertChannelBView(vHead, nverts, 0, VertexChannels.Position);
        m[VertexChannels.Normal] = MakeVertChannelBView(vHead, nverts, 1, VertexChannels.Normal);
        m[VertexChannels.TexCoord01] = MakeVertChannelBView(vHead, nverts, 2, VertexChannels.TexCoord01);
        m[VertexChannels.Color] = MakeVertChannelBView(vHead, nverts, 3, VertexChannels.Color);
        m.indexBuffer = MakeIndexBView(iHead, nindices);

        return m;
    }
        
    /// low level function to allocate a buffered mesh (from VRAM) and expose a staging buffer for the caller to write to
    /// staging buffer is flushed when Dispose is called, or manually.
    /// Mesh will be patched under the specified name. Will be disposed alongside the mesh itself.
    public MeshPatch AllocatePatch(string name, int nverts, int nindices)
    {
        lock (meshes)
        {
        
            // The lock covers CreateBufferedMesh, which reads the tail and appends without locking
            // itself.
            return new MeshPatch(CreateBufferedMesh(name, nverts, nindices), this);
        }
    }

    /// Update buffered mesh metadata (MeshData struct) on the GPU.
    internal void UpdatePatchMeshData(MeshPatch patch)
    {
        lock (meshes)
        {
            // Only the counts change; offsets stay, so the patch must not exceed the capacity
            // reserved at allocation.
            var minfo = meshes[patch.mesh];
            minfo.meshData.nverts = patch.mesh.nverts;
            minfo.meshData.nindices = patch.mesh.nindices;
            meshes.Set(patch.mesh, minfo);
            using var stage = bfrMeshInfos.Map();
            stage.Offset(ByteSize.Of<MeshData>((ElementCount)minfo.meshidx)).As<MeshData>() = minfo.meshData;
        }
    }
    
    /// call with caution, ensure that the mesh has already been unbound from a RenderObject or any relevant structures.
    internal void FreePatch(MeshPatch patch)
    {
        lock (meshes)
        {
            // Freed space is not compacted, so later meshes keep their offsets.
            RemoveMesh(patch.mesh);
        }
    }

    public void Dispose()
    {
        // bfrMeshInfos is not disposed here.
        bfrIndexStorage.Dispose();
        foreach (var bfr in bfrMeshStorage)
            bfr.Dispose();
    }

    public static Mesh EmptyMesh = new Mesh("meshStorage-emptyMesh");

    public void OnImGui()
    {
        imguiHeader ??= $"MeshStorage '{name}'";
        
        if (ImGui.CollapsingHeader(imguiHeader))
        {
            int maxvertex = 0;
            int maxindex = 0;
            foreach (var m in meshes.Values)
            {
                // Usage is the furthest end of any range, not the sum, so gaps left by removed
                // meshes count as used.
                maxvertex = Math.Max(maxvertex, m.meshData.v0 + m.meshData.nverts);
                maxindex = Math.Max(maxindex, m.meshData.i0 + m.meshData.nindices);
            }
            ImGui.Text($"Meshes:  {meshes.Count}/{meshInstanceCapacity}");
            ImGui.Text($"Verts:   {maxvertex}/{meshStoreVertsCapacity}");
            ImGui.Text($"Indices: {maxindex}/{meshStoreIndicesCapacity}");

            ImGui.Text($"VRAM: {TotalSize.ToHumanString()}");
            // Assumes Init has run, since bfrMeshStorage[0] must exist.
            ImGui.Text($"  vertex channels: {bfrMeshStorage.Length} x {bfrMeshStorage[0].BufferSize.ToHumanString()}");
            ImGui.Text($"  indices: {bfrIndexStorage.BufferSize.ToHumanString()}");
            ImGui.Text($"  mesh infos: {bfrMeshInfos.BufferSize.ToHumanString()}");
        }
    }

    void gr(int v0, Mesh m, int iBfr, VertexChannels ch)
    {
        if (m.channels.HasFlag(ch))
        {
            using var inf = m[ch].buffer.Map();
            using var bfr = bfrMeshStorage[iBfr].Map();
            var stride = VertexChannel.GetStride(ch);
            // Copies nverts*stride bytes from the mesh's own channel buffer to offset v0*stride in
            // the shared buffer.
            Mem.Copy(inf.MapPtr, bfr.MapPtr.Offset(v0 * stride), m.nverts * stride);
        }
        else
        {
            using var bfr = bfrMeshStorage[iBfr].Map();
            var stride = VertexChannel.GetStride(ch);
            Mem.Fill(bfr.MapPtr.Offset(v0 * stride), m.nverts * stride, 0);
        }
    }

    void gs(int i0, Mesh m)
    {
        using var inf = m.indexBuffer.Map();
        using var bfr = bfrIndexStorage.Map();
        Log.Trace("gs");
        var stride = ByteSize.Of<int>();
        // Indices are copied unchanged, so they remain relative to the mesh and are offset by v0
        // elsewhere when drawing.
        Mem.Copy(inf.MapPtr, bfr.MapPtr.Offset(i0 * stride), m.nindices * stride);
    }

    /// <summary>
    /// Field layout is read by the GPU as the mesh info table, so order and size must match the
    /// shader side.
    /// </summary>
    public struct MeshData
    {
        public int i0;
        public int nindices;
        public int v0;
        public int nverts;
    }
}
