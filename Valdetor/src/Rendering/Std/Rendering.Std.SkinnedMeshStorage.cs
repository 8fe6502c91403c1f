/*
 * Packs the geometry of skinned models into shared GPU buffers: six per-channel vertex buffers,
 * one index buffer and a table of per-model ranges. AddModel checks for a free model slot and
 * enough space, then appends the model right after the previous one. WriteModel walks its
 * submeshes, copying each vertex channel through gw and gy and the rebased indices through gx. It
 * then stores the model's first vertex, first index and counts in both the models list and the
 * mesh-info buffer at the model's index. Init must run first: it creates the buffers and puts an
 * empty model with zero ranges in slot 0, which the append logic uses as its starting point.
 */
using Ellatix.Collections;
using Ellatix.Dev.Resources;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using System;

namespace Valdetor.Rendering.Std
{
    public class SkinnedMeshStorage : IDisposable, ISkinnedModelStorage
    {
        private DeviceEx Device => BVR.Device;
        /// <summary>
        /// Registered by Init as slot 0 with default info, so the first real model starts after a
        /// zero range.
        /// </summary>
        public static SkinnedModel EmptyModel = new("meshStorage-emptyModel");

        /// <summary>
        /// Holds one SkinnedModelData per model slot, indexed by modelidx and sized by
        /// meshInstanceCapacity.
        /// </summary>
        public BufferView bfrMeshInfos;
        public BufferView bfrIndexStorage;
        //..............................................................SSBO.MODELS

        public BufferView[] bfrMeshStorage;

        /// <summary>
        /// Ranges of one model in the shared buffers: i0 and nindices count ints in the index
        /// buffer, and v0 and nverts count vertex slots in each channel buffer. The mesh-info
        /// buffer holds records in this layout.
        /// </summary>
        public struct SkinnedModelData
        {
            public int i0;
            public int nindices;
            public int v0;
            public int nverts;
        }
        /// <summary>
        /// modelidx is the model's slot in the mesh-info buffer; fUpdated is the newest submesh
        /// fUpdated at the time the model was written.
        /// </summary>
        public struct SkinnedModelInfo
        {
            public SkinnedModelData smData;
            public int modelidx;
            public ulong fUpdated;
        }
        /// <summary>
        /// Kept in append order, so the last entry's range ends where the next model starts.
        /// </summary>
        public DictList<SkinnedModel, SkinnedModelInfo> models = new();

        readonly string name;
        /// <summary>
        /// Vertex slots per channel buffer; the index buffer holds three times as many ints.
        /// </summary>
        public readonly int meshStoreVertsCapacity;
        /// <summary>
        /// Maximum number of entries in models, counting those registered by Init.
        /// </summary>
        public readonly int meshInstanceCapacity;

        public SkinnedMeshStorage(string name, int meshStoreVertsCapacity, int meshInstanceCapacity)
        {
            this.name = name;
            this.meshStoreVertsCapacity = meshStoreVertsCapacity;
            this.meshInstanceCapacity = meshInstanceCapacity;
        }

        public SkinnedMeshStorage Init()
        {
            // Shared template: each channel buffer holds one float4 per vertex slot in
            // host-visible, coherent memory, so mapped writes need no flush. The variants below
            // change only size or usage.
            var bfrInfo = new BufferEx.CreateInfo()
            {
                Name = name + "-skinnedMeshStorage",
                BufferUsage = VkBufferUsageFlags.STORAGE_BUFFER | VkBufferUsageFlags.VERTEX_BUFFER,
                AllocPreferredProperties = VkMemoryPropertyFlags.DEVICE_LOCAL,
                AllocRequiredProperties = VkMemoryPropertyFlags.HOST_VISIBLE | VkMemoryPropertyFlags.HOST_COHERENT,
                BufferSize = ByteSize.Of<float4>() * meshStoreVertsCapacity,
            };
            // Array position is the buffer id that WriteMesh passes to gw and gy, so this order
            // must match those calls.
            bfrMeshStorage =
            [
                Device.CreateBufferView(bfrInfo).DebugKnownAs(name + "-skinnedMesh-meshVerts"), //positions
                Device.CreateBufferView(bfrInfo).DebugKnownAs(name + "-skinnedMesh-meshNorms"), //normals
                Device.CreateBufferView(bfrInfo).DebugKnownAs(name + "-skinnedMesh-meshUV01"), //uvs
                Device.CreateBufferView(bfrInfo).DebugKnownAs(name + "-skinnedMesh-meshColors"), //colors

                Device.CreateBufferView(bfrInfo with { BufferSize = ByteSize.Of<ushort4>() * meshStoreVertsCapacity }).DebugKnownAs(name + "-skinnedMesh-meshJointIndices"), //indices
                Device.CreateBufferView(bfrInfo with { BufferSize = ByteSize.Of<float4>() * meshStoreVertsCapacity }).DebugKnownAs(name + "-skinnedMesh-meshJointWeights"), //weights
            ];

            // Capacity is three indices per vertex slot, so a model needing more than that is
            // not added.
            bfrIndexStorage = Device.CreateBufferView(bfrInfo with
            {
                BufferUsage = VkBufferUsageFlags.INDEX_BUFFER | VkBufferUsageFlags.STORAGE_BUFFER,
                BufferSize = ByteSize.Of<int>() * 3 * meshStoreVertsCapacity,
            }).DebugKnownAs(name + "-skinnedMesh-meshIndices");

            var bfrMeshInfosInfo = new BufferEx.CreateInfo()
            {
                Name = name + "-skinnedMesh-meshInfos",
                BufferSize = ByteSize.Of<SkinnedModelData>() * meshInstanceCapacity,
                BufferUsage = VkBufferUsageFlags.STORAGE_BUFFER,
                AllocRequiredProperties = VkMemoryPropertyFlags.HOST_VISIBLE | VkMemoryPropertyFlags.HOST_COHERENT,
                AllocPreferredProperties = VkMemoryPropertyFlags.DEVICE_LOCAL,
            };
            bfrMeshInfos = Device.CreateBufferView(bfrMeshInfosInfo).DebugKnownAs(name + "-skinnedMesh-meshInfosSSBO");

            // AddModel and FitsStorage read the last entry, so this zero-range entry gives the
            // first real model a start of 0.
            models.Add(EmptyModel, new());
            
            // Clears the first mesh-info record to match the zero range of slot 0.
            using (var memMeshInfo = bfrMeshInfos.Map())
                memMeshInfo.As<SkinnedModelData>() = new();

            return this;
        }

        public void Dispose()
        {
            bfrIndexStorage.Dispose();
            foreach (var b in bfrMeshStorage)
                b.Dispose();
        }

        /// <summary>
        /// Silently ignores a null model, a model already added, a full model table, or a model
        /// whose vertices or indices do not fit; nothing is written in those cases.
        /// </summary>
        public void AddModel(SkinnedModel? skinnedModel)
        {
            if (skinnedModel == null || models.ContainsKey(skinnedModel)
                || models.Count >= meshInstanceCapacity || !FitsStorage(skinnedModel))
                return;

            // modelidx is the count before adding, so it equals the new entry's position.
            models.Add(skinnedModel,
                new SkinnedModelInfo()
                {
                    modelidx = models.Values.Count,
                    fUpdated = 0,
                });

            int v0 = 0, i0 = 0;
            if (models.Count > 1)
            {
                // ^2 is the previous model, now that the new one is last. For example, a previous
                // range of v0=100, nverts=50, i0=300, nindices=150 starts this model at vertex 150
                // and index 450.
                var last = models.Values[^2].smData;
                v0 = last.v0 + last.nverts;
                i0 = last.i0 + last.nindices;
            }
            WriteModel(i0, v0, skinnedModel);
        }

        private bool FitsStorage(SkinnedModel model)
        {
            // Needs at least one entry, which Init provides. The sums are 64-bit so large counts
            // cannot wrap; for example, with capacity 1000, a previous end at vertex 950 and a
            // 60-vertex model give 1010, so the model is rejected.
            var last = models.Values[^1].smData;
            long nverts = 0, nindices = 0;
            foreach (SkinnedMesh skinnedMesh in model.skinnedMeshes)
            {
                // Submeshes without a mesh add nothing, matching how WriteModel skips them.
                if (skinnedMesh?.mesh == null)
                    continue;
                nverts += skinnedMesh.mesh.nverts;
                nindices += skinnedMesh.mesh.nindices;
            }
            return (long)last.v0 + last.nverts + nverts <= meshStoreVertsCapacity
                && (long)last.i0 + last.nindices + nindices <= 3L * meshStoreVertsCapacity;
        }

        /// <summary>
        /// Copies one vertex channel of a submesh into channel buffer iBfr starting at vertex v0,
        /// using that channel's stride. If the mesh lacks the channel, the same byte range is
        /// zero-filled instead.
        /// </summary>
        unsafe void gw(int v0, SkinnedMesh sm, int iBfr, VertexChannels ch)
        {
            if (sm.mesh.channels.HasFlag(ch))
            {
                using (var memData = sm.mesh[ch].buffer.Map())
                using (var memMesh = bfrMeshStorage[iBfr].Map())
                {
                    var stride = VertexChannel.GetStride(ch);
                    Mem.Copy(memData.MapPtr, memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride);
                }
            }
            else
            {
                using (var memMesh = bfrMeshStorage[iBfr].Map())
                {
                    var stride = VertexChannel.GetStride(ch);
                    Mem.Fill(memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride, 0);
                }
            }
        }
        /// <summary>
        /// Copies a submesh's indices to index position i0, adding v0 to each; the source is read
        /// as 32-bit ints.
        /// </summary>
        unsafe void gx(int i0, int v0, SkinnedMesh sm)
        {
            using (var memData = sm.mesh.indexBuffer.Map())
            using (var memIndex = bfrIndexStorage.Map())
            {
                int* indexData = (int*)memData.MapPtr;
                int* indexMesh = (int*)memIndex.MapPtr.Offset(i0 * ByteSize.Of<int>());
                for (int i = 0; i < sm.mesh.nindices; ++i)
                    indexMesh[i] = indexData[i] + v0;
            }
        }
        /// <summary>
        /// Copies joint indices (one ushort4 per vertex) or joint weights (one float4 per vertex)
        /// from the submesh's skinning data into channel buffer iBfr at v0. With no skinning data,
        /// or a null array for that channel, the range is zero-filled.
        /// </summary>
        unsafe void gy(int v0, SkinnedMesh sm, int iBfr, MeshSkinningData.SkinningChannels ch)
        {
            using var memMesh = bfrMeshStorage[iBfr].Map();
            if (sm.SkinningData == null)
            {
                var stride = ch == MeshSkinningData.SkinningChannels.JointIndicies ? ByteSize.Of<ushort4>() : ByteSize.Of<float4>();
                Mem.Fill(memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride, 0);
            }
            else
            {
                if (ch == MeshSkinningData.SkinningChannels.JointIndicies && sm.SkinningData.jointIndicies != null)
                {
                    var stride = ByteSize.Of<ushort4>();
                    unsafe
                    {
                        // The array is pinned so its address stays fixed during the copy.
                        fixed (ushort4* ptr = sm.SkinningData.jointIndicies)
                            Mem.Copy(ptr, memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride);
                    }
                }
                else if (ch == MeshSkinningData.SkinningChannels.JointWeights && sm.SkinningData.jointWeights != null)
                {
                    var stride = ByteSize.Of<float4>();
                    unsafe
                    {
                        fixed (float4* ptr = sm.SkinningData.jointWeights)
                            Mem.Copy(ptr, memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride);
                    }
                }
                else
                {
                    var stride = ch == MeshSkinningData.SkinningChannels.JointIndicies ? ByteSize.Of<ushort4>() : ByteSize.Of<float4>();
                    Mem.Fill(memMesh.MapPtr.Offset(v0 * stride), sm.mesh.nverts * stride, 0);
                }
            }
        }

        void WriteMesh(int iHead, int vModelHead, int vMeshHead, SkinnedMesh skinnedMesh)
        {
            // Buffer ids 0 to 5 follow the array order built in Init.
            gw(vMeshHead, skinnedMesh, 0, VertexChannels.Position);
            gw(vMeshHead, skinnedMesh, 1, VertexChannels.Normal);
            gw(vMeshHead, skinnedMesh, 2, VertexChannels.TexCoord01);
            gw(vMeshHead, skinnedMesh, 3, VertexChannels.Color);

            gy(vMeshHead, skinnedMesh, 4, MeshSkinningData.SkinningChannels.JointIndicies);
            gy(vMeshHead, skinnedMesh, 5, MeshSkinningData.SkinningChannels.JointWeights);

            // Indices are rebased to the model's first vertex, not to the start of the buffer. For
            // example, in a model at vertex 150 whose second submesh starts at 190, that submesh's
            // index 5 is stored as 45.
            var vOffset = vMeshHead - vModelHead;
            gx(iHead, vOffset, skinnedMesh);
        }
        /// <summary>
        /// Writes each submesh right after the previous one in both vertex and index space, then
        /// stores the start positions and totals as the model's range and copies that range to the
        /// model's mesh-info slot. A null or unregistered model is ignored.
        /// </summary>
        void WriteModel(int iHead, int vHead, SkinnedModel? model)
        {
            if (model == null || !models.ContainsKey(model))
                return;

            int vMesh = vHead; //current write pos for the model's mesh-vertex range
            int iIndx = iHead;

            int nverts = 0;
            int nindices = 0;
            ulong newestUpdate = 0;

            foreach (SkinnedMesh skinnedMesh in model.skinnedMeshes)
            {
                if (skinnedMesh?.mesh == null)
                    continue;

                WriteMesh(iIndx, vHead, vMesh, skinnedMesh);
                nverts += skinnedMesh.mesh.nverts;
                nindices += skinnedMesh.mesh.nindices;

                vMesh += skinnedMesh.mesh.nverts;
                iIndx += skinnedMesh.mesh.nindices;

                newestUpdate = Math.Max(newestUpdate, skinnedMesh.mesh.fUpdated);
            }

            var iModel = models[model];
            iModel.fUpdated = newestUpdate;
            iModel.smData = new SkinnedModelData
            {
                i0 = iHead,
                nindices = nindices,

                v0 = vHead,
                nverts = nverts,
            };

            // The mesh-info buffer is mapped only for this write and released right after.
            using (var memMeshInfo = bfrMeshInfos.Map())
                memMeshInfo.Offset(ByteSize.Of<SkinnedModelData>(iModel.modelidx)).As<SkinnedModelData>()
                = iModel.smData;

            // Stored back because the info was changed through a local copy.
            models.Set(model, iModel, addIfMissing: false);
        }

        public void OnImGui()
        {
            // Shows the registered model count, including entries added by Init, next to the
            // vertex capacity.
            ImGui.Text($$"""Meshes: {{models.Count}}/{{meshStoreVertsCapacity}}""");
        }
    }
}
