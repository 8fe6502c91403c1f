using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.Numerics;
using Ellatix.ShaderCApi;
using Valdetor.Rendering;
using System.Runtime.InteropServices;
using Ellatix.Collections;
using Ellatix.Memory;

namespace Valdetor.Rendering.Std;






/// <summary>
/// Renders every registered mesh with the PBR shaders; each mesh owns two uniform buffers and one
/// descriptor set at set 3, created in AddMesh and freed in RemoveMesh.
/// </summary>
public class StdPbrPipeline : StdPipeline, IMeshStorage
{
    /// <summary>
    /// Key is the mesh; value is a struct copy, so changes to an entry must be written back with
    /// Set or they are lost.
    /// </summary>
    public DictList<Mesh, PbrMeshData> meshes = new();

    // Structs:
    /// <summary>
    /// Common Vulkan G-Buffer PBR params structure.
    /// Written per mesh into its own uniform buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PbrParams : IMaterial<PbrParams>
    {
        public float4 albedo;                   // rgba
        public float metallic;                  // [0,1] if true; `metallicFactor = lerp(0.04f, albedo.rgb, metallic)`
        public float roughness;                 // [0, 1]
        public float normalScale;               // tangent-space normal scaling.
        public float occlusion;                 // AO [0,1]
        public float3 emissive;

        /// <summary>
        /// Keeps the texture map fields after emissive on the offsets the shader expects; removing
        /// or reordering fields changes the uploaded layout.
        /// </summary>
        private float pad0;
        public TextureSet.MapInfo mapAlbedo;
        public TextureSet.MapInfo mapNormal;
        public TextureSet.MapInfo mapMetRgh;
        public TextureSet.MapInfo mapEmissv;

        public float4 fresnelHighlightColor;

        public static PbrParams Identity => new PbrParams
        {
            albedo = new float4(0.5f, 0.5f, 0.5f, 1.0f),
            roughness = 0.5f,
            metallic = 0.5f,

            normalScale = 1,
            occlusion = 1,
            emissive = new float3(0, 0, 0),

            mapAlbedo = TextureSet.MapInfo.Identity,
            mapNormal = TextureSet.MapInfo.Identity,
            mapMetRgh = TextureSet.MapInfo.Identity,
            mapEmissv = TextureSet.MapInfo.Identity,

            fresnelHighlightColor = new float4(0.55f, 0.75f, 1, 1)
        };
    }

    /// <summary>
    /// Per-mesh GPU state plus CPU copies of the last written parameters, so a transform-only
    /// update can resend the previous material.
    /// </summary>
    public struct PbrMeshData
    {
        public ulong fLastUpdate;
        public StdModelParams modelParams;
        public PbrParams pbrParams;
        public BufferEx unfModelData;
        public BufferEx unfPbrData;
        public VkDescriptorSet dsModelData;

        public void WriteModelParams(StdModelParams stdModelParams, PbrParams pbrParams, ulong fUpdate)
        {
            // Both buffers must exist before mapping; a default-constructed value has neither and
            // fails here.
            if (unfModelData.IsNull() || unfPbrData.IsNull())
                throw new InvalidOperationException("Uniform model/pbr parameters buffers not initialized.");

            this.modelParams = stdModelParams;
            this.pbrParams = pbrParams;
            using (var mapped = unfModelData.Map())
                (mapped.As<StdModelParams>()) = stdModelParams; // Essentially OpenGL mapped write. `mapped` should be disposed after use.

            using (var mapped = unfPbrData.Map())
            {
                ref PbrParams pbrRef = ref mapped.As<PbrParams>();
                pbrRef = pbrParams;
                pbrRef.mapAlbedo = pbrParams.mapAlbedo;
                pbrRef.mapNormal = pbrParams.mapNormal;
                pbrRef.mapMetRgh = pbrParams.mapMetRgh;
                pbrRef.mapEmissv = pbrParams.mapEmissv;
            }

            // Sync compares the mesh's update counter against this value and skips the upload
            // while the mesh's counter is not newer.
            fLastUpdate = fUpdate; // Update this mesh frame the internal frame they got uploaded (to minimize uploads)
        }
    }




    public StdPbrPipeline(DescriptorSetLayoutEx dslCamera, DescriptorSetLayoutEx dslTextures, DescriptorSetLayoutEx dslLights)
        : base()
    {
        // Create descriptor set layout indicating what resources will be bound within this pipeline.
        // set = 0 (Camera UBO set), set = 1 (Lights UBO), set = 2 (textures), set = 3 (my own UBO layout, see next).
        {

            // DSL for Tansform matrices and per-draw model chanal parameters, which indicates the indentity of the model composition.
            dslModelData = Device.CreateDescriptorSetLayout(new DescriptorSetLayoutEx.CreateInfo
            {
                Bindings = [
                    new VkDescriptorSetLayoutBinding {//  World matrices, ObjectID, etc (StdModelParams in g-buffer OpenGL)
                        Binding = 0,
                        DescriptorCount = 1,
                        DescriptorType = VkDescriptorType.UniformBuffer,
                        StageFlags = VkShaderStageFlags.VertexBit | VkShaderStageFlags.FragmentBit
                    },
                    new VkDescriptorSetLayoutBinding {// Change in PBR parameters (PBR params in g-buffer OpenGL)
                        Binding = 1,
                        DescriptorCount = 1,
                        DescriptorType = VkDescriptorType.UniformBuffer,
                        StageFlags = VkShaderStageFlags.VertexBit | VkShaderStageFlags.FragmentBit
                    }
                ]
            });
        }



        // Create Pool of descriptors (for pipeline bindings)
        {
            // Each mesh takes one set with two uniform-buffer descriptors, so the sets cap meshes
            // at 2048 and the 6144 descriptors at 3072; the lower limit wins. FreeDescriptorSetBit
            // lets RemoveMesh return single sets.
            dscPool = Device.CreateDescriptorPool(new()
            {
                MaxSets = 16 * 128,
                PoolSizes = [
                    new VkDescriptorPoolSize{
                        Type = VkDescriptorType.UniformBuffer,     // Compiles to UniformBuffer<T>
                        DescriptorCount = 24 * 256
                    },
                ],
                Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSetBit
                
            });
        }

        // Create PipelineLayout
        {
            // The order here fixes the set numbers: camera 0, lights 1, textures 2, model data 3.
            // RenderAll binds by these indices.
            PipelineLayout = Device.CreatePipelineLayout(
                [
                    dslCamera,      // Global for an instance of a user program. Encapsulates the camera the user is looking through.
                    dslLights,                        // Maybe? Becomes scene-instance wide global Light Setup thing.
                    dslTextures,    // Common texture bindings for this pipeline (pipline is a pair of shaders + related defintions)
                    dslModelData    // My binding set for per-draw model chanel information. 4x4 w2l transform matrices, PBR params such as metallic, roughness, emmissive, etc...
                ],
                [
                    new VkPushConstantRange()
                    {
                        // One float4x4 of 64 bytes, matching the matrix pushed per draw in
                        // RenderAll.
                        StageFlags = VkShaderStageFlags.VertexBit | VkShaderStageFlags.FragmentBit,
                        Offset = ByteSize.Zero,       // Must be a multiple of 4.
                        Size = ByteSize.Of<float4x4>()              // Must be a multiple of 4.
                    }
                ]
            );
        }
    }



    public override unsafe void Build()
    {
        // Three vertex bindings with one float4 attribute each, in the position, normal, texcoord
        // order bound in RenderAll.
        var vertexInput = new VertexInput(3, 1)     
            .AddAttributeBinding<float4>(location: 0, binding: 0)
            .AddAttributeBinding<float4>(location: 1, binding: 1)
            .AddAttributeBinding<float4>(location: 2, binding: 2);

        // Shader stages
        shaderstages = Device.CreateShaderStages(
            [
                "Content/Shaders/pbr/pbr.vert",
                "Content/Shaders/pbr/pbr.frag"
            ]);

        // Create pipelne
        
        unsafe
        {
            // https://registry.khronos.org/vulkan/specs/latest/man/html/VkGraphicsPipelineCreateInfo.html
            Pipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo
            {
                Layout = PipelineLayout,
                StageCount = shaderstages.Count,
                Stages = shaderstages,

                VertexInputState = vertexInput,
                RenderPass = BVR.MainRenderPass,
                Subpass = 0,                        // subpass = 0

                InputAssemblyState = Presets.InputAssembly.TriangleList,                    // 1. InputAssembly configuration (e.g assembling input vertices in TriangleList)
                                                                                            // 3. Assemble + Triangle+Clip+Coordinate transfrom (Vertex Shader + Perspective division)
                RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),              // **As NDC = [-1,1], is left-handed.  Clockwise is facing out** [4. Primitive Assemble (Clipping/culling)]
                MultisampleState = BVR.GetMainpassMultisampleState(),                       // [6. Multisampling (of framebuffer color and depth/stencil attachments)]
                DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,   // [7. Depth and Stencil]
                ColorBlendState = Presets.BlendState.BlendColorAlpha,                       // [8. Color Blending] 
                ViewportState = BVR.RenderContext.GetViewportState(),                       // [2. Viewport/Screen-clip + 5. Rasterizing (uses Depth/Stencil/Scissor test)]
            });
        }
    }

    /// <summary>
    /// Drops only the pipeline and shader stages; the layout, descriptor objects and mesh buffers
    /// survive so Rebuild can reuse them.
    /// </summary>
    public override void Clear()
    {
        // Cleanup
        Device.DestroyPipeline(Pipeline);
        shaderstages?.Dispose();
    }

    /// <summary>
    /// Meshes are released first because their descriptor sets come from dscPool; the list is
    /// copied because RemoveMesh edits the dictionary during the loop.
    /// </summary>
    public override void Dispose()
    {
        foreach (var (mesh, data) in meshes.ToList())
            RemoveMesh(mesh); // Free descriptors back to pool.
        meshes.Clear();

        Clear();
        // Destroyed after Clear, which destroys the pipeline built on this layout.
        Device.DestroyPipelineLayout(PipelineLayout);
        Device.DestroyDescriptorSetLayout(dslModelData);
        Device.DestroyDescriptorPool(dscPool);
    }



    // IMeshStorage
    public static PbrParams pbrNullParams = new PbrParams
    {
        albedo = float4.Grayscale(0.5f),
        metallic = 0,
        roughness = 0.5f,
        normalScale = 1,
        occlusion = 1,
        emissive = new float3(0, 0, 0),

        mapAlbedo = TextureSet.MapInfo.Identity,
        mapNormal = TextureSet.MapInfo.Identity,
        mapMetRgh = TextureSet.MapInfo.Identity,
        mapEmissv = TextureSet.MapInfo.Identity
    };
    /// <summary>
    /// With no parameters the mesh receives pbrNullParams: non-metallic mid-grey.
    /// </summary>
    public void AddMesh(Mesh mesh) => AddMesh(mesh, null);
    public unsafe void AddMesh(Mesh mesh, PbrParams? pbrParams)
    {
        // Host-visible and coherent memory is required so WriteModelParams can map and write
        // without explicit flushes; device-local is only preferred.
        var mdata = new PbrMeshData()
        {
            unfModelData = Device.CreateBuffer(new()
            {
                Name = $"{mesh.name}_ModelDataParams",
                BufferSize = ByteSize.Of<StdModelParams>(),
                BufferUsage = VkBufferUsageFlags.UniformBufferBit,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocalBit,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisibleBit | VkMemoryPropertyFlags.HostCoherentBit,
            }),
            unfPbrData = Device.CreateBuffer(new()
            {
                Name = $"{mesh.name}_PbrParams",
                BufferSize = ByteSize.Of<PbrParams>(),
                BufferUsage = VkBufferUsageFlags.UniformBufferBit,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocalBit,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisibleBit | VkMemoryPropertyFlags.HostCoherentBit,
            }),
        };

        // Transform
        var splithalf = mesh.l2w.GetSplitHiLoW();
        // The world position is split into high and low parts so the shader can rebuild positions
        // with more precision than a single float gives.
        var modelData = new StdModelParams
        {
            l2w = mesh.l2w.AsFloat4x4(),
            basecolor = mesh.basecolor,

            wPosHi = splithalf.hi,
            wPosLo = splithalf.lo
        };

        // Set uniform binding values
        mdata.WriteModelParams(modelData, pbrParams ?? pbrNullParams, mesh.fUpdated);
        // Allocated after the buffers are filled; the set then refers to both buffers, which must
        // outlive it.
        mdata.dsModelData = Device.AllocateDescriptorSet(dscPool, dslModelData);
        Device.UpdateDescriptorSets(
            [
                 new VkWriteDescriptorSet
                 {
                     DescriptorType = VkDescriptorType.UniformBuffer,
                     DstSet = mdata.dsModelData,
                     DstBinding = 0,
                     BufferInfo = MemUtil.SPtr<VkDescriptorBufferInfo>([new VkDescriptorBufferInfo
                     {
                         Buffer = mdata.unfModelData.VkBuffer,
                         Range = (ByteSize64)mdata.unfModelData.BufferSize,
                         Offset = ByteSize.Zero
                     }]),
                     DescriptorCount = 1 // Array size
                 },
                 new VkWriteDescriptorSet
                 {
                     DescriptorType = VkDescriptorType.UniformBuffer,
                     DstSet = mdata.dsModelData,
                     DstBinding = 1,
                     BufferInfo = MemUtil.SPtr<VkDescriptorBufferInfo>([new VkDescriptorBufferInfo
                     {
                         Buffer = mdata.unfPbrData.VkBuffer,
                         Range = (ByteSize64)mdata.unfPbrData.BufferSize,
                         Offset = ByteSize.Zero
                     }]),
                     DescriptorCount = 1 // Array size
                 }
            ]);

        // Adding the same mesh twice is not guarded here, and the first entry's buffers and set
        // would not be freed by this method.
        meshes.Add(mesh, mdata);
    }
    /// <summary>
    /// Meshes not registered, or null, are ignored. With no parameters the material is reset to
    /// pbrNullParams, unlike the single-argument overload that keeps the current one.
    /// </summary>
    public void UpdateMesh(Mesh mesh, PbrParams? pbrParams = null)
    {
        if (mesh == null || !meshes.ContainsKey(mesh))
            return;

        // copy dictionary entry
        var mdata = meshes[mesh];

        // Transform
        var splithalf = mesh.l2w.GetSplitHiLoW();
        var modelData = new StdModelParams
        {
            l2w = mesh.l2w.AsFloat4x4(),
            basecolor = mesh.basecolor,

            wPosHi = splithalf.hi,
            wPosLo = splithalf.lo
        };
        
        // Update 
        pbrParams ??= pbrNullParams;
        mdata.WriteModelParams(modelData, pbrParams.Value, mesh.fUpdated);

        // Update dictionary entry
        meshes.Set(mesh, mdata);
    }

    /// <summary>
    /// Reuploads the transform and keeps the mesh's current material; Sync uses this overload.
    /// </summary>
    public void UpdateMesh(Mesh mesh)
    {
        if (mesh == null || !meshes.ContainsKey(mesh))
            return;

        var mdata = meshes[mesh];

        var splithalf = mesh.l2w.GetSplitHiLoW();
        var modelData = new StdModelParams
        {
            l2w = mesh.l2w.AsFloat4x4(),
            basecolor = mesh.basecolor,

            wPosHi = splithalf.hi,
            wPosLo = splithalf.lo
        };

        // Update
        mdata.WriteModelParams(modelData, mdata.pbrParams, mesh.fUpdated);

        // Update dictionary entry
        meshes.Set(mesh, mdata);
    }

    public void RemoveMesh(Mesh mesh)
    {
        // Unknown or null meshes are ignored, so a second removal does nothing.
        if (mesh == null || !meshes.ContainsKey(mesh)) return;
        var mdata = meshes[mesh];

        // Deallocate descriptor set
        Device.FreeDescriptorSets(dscPool, [mdata.dsModelData]);

        // Free GPU resources
        mdata.unfModelData.Dispose();
        mdata.unfPbrData.Dispose();

        meshes.Remove(mesh);

    }

    /// <summary>
    /// Call before RenderAll so changed meshes upload first; disabled meshes stay stale until they
    /// are enabled and Sync runs again.
    /// </summary>
    public void Sync()
    {
        meshes.Foreach((mesh, mData, i) =>
        {
            if (mesh.enable && mesh.fUpdated > mData.fLastUpdate)
                UpdateMesh(mesh);
        });
    }


    public void RenderAll(CommandBuffer cmd, VkDescriptorSet dsCamera, VkDescriptorSet dsLights, VkDescriptorSet dsTextures)
    {
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, Pipeline); // (Ref/Unref) on Reset of CommandBuffer or command buffer submittion
        // Sets 0 to 2 stay bound for every draw; only set 3 changes per mesh.
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, PipelineLayout, 0, [dsCamera, dsLights, dsTextures]);



        // Bind resources that stay the same in this pipeline.

        // Bind resources that may change per-draw, such as: Vertex Buffers, Uniform buffers.
        meshes.Foreach((mesh, mData, i) =>
        {
            if (!mesh.enable) return;
            
            // Set 3 stays compatible with the sets bound above because every draw uses the same
            // pipeline layout.
            cmd.BindDescriptorSet(VkPipelineBindPoint.Graphics, PipelineLayout, 3, mData.dsModelData);

            // Bind push constants per-draw
            cmd.PushConstants<float4x4>(PipelineLayout, VkShaderStageFlags.VertexBit | VkShaderStageFlags.FragmentBit, ByteSize.Zero, [(mesh.l2w * View.GetCameraState().w2f).AsFloat4x4()]);

            // The buffer order must follow the bindings 0, 1, 2 declared in Build.
            cmd.BindVertexBuffers(index: 0, [
                mesh[VertexChannels.Position].buffer,           // Bind position to vertex input of binding location = 0
                mesh[VertexChannels.Normal].buffer,             // Bind normals to vertex input of binding location = 1
                mesh[VertexChannels.TexCoord01].buffer          // Bind tex0 and tex1 to vertex input of binding location = 2
            ]);
            cmd.BindIndexBuffer(mesh.indexBuffer, ByteSize.Zero, mesh.indexType);

            // Draw mesh via indices (to avoid needing to deduplicate per-pariton)
            cmd.DrawIndexed(mesh.nindices);

        });
    }
}
