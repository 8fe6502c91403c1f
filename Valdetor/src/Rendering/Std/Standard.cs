/*
 * Manages per-mesh GPU data and the lit-mesh graphics pipeline that draws it. StdLitMeshPipeline
 * gives each registered Mesh a host-visible uniform buffer and a descriptor set from its own pool,
 * and keeps both in a StdModelData stored by value in a dictionary. Sync rewrites a mesh's uniform
 * only when its fUpdated counter passes the one last written. RenderAll binds the shared camera,
 * light and texture sets once, then per mesh binds set 3, pushes a float matrix and issues an
 * indexed draw. Build must run before RenderAll, and Dispose frees the per-mesh sets before
 * destroying the pool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using static Valdetor.BVR;

namespace Valdetor.Rendering.Std
{
    /// <summary>
    /// Packs a double-precision transform into one float4x4, with the translation split into a hi
    /// and a lo part.
    /// </summary>
    public struct StdPackedTransform
    {
        public float4x4 trf_packed;

        /// <summary>
        /// The upper 3x3 comes from the float cast of l2w; the lo translation goes into the W
        /// column of rows X, Y and Z, and the hi translation into the XYZ of row W.
        /// </summary>
        public static StdPackedTransform Pack(double4x4 l2w)
        {
            (float4 hi, float4 lo) posParts = VectorMath.GetSplitHiLoW(l2w);
            float4x4 rt = VectorMath.AsFloat4x4(l2w);
            rt.X.W = posParts.lo.X;
            rt.Y.W = posParts.lo.Y;
            rt.Z.W = posParts.lo.Z;
            rt.W.X = posParts.hi.X;
            rt.W.Y = posParts.hi.Y;
            rt.W.Z = posParts.hi.Z;
            return new() { trf_packed = rt};
        }

        /// <summary>
        /// Reverses Pack: the W column of rows X, Y and Z is zeroed, and row W becomes hi + lo
        /// added in double. For example, hi.X = 1000 and lo.X = 0.25 give W.X = 1000.25, and W.W is
        /// always 1.
        /// </summary>
        public double4x4 Recompose()
        {
            double4x4 rt = VectorMath.AsDouble4x4(trf_packed);
            rt.X.W = 0;
            rt.Y.W = 0;
            rt.Z.W = 0;

            float4 loW = new float4(trf_packed.X.W, trf_packed.Y.W, trf_packed.Z.W, 0);
            double4 hiW = VectorMath.AsDouble4(new float4(trf_packed.W.X, trf_packed.W.Y, trf_packed.W.Z, 1)) + VectorMath.AsDouble4(loW);

            rt.W = hiW;

            return rt;
        }

        /// <summary>
        /// Returns the 3x3 block plus the hi and lo translations read from the same slots Pack
        /// wrote.
        /// </summary>
        public (float3x3 m3, float3 pHi, float3 pLo) GetParts()
        {
            return (new float3x3(trf_packed.X.XYZ, trf_packed.Y.XYZ, trf_packed.Z.XYZ),
                new(trf_packed.W.X, trf_packed.W.Y, trf_packed.W.Z),
                new(trf_packed.X.W, trf_packed.Y.W, trf_packed.Z.W)
                );
        }
    }

    public struct StdLightData
    {
        /// <summary>
        /// Counter value passed to the last successful WriteLightData.
        /// </summary>
        public ulong fUpdated;
        public BufferEx lightData;
        public VkDescriptorSet dsLightData;

        /// <summary>
        /// Maps the buffer and copies the whole struct in. Because this is a struct method, a
        /// caller holding a copy must store it back or the new fUpdated is lost.
        /// </summary>
        public void WriteLightData(LightData lightData, ulong fUpdated)
        {
            if (this.lightData.IsNull())
            {
                throw new InvalidOperationException("Light data buffer is not initialized.");
            }

            using (MappedMemory mem = this.lightData.Map<BufferEx>())
            {
                mem.As<LightData>() = lightData;
            }

            this.fUpdated = fUpdated;
        }
    }

    public struct StdModelData
    {
        public ulong fLastUpdate;
        public StdModelParams modelParams;
        public BufferEx uniformModelParams;
        public VkDescriptorSet dsModelData;

        /// <summary>
        /// Writes the uniform and keeps a CPU copy of the params. Like WriteLightData, this mutates
        /// only the copy it is called on.
        /// </summary>
        public void WriteModelParams(StdModelParams modelParams, ulong fUpdated)
        {
            if (uniformModelParams.IsNull())
            {
                throw new InvalidOperationException("Uniform model parameters buffer is not initialized.");
            }

            using (MappedMemory mem = uniformModelParams.Map<BufferEx>())
            {
                mem.As<StdModelParams>() = modelParams;
            }

            this.modelParams = modelParams;

            this.fLastUpdate = fUpdated;
        }
    }

    public class StdLitMeshPipeline : StdPipeline, IDisposable, IMeshStorage
    {
        /// <summary>
        /// Holds StdModelData by value, so every change to an entry must be written back through
        /// the indexer.
        /// </summary>
        public Dictionary<Mesh, StdModelData> meshes = [];

        public StdLitMeshPipeline(DescriptorSetLayoutEx dslCamera, DescriptorSetLayoutEx dslTextures, DescriptorSetLayoutEx dslLights)
        {
            DeviceEx device = Device;

            //model data
            {
                // Layout for set 3: one uniform buffer at binding 0, read by both stages.
                var modelParamsBinding = new VkDescriptorSetLayoutBinding
                {
                    Binding = 0,
                    DescriptorCount = 1,
                    DescriptorType = VkDescriptorType.UniformBuffer,
                    StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment
                };
                var modelParamsCreateInfo = new DescriptorSetLayoutEx.CreateInfo
                {
                    Bindings = MemoryMarshal.CreateSpan(ref modelParamsBinding, 1)
                };
                dslModelData = device.CreateDescriptorSetLayout(modelParamsCreateInfo);

                var poolSize = new VkDescriptorPoolSize()
                {
                    Type = VkDescriptorType.UniformBuffer,
                    DescriptorCount = 2048
                };
                // FreeDescriptorSet is required because RemoveMesh returns single sets to the
                // pool. At most 2048 meshes can hold a set at once.
                var dscPoolCreateInfo = new DescriptorPoolEx.CreateInfo
                {
                    MaxSets = 2048, 
                    PoolSizes = MemoryMarshal.CreateSpan(ref poolSize, 1),
                    Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet //enables descriptor set freeing
                };

                dscPool = device.CreateDescriptorPool(dscPoolCreateInfo);
            }

            //pipeline layout
            {
                DeviceEx device2 = Device;
                // The order here fixes the set numbers used in RenderAll: camera 0, lights 1,
                // textures 2, model data 3. This differs from the constructor's parameter order.
                ReadOnlySpan<VkDescriptorSetLayout> setLayouts = [dslCamera, dslLights, dslTextures, dslModelData];
                // One float4x4 of push constants, filled per draw in RenderAll.
                var pcRanges = new VkPushConstantRange
                {
                    Offset = ByteSize.Zero,
                    Size = ByteSize.Of<float4x4>(),
                    StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment
                };
                PipelineLayout = device2.CreatePipelineLayout(setLayouts, [pcRanges]);
            }
        }

        public unsafe override void Build()
        {
            // Two float4 attributes, one per vertex binding; RenderAll binds the Position buffer
            // to binding 0 and the Normal buffer to binding 1.
            var vertexInput = new VertexInput(2, 1)
                .AddAttributeBinding<float4>(0, 0)
                .AddAttributeBinding<float4>(1, 1);

            shaderstages = Device.CreateShaderStages(["Content/Shaders/stdgeometry/std.vert", "Content/Shaders/stdgeometry/std.frag"]);

            var pipeline = Device.CreateGraphicsPipeline(default,
                new VkGraphicsPipelineCreateInfo
                {
                    Layout = PipelineLayout,
                    StageCount = shaderstages.Count,
                    Stages = shaderstages,
                    VertexInputState = vertexInput,
                    RenderPass = MainRenderPass,
                    Subpass = 0,
                    InputAssemblyState = Presets.InputAssembly.TriangleList,
                    RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
                    MultisampleState = GetMainpassMultisampleState(),
                    DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWriteStencil,
                    ColorBlendState = Presets.BlendState.BlendColorAlpha,
                    ViewportState = BVR.RenderContext.GetViewportState()
                }
            );

            Pipeline = pipeline;
        }

        /// <summary>
        /// Releases only what Build creates, so Build can be run again afterwards. The layouts and
        /// pool stay alive until Dispose.
        /// </summary>
        public override void Clear()
        {
            shaderstages?.Dispose();
            Device.DestroyPipeline(Pipeline);
        }

        public override void Dispose()
        {
            //remove all meshes
            foreach ((Mesh mesh, StdModelData _) in meshes.ToList())
            {
                RemoveMesh(mesh);
            }

            meshes.Clear();

            // Per-mesh sets are freed above, before their pool is destroyed below.
            Clear();

            Device.DestroyPipelineLayout(PipelineLayout);
            Device.DestroyDescriptorSetLayout(dslModelData);
            Device.DestroyDescriptorPool(dscPool);
        }

        public unsafe void AddMesh(Mesh _mesh)
        {
            StdModelData rt = new();
            // HostVisible and HostCoherent are required so WriteModelParams can map the buffer and
            // write without a flush; DeviceLocal is only preferred.
            rt.uniformModelParams = Device.CreateBuffer(new BufferEx.CreateInfo()
            {
                Name = _mesh.name + "_ModelDataParams",
                BufferSize = ByteSize.Of<StdModelParams>(),
                BufferUsage = VkBufferUsageFlags.UniformBuffer,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostCoherent | VkMemoryPropertyFlags.HostVisible
            });

            rt.dsModelData = Device.AllocateDescriptorSet(dscPool, dslModelData);
            Span<VkDescriptorBufferInfo> bfInfo = stackalloc VkDescriptorBufferInfo[1];
            bfInfo[0] = new VkDescriptorBufferInfo()
            {
                Buffer = rt.uniformModelParams.VkBuffer,
                Range = rt.uniformModelParams.BufferSize,
                Offset = ByteSize.Zero
            };

            VkWriteDescriptorSet wInfo = new()
            {
                DescriptorType = VkDescriptorType.UniformBuffer,
                DstSet = rt.dsModelData,
                DstBinding = 0,
                BufferInfo = bfInfo.AsPointer(),
                DescriptorCount = 1
            };

            // Points binding 0 of the new set at the whole uniform buffer.
            Device.UpdateDescriptorSets([wInfo]);

            // Dictionary.Add throws if this mesh is already registered. The immediate UpdateMesh
            // fills the buffer so it is never drawn uninitialised.
            meshes.Add(_mesh, rt);
            UpdateMesh(_mesh);
        }
        public void UpdateMesh(Mesh mesh)
        {
            // Null or unregistered meshes are ignored, so callers need not check first.
            if (mesh is null || !meshes.ContainsKey(mesh))
            {
                return;
            }

            StdModelData md = meshes[mesh];
            (float4 wPosHi, float4 wPosLo) posParts = VectorMath.GetSplitHiLoW(mesh.l2w);

            // Sends both the full float matrix and the hi/lo split of its translation. fLastUpdate
            // takes mesh.fUpdated so Sync skips this mesh until the counter rises again.
            md.WriteModelParams(new StdModelParams
            {
                l2w = VectorMath.AsFloat4x4(mesh.l2w),
                basecolor = mesh.basecolor,
                wPosHi = posParts.wPosHi,
                wPosLo = posParts.wPosLo
            }, mesh.fUpdated);

            //must be written back
            meshes[mesh] = md;
        }
        public void RemoveMesh(Mesh mesh)
        {
            if (mesh is null || !meshes.ContainsKey(mesh))
            {
                return;
            }

            StdModelData md = meshes[mesh];

            Device.FreeDescriptorSets(dscPool, [md.dsModelData]);
            md.uniformModelParams.Dispose();
            meshes.Remove(mesh);
        }
        /// <summary>
        /// Disabled meshes are skipped even when stale; they are refreshed on the first Sync after
        /// they are enabled again.
        /// </summary>
        public void Sync()
        {
            foreach((Mesh mesh, StdModelData md) in meshes)
            {
                if (mesh.enable && mesh.fUpdated > md.fLastUpdate)
                {
                    UpdateMesh(mesh);
                }
            }
        }

        public void RenderAll(CommandBuffer cmd,
            VkDescriptorSet dsCamera,
            VkDescriptorSet dsLights,
            VkDescriptorSet dsTextures)
        {
            cmd.BindPipeline(VkPipelineBindPoint.Graphics, Pipeline);
            // Sets 0–2 are bound once for every draw; only set 3 changes per mesh.
            cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, PipelineLayout, 0, [dsCamera, dsLights, dsTextures]);

            foreach ((Mesh mesh, StdModelData md) in meshes)
            {
                if (!mesh.enable)
                    continue;

                cmd.BindDescriptorSet(VkPipelineBindPoint.Graphics, PipelineLayout, 3, md.dsModelData);

                // The push constant is l2w multiplied by the camera's w2f, computed in double and
                // then cast to float.
                float4x4 l2w = VectorMath.AsFloat4x4(mesh.l2w * View.GetCameraState().w2f);
                cmd.PushConstants(PipelineLayout, VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, ByteSize.Zero, new ReadOnlySpan<float4x4>(in l2w));

                cmd.BindVertexBuffers(0, [mesh[VertexChannels.Position].buffer,
                    mesh[VertexChannels.Normal].buffer]);
                cmd.BindIndexBuffer(mesh.indexBuffer, ByteSize.Zero, mesh.indexType);
                // Draws nindices indices from the start of the index buffer.
                cmd.DrawIndexed(mesh.nindices);
            }
        }
    }
}
