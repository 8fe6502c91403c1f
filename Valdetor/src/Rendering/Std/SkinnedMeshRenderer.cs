/*
 * Renders skinned, animated meshes through a GPU-driven path. A compute pass reads mesh infos and
 * per-instance data and writes indexed-indirect draw commands and counters into two buffers; the
 * main, G-buffer, highlight and sun-shadow passes then draw from those commands, each with its own
 * pipeline. Init creates the buffers, the descriptor set and the pipeline layouts, and Build
 * creates the shaders and pipelines, which Clear and Rebuild can drop and recreate while keeping
 * the layouts. Each frame, UpdatePoses and then Sync push poses and changed transforms, the first
 * OnPreRender call records the compute dispatch once, and each Render call binds and draws. Adding
 * or removing instances forces a full armature rewrite on the next frame.
 */
#nullable enable
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.ImGuiApi;
using Ellatix.ShaderCApi;
using Ellatix.Memory;
using CommunityToolkit.HighPerformance;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.ImGuiApi;
using System.Diagnostics;
using Valdetor.Rendering.Shadows;
using Valdetor.Selection;
using Valdetor.UI;

namespace Valdetor.Rendering.Std;

public class SkinnedMeshRenderer : IDisposable, IRenderMainPass, IRenderGBuffer, ICastSunShadow, IDrawGBObjIDs<Transform>, ISkinnedModelStorage
{
    /// <summary>
    /// Five pipelines share the instance storage: the compute pass that fills the indirect draws,
    /// the main PBR pass, the G-buffer pass, the G-buffer highlight pass and the shadow pass.
    /// shRenderGB and shRenderGBHl hold the same pipeline layout object.
    /// </summary>
    public ShaderPipe shCompute = new(), shRender = new(), shRenderGB = new(), shRenderGBHl = new(), shRenderShadow = new();
    public IDscSet dsTextures, dsMaterials, dsLights;
    /// <summary>
    /// Passed in through the constructor and disposed in Dispose, so this renderer owns the
    /// storage's lifetime once it is constructed.
    /// </summary>
    protected SkinnedMeshInstancesStorage smInstances;
    /// <summary>
    /// Passed to the parallel pose and armature-write calls in place of 1 unless a full rewrite is
    /// pending.
    /// </summary>
    private int _armatureUpdateInterval = 3;
    public int ArmatureUpdateInterval {
        get => _armatureUpdateInterval;
        // Clamped so the interval is never below 1. For example, 0 or -5 is stored as 1, and 4
        // stays 4.
        set => _armatureUpdateInterval = Math.Max(1, value);
    }
    /// <summary>
    /// Last snapshot of the compute counters, copied from bfrIIStats only while the debug panel
    /// requests it.
    /// </summary>
    public ComputeStats drawStats;
    public BufferView bfrIIDraws, bfrIIStats;
    public DescriptorPoolEx dscPool;
    public DescriptorSetLayoutEx dslSkinnedMesh;
    public VkDescriptorSet dsSkinnedMesh;
    /// <summary>
    /// Set by callers and consumed in Sync, which rebuilds the instance buffer on the calling
    /// thread.
    /// </summary>
    public bool needInstBufferRewrite = false;
    /// <summary>
    /// Set whenever an instance is added or removed. UpdatePoses reads it to force interval 1, and
    /// Sync clears it after a full WriteArmatures, so UpdatePoses must run before Sync in a frame
    /// for both to see it.
    /// </summary>
    public bool needArmtsBufferRewrite = false;

    System.Diagnostics.Stopwatch stopwatch = new();
    private DeviceEx Device => BVR.Device;
    /// <summary>
    /// Tracks whether Build's pipelines and shader stages exist. Clear resets it, and every render
    /// and pre-render entry point returns early while it is false.
    /// </summary>
    bool built = false;
    float animationLoopTime = 0;

    public SkinnedMeshRenderer(SkinnedMeshInstancesStorage _skinnedMeshInstancesStorage)
    {
        smInstances = _skinnedMeshInstancesStorage;
    }

    /// <summary>
    /// Must run before Build, because Build's pipelines take the layouts created here. The order of
    /// descriptor-set layouts in each pipeline layout must match the order of the sets that
    /// RenderMain, RenderGB, RenderGBHl, RenderShadow and DispatchDrawUpdate bind.
    /// </summary>
    public unsafe SkinnedMeshRenderer Init(IDscSet dsCamera, IDscSet dsTextures, IDscSet dsMaterials, IDscSet dsLights,
                              IDscSet dsShadowRcvr, IDscSet dsShadowCaster)
    {
        this.dsTextures = dsTextures;
        this.dsMaterials = dsMaterials;
        this.dsLights = dsLights;

        // Holds one VkDrawIndexedIndirectCommand per possible instance, so its size follows
        // InstanceCapacity and not the current count. Device-local memory is required, and host
        // visibility is only preferred.
        bfrIIDraws = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = "skinnedMesh-indirectDraws",
            BufferSize = ByteSize.Of<VkDrawIndexedIndirectCommand>() * smInstances.InstanceCapacity,
            // Indirect draw source + storage written by the compute shader.
            BufferUsage = VkBufferUsageFlags.IndirectBuffer | VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal,
            AllocPreferredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
        }).DebugKnownAs("skinnedMesh-indirectDrawsSSBO");
        // Host visibility is required here, unlike the draw buffer, because DispatchDrawUpdate
        // maps it to read and zero the counters.
        bfrIIStats = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = "skinnedMesh-indirectStats",
            BufferSize = ByteSize.Of<ComputeStats>(),
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
        }).DebugKnownAs("skinnedMesh-computeStatsSSBO");

        // Exactly one set with four storage-buffer descriptors, matching the four bindings below.
        // FreeDescriptorSet is needed so Dispose can return dsSkinnedMesh to the pool
        // individually.
        dscPool = Device.CreateDescriptorPool(new()
        {
            MaxSets = 1,
            PoolSizes = [new() { Type = VkDescriptorType.StorageBuffer, DescriptorCount = 4 }],
            Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet,
        }).DebugKnownAs("skinnedMesh-DscPool");

        // All four bindings are compute-only: mesh infos, instance data, indirect draws and stats.
        // The graphics passes read instance data through vertex binding 6 instead.
        dslSkinnedMesh = Device.CreateDescriptorSetLayout(new()
        {
            Bindings = [new() //meshdata
            {
                Binding = 0,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags = VkShaderStageFlags.Compute,
            }, new() //instance buffer
            {
                Binding = 1,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags = VkShaderStageFlags.Compute,
            }, new()
            {
                Binding = 2,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags = VkShaderStageFlags.Compute,
            }, new()
            {
                Binding = 3,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags = VkShaderStageFlags.Compute,
            }],
        }).DebugKnownAs("skinnedMesh-DSL");

        // Written once here. If the mesh-info or instance buffers were later recreated, this set
        // would still point at the buffers captured at Init time.
        dsSkinnedMesh = Device.AllocateDescriptorSet(dscPool, dslSkinnedMesh).DebugKnownAs("skinnedMesh-dscSet");
        // Binds each whole buffer (offset zero, range equal to its size) in binding order 0 to 3:
        // mesh infos, instances, indirect draws, stats. No copy descriptors are given.
        Device.UpdateDescriptorSets([new()
            {
                DstSet = dsSkinnedMesh,
                DstBinding = 0,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo()
                {
                    Buffer = smInstances.MeshStorage.bfrMeshInfos.VkBuffer,
                    Range = smInstances.MeshStorage.bfrMeshInfos.BufferSize,
                    Offset = ByteSize.Zero,
                })
            }, new()
            {
                DstSet = dsSkinnedMesh,
                DstBinding = 1,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo()
                {
                    Buffer = smInstances.bfrInstances.VkBuffer,
                    Range = smInstances.bfrInstances.BufferSize,
                    Offset = ByteSize.Zero,
                })
            }, new()
            {
                DstSet = dsSkinnedMesh,
                DstBinding = 2,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo() {
                    Buffer = bfrIIDraws.VkBuffer,
                    Range = bfrIIDraws.BufferSize,
                    Offset = ByteSize.Zero,
                })
            }, new()
            {
                DstSet = dsSkinnedMesh,
                DstBinding = 3,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo() {
                    Buffer = bfrIIStats.VkBuffer,
                    Range = bfrIIStats.BufferSize,
                    Offset = ByteSize.Zero,
                })
            }], []);

        // The compute layout is set 0 for the camera and set 1 for dsSkinnedMesh, matching the two
        // sets bound in DispatchDrawUpdate.
        shCompute.PipelineLayout = Device.CreatePipelineLayout(
            [
                dsCamera.Dsl,
                dslSkinnedMesh,
            ], []).DebugKnownAs("skinnedMesh compute pipeline layout");
        // Six sets in the same order as the array RenderMain passes: camera, textures, materials,
        // lights, shadow receiver, armatures.
        shRender.PipelineLayout = Device.CreatePipelineLayout(
            [
                dsCamera.Dsl,
                dsTextures.Dsl,
                dsMaterials.Dsl,
                dsLights.Dsl,
                dsShadowRcvr.Dsl,
                smInstances.dslArmatures,
            ], []).DebugKnownAs("skinnedMesh render pipeline layout");
        // The layout is created once and assigned to both G-buffer pipes, which is why Dispose
        // destroys it only through shRenderGB.
        shRenderGB.PipelineLayout = shRenderGBHl.PipelineLayout = Device.CreatePipelineLayout(
            [
                dsCamera.Dsl,
                smInstances.dslArmatures
            ], []).DebugKnownAs("skinnedMesh gbuffer pipeline layout");
        // Set 0 here is the shadow-caster layout, filled at draw time by the shadow map's
        // dsShadowData, not by the camera set.
        shRenderShadow.PipelineLayout = Device.CreatePipelineLayout(
            [
                dsShadowCaster.Dsl,
                smInstances.dslArmatures
            ], []).DebugKnownAs("skinnedMesh shadow pipeline layout");
        // The panel callback is DrawImGUI, which also drives the stats readback in
        // DispatchDrawUpdate.
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Renderer/SkinnedMeshRenderer", DrawImGUI);
        return this;
    }

    /// <summary>
    /// Returns at once if the pipelines already exist, so repeated calls are harmless. Rebuild
    /// relies on Clear resetting the built flag first.
    /// </summary>
    public unsafe void Build()
    {
        if (built) return;
        shCompute.shaderStages = Device.CreateShaderStages("Content/Shaders/stdmkII/skinnedmeshmkII.comp");

        shCompute.Pipeline = Device.CreateComputePipeline(new(), new()
        {
            Stage = shCompute.shaderStages[0],
            Layout = shCompute.PipelineLayout,
            Flags = VkPipelineCreateFlags.None,
        }).DebugKnownAs("skinnedMesh compute pipeline");

        // Per-vertex streams use bindings 0 to 5, one attribute each at the matching location.
        // Location 4 is a ushort4, while the others are float4.
        VertexInput skinnedMeshVI = new VertexInput(6, 6)
            .AddAttributeBinding<float4>(0, 0)
            .AddAttributeBinding<float4>(1, 1)
            .AddAttributeBinding<float4>(2, 2)
            .AddAttributeBinding<float4>(3, 3)
            .AddAttributeBinding<ushort4>(4, 4)
            .AddAttributeBinding<float4>(5, 5);
        // Per-instance attributes come from InstanceData at the offsets its layout produces: flags
        // at 0, armatureOffset at 4, matidx at 8, gbid at 32, basecolor at 48. The transform at
        // 4*16 plus one StdPackedTransform skips mdlData and starts at l2wMdlData. Changing
        // InstanceData's fields means changing these offsets.
        skinnedMeshVI.AddBinding(6, ByteSize.Of<InstanceData>(), VkVertexInputRate.Instance)
            .AddAttribute<uint>(6, 6, ByteSize.Zero)
            .AddAttribute<int>(7, 6, ByteSize.Of(4))
            .AddAttribute<int>(8, 6, ByteSize.Of(8))
            .AddAttribute<float4>(9, 6, ByteSize.Of(32))
            .AddAttribute<float4>(10, 6, ByteSize.Of(48))
            .AddAttributes<StdPackedTransform>(11, 6, 4 * 16 + ByteSize.Of<StdPackedTransform>());
        //mesh data in instance vbo binding then attributes in order

        shRender.shaderStages = Device.CreateShaderStages("Content/Shaders/stdmkII/skinnedMesh.vert", "Content/Shaders/stdmkII/skinnedMesh.frag");

        shRender.Pipeline = Device.CreateGraphicsPipeline(default, new()
        {
            RenderPass = BVR.MainRenderPass,
            Subpass = 0,
            ViewportState = BVR.RenderContext.GetViewportState(),
            Layout = shRender.PipelineLayout,
            Stages = shRender.shaderStages,
            StageCount = shRender.shaderStages.Count,
            InputAssemblyState = Presets.InputAssembly.TriangleList,
            MultisampleState = BVR.GetMainpassMultisampleState(),
            DepthStencilState = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
            ColorBlendState = Presets.BlendState.BlendColorAlpha,
            RasterizationState = Presets.Rasterization.Fill.CullBack.CW(),
            VertexInputState = skinnedMeshVI
        }).DebugKnownAs("skinnedMesh PBR render pipeline");

        shRenderGB.shaderStages = Device.CreateShaderStages("Content/Shaders/stdmkII/gbuffer/skinnedMesh_gb.vert",
            "Content/Shaders/stdmkII/gbuffer/stdmkIIgb.frag");
        // Starts from the G-buffer owner's pipeline template and overrides only the layout, stages
        // and vertex input, so blend, depth and render-pass settings come from there.
        shRenderGB.Pipeline = Device.CreateGraphicsPipeline(default, App.Instance.gbuffer.GetGBPipelineInfo() with
        {
            Layout = shRenderGB.PipelineLayout,
            StageCount = shRenderGB.shaderStages.Count,
            Stages = shRenderGB.shaderStages,
            VertexInputState = skinnedMeshVI,
        });
        //highlight variant: same layout and vertex shader, different fragment shader.
        shRenderGBHl.shaderStages = Device.CreateShaderStages("Content/Shaders/stdmkII/gbuffer/skinnedMesh_gb.vert",
                            "Content/Shaders/stdmkII/gbuffer/stdmkIIgbhighlight.frag");
        shRenderGBHl.Pipeline = Device.CreateGraphicsPipeline(default,
            App.Instance.gbuffer.GetHlPipelineInfo() with
            {
                Layout = shRenderGBHl.PipelineLayout,
                StageCount = shRenderGBHl.shaderStages.Count,
                Stages = shRenderGBHl.shaderStages,
                VertexInputState = skinnedMeshVI,
            });

        shRenderShadow.shaderStages =
            Device.CreateShaderStages("Content/Shaders/stdmkII/shadow/skinnedMeshsm.vert");
        // Only a vertex stage is loaded for shadows; everything else comes from the sun shadow
        // pass's template.
        shRenderShadow.Pipeline = Device.CreateGraphicsPipeline(default, App.Instance.sunShadowPass.GetShadowPipelineInfo() with
        {
            Layout = shRenderShadow.PipelineLayout,
            StageCount = shRenderShadow.shaderStages.Count,
            Stages = shRenderShadow.shaderStages,
            VertexInputState = skinnedMeshVI,
        }).DebugKnownAs("skinnedMesh shadow pipeline");
        built = true;
    }

    /// <summary>
    /// Destroys only what Build created, pipelines and shader stages, and leaves layouts, buffers
    /// and descriptors alive so Build can run again.
    /// </summary>
    public void Clear()
    {
        if (!built) return;
        Device.DestroyPipeline(shRender.Pipeline);
        Device.DestroyPipeline(shCompute.Pipeline);
        Device.DestroyPipeline(shRenderShadow.Pipeline);
        Device.DestroyPipeline(shRenderGB.Pipeline);
        Device.DestroyPipeline(shRenderGBHl.Pipeline);
        shCompute.shaderStages.Dispose();
        shRender.shaderStages.Dispose();
        shRenderShadow.shaderStages.Dispose();
        shRenderGB.shaderStages.Dispose();
        shRenderGBHl.shaderStages.Dispose();
        built = false;
    }

    public void Dispose()
    {
        // Dispose releases resources in dependency order: pipelines through Clear, then the
        // descriptor set, layouts, the owned instance storage, buffers, pool and set layout.
        App.Instance.gameUI.UnregisterPanel("DebugPanel/Renderer/SkinnedMeshRenderer");
        Clear();
        Device.FreeDescriptorSet(dscPool, dsSkinnedMesh);

        Device.DestroyPipelineLayout(shCompute.PipelineLayout);
        shCompute = new();
        Device.DestroyPipelineLayout(shRender.PipelineLayout);
        shRender = new();
        Device.DestroyPipelineLayout(shRenderGB.PipelineLayout);
        shRenderGB = new();
        // Reset without destroying a layout, because its layout is the same object already
        // destroyed through shRenderGB.
        shRenderGBHl = new();

        Device.DestroyPipelineLayout(shRenderShadow.PipelineLayout);
        shRenderShadow = new();

        smInstances.Dispose();
        bfrIIDraws.Dispose();
        bfrIIStats.Dispose();
        dscPool.Dispose();
        dslSkinnedMesh.Dispose();
    }

    public void Rebuild()
    {
        Clear();
        Build();
    }

    //c-1: parallel pose compute for the whole frame.  Independent armatures get
    //world poses + skinning matrices written; already-stamped ones are skipped.
    //Done once per frame before any pass that reads the armatures buffer.
    public void UpdatePoses()
    {
        // A pending full rewrite forces interval 1 for this frame, so that the full WriteArmatures
        // in Sync has a complete set of poses.
        smInstances.ComputePosesParallel(needArmtsBufferRewrite ? 1 : ArmatureUpdateInterval);
    }

    //c-1: flush updated poses to the GPU and sync the host model data.
    public void Sync()
    {
        // The measured span covers only the armature write, not the transform loop or instance
        // rebuild. It is shown as the update time in the debug panel.
        stopwatch.Reset();
        stopwatch.Start();
        if (needArmtsBufferRewrite)
        {
            needArmtsBufferRewrite = false;
            smInstances.WriteArmatures();
        }
        else smInstances.WriteArmaturesParallel(ArmatureUpdateInterval);
        stopwatch.Stop();
        animationLoopTime = (float)stopwatch.Elapsed.TotalMilliseconds;

        // Walks instances by index into the parallel Keys and Values lists, and updates the GPU
        // transform only when the Transform's stamp is newer than the stored one. For example, a
        // transform stamped 12 against stored 10 is rewritten, while 10 against 10 is skipped.
        for (int i = 0; i < smInstances.InstanceCount; i++)
        {
            Transform key = smInstances.instances.Keys[i];
            if (key.fUpdated > smInstances.instances.Values[i].fUpdated) smInstances.UpdateInstanceTransform(key);
        }

        if (needInstBufferRewrite)
        {
            //we may have removed a lot of skinned dynamic entities, we need to rewrite the instance buffer again
            // The rebuild runs here on the calling thread, so it never races the adds, removes
            // and draws that use the same instances.
            needInstBufferRewrite = false;
            smInstances.RebuildInstanceBuffer();
        }
    }

    /// <summary>
    /// Returns without recording anything when there are no instances, so no compute dispatch or
    /// barrier appears in that command buffer.
    /// </summary>
    public unsafe void DispatchDrawUpdate(CommandBuffer cmd, IDscSet dsCamera)
    {
        int nInstances = smInstances.InstanceCount;

        if (nInstances == 0) return;

        //cheap readback, only while the debug panel asks for it
        if (statsReadRequested)
        {
            statsReadRequested = false;
            // Copies the counters out and then zeroes the mapped region, so the values the panel
            // shows are whatever the compute pass accumulated since the last read.
            using (var memory = bfrIIStats.Map())
            {
                drawStats = memory.As<ComputeStats>();
                Mem.Fill((Ptr)(void*)memory.MapPtr, memory.Region.Size, 0);
            }
        }

        //we keep drawstats slightly incorrect, but who cares
        cmd.BindPipeline(VkPipelineBindPoint.Compute, shCompute.Pipeline);
        // Set 0 is the camera and set 1 is the skinned-mesh set, matching shCompute's layout.
        cmd.BindDescriptorSets(VkPipelineBindPoint.Compute, shCompute.PipelineLayout, 0,
            [dsCamera.Ds, dsSkinnedMesh]);
        // Divides instances into groups of 16 and always adds one group. For example, 40 instances
        // give 3 groups, and 32 instances also give 3, including one extra group.
        int nClustersCompute = nInstances / 16 + 1;

        cmd.Dispatch(nClustersCompute, 1, 1);
        //the indirect draws recorded later in the same cmd buffer must wait for the compute writes.
        cmd.PipelineBarrier(VkPipelineStageFlags.ComputeShader,
            VkPipelineStageFlags.DrawIndirect,
            bufferMemoryBarriers:
            [
            new VkBufferMemoryBarrier()
            {
                // Both queue family indices are the graphics queue, so this only makes the writes
                // visible and transfers no ownership.
                SrcAccessMask = VkAccessFlags.ShaderWrite,
                DstAccessMask = VkAccessFlags.IndirectCommandRead,
                SrcQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                DstQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                Buffer = bfrIIDraws.VkBuffer,
                Offset = ByteSize.Zero,
                Size = bfrIIDraws.BufferSize,
            }
            ]);
    }

    //Dispatches the indirect-draw compute at most once per frame. Called from every pass's OnPreRender,
    //but some passes render several times a frame, so a per-frame stamp keeps it to a single dispatch.
    public void DispatchOnceThisFrame(CommandBuffer cmd, IDscSet dsCamera)
    {
        // The dispatch happens only when the frame counter has moved past the stamp of the last
        // dispatch, so later passes in the same frame reuse the commands already written.
        if (BVR.frameCount > fLastDispatch)
        {
            DispatchDrawUpdate(cmd, dsCamera);
            fLastDispatch = BVR.frameCount;
        }
    }
    /// <summary>
    /// Frame number of the last compute dispatch, compared in DispatchOnceThisFrame.
    /// </summary>
    public ulong fLastDispatch = 0;
    public void OnPreRenderGB(CommandBuffer cmd, IDscSet dsCamera)
    {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    public void OnPreRenderMain(CommandBuffer cmd, IDscSet dsCamera)
    {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    public void RenderGB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        // The G-buffer layout has only camera and armatures, so the shadow-receiver argument is
        // not bound here.
        BindAndRender(cmd, shRenderGB, [dsCamera.Ds, smInstances.dsArmatures]);
    }

    public void RenderGBHl(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        BindAndRender(cmd, shRenderGBHl, [dsCamera.Ds, smInstances.dsArmatures]);
    }

    public void OnPreRenderShadow(CommandBuffer cmd, IDscSet dsCamera)
    {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    public void RenderShadow(CommandBuffer cmd, ShadowMap map)
    {
        // The shadow map's own data set takes the camera's slot, matching shRenderShadow's layout.
        BindAndRender(cmd, shRenderShadow, [map.dsShadowData, smInstances.dsArmatures]);
    }

    public bool SetInstanceFresnelHighlight(Transform instanceTrf, bool enabled) => smInstances.SetFresnelHighlight(instanceTrf, enabled);
    public bool SetInstanceBits(Transform instanceTrf, uint mask, uint bits) => smInstances.SetInstanceBits(instanceTrf, mask, bits);

    public void RenderMain(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        BindAndRender(cmd, shRender, [dsCamera.Ds, dsTextures.Ds, dsMaterials.Ds, dsLights.Ds, dsShadowRcvr.Ds, smInstances.dsArmatures]);
    }

    /// <summary>
    /// Shared by every graphics pass. It binds the index buffer, the mesh vertex streams from
    /// binding 0, and the instance buffer at binding 6, then issues one indirect call. The draw
    /// count is InstanceCount, with one VkDrawIndexedIndirectCommand stride between entries.
    /// </summary>
    private void BindAndRender(CommandBuffer cmd, ShaderPipe shaderpipe, Span<VkDescriptorSet> dscsets)
    {
        if (!built) return;
        if (smInstances.InstanceCount == 0) return;

        cmd.BindPipeline(VkPipelineBindPoint.Graphics, shaderpipe.Pipeline);
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, shaderpipe.PipelineLayout, 0, dscsets);

        // Indices are 32-bit, so the index storage must hold uint values.
        cmd.BindIndexBuffer(smInstances.MeshStorage.bfrIndexStorage, ByteSize.Zero, VkIndexType.Uint32);
        var vbs = smInstances.MeshStorage.bfrMeshStorage.AsSpan();
        cmd.BindVertexBuffers(0, vbs);
        cmd.BindVertexBuffer(6, smInstances.bfrInstances);
        cmd.DrawIndexedIndirect(bfrIIDraws.VkBuffer, ByteSize.Zero, smInstances.InstanceCount, (ByteSize32)ByteSize.Of<VkDrawIndexedIndirectCommand>());
    }
    /// <summary>
    /// Raised by DrawImGUI and cleared by DispatchDrawUpdate, so the stats buffer is mapped at most
    /// once per panel draw.
    /// </summary>
    bool statsReadRequested = false;
    private void DrawImGUI()
    {
        // Stats are read back by DispatchDrawUpdate only while this panel is drawn.
        statsReadRequested = true;

        App.Instance.gameUI.fonts.SetFont("Body", 1.0f);
        ImGui.Text($"Skinned Mesh Renderer");
        App.Instance.gameUI.fonts.SetFont("Monospace", 1.0f);
        ImGui.Text($"Armature Update Time: {animationLoopTime:F2}MS");
        ImGui.Text($"  Total Meshes: {smInstances.MeshStorage.models.Count}");
        ImGui.Text($"  Total Instances: {smInstances.InstanceCount}");
        ImGui.Text($"  Total Animation Controllers: {smInstances.AnimControllerCount}");

        ImGui.Text($"Compute shader stats:");
        ImGui.Text($"  Draws written: {drawStats.nDrawsCmds}");
        ImGui.Text($"  Instances visible: {drawStats.nVisInstances}");
        ImGui.Text($"  Total verts drawn  {drawStats.nVisVerts}");
        ImGui.Text($"  Total tris drawn {drawStats.nVisTris}");
    }

    /// <summary>
    /// Four 32-bit ints in this order. Because the compute shader writes into bfrIIStats, which is
    /// sized from this struct, field order and types must match what it writes.
    /// </summary>
    public struct ComputeStats
    {
        public int nDrawsCmds;
        public int nVisInstances;
        public int nVisVerts;
        public int nVisTris;
    };
    //used for selection passes
    public void SetGBObjId(Transform elementHdl, float4 gbid)
        => smInstances.SetSelectableGBId(elementHdl, gbid);
    /// <summary>
    /// Registers the model with the shared mesh storage only. Drawing it needs a separate
    /// AddInstance call.
    /// </summary>
    public void AddModel(SkinnedModel model) => smInstances.MeshStorage.AddModel(model);
    /// <summary>
    /// Any add flags a full armature rewrite, so the next frame computes all poses with interval 1
    /// and writes the whole armature buffer.
    /// </summary>
    public void AddInstance(Transform instanceTrf, SkinnedModel skinnedModel, AnimationController animController, uint instFlags, int matIdx)
    {
        smInstances.AddInstance(instanceTrf, skinnedModel, animController, instFlags, matIdx);
        needArmtsBufferRewrite = true;
    }
    /// <summary>
    /// Also flags a full armature rewrite, but not an instance-buffer rebuild; callers set
    /// needInstBufferRewrite when that is needed.
    /// </summary>
    public void RemoveInstance(Transform instanceTrf, bool fastReverse = false)
    {
        smInstances.RemoveInstance(instanceTrf, fastReverse);
        needArmtsBufferRewrite = true;
    }
    /// <summary>
    /// Pairs an update stamp and a slot index with the GPU-side data for one instance.
    /// </summary>
    public struct InstanceInfo
    {
        public ulong fUpdated;
        public int instanceIdx;
        public InstanceData instanceData;
    }
    /// <summary>
    /// Packing is 1 with explicit padding, so offsets are exact: five 4-byte fields and three pads
    /// fill 32 bytes before gbid. These offsets are the ones Build hard-codes for vertex binding 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct InstanceData
    {
        public uint flags;
        /// <summary>
        /// Bit 0 of flags is the enabled bit. Setting it leaves the other flag bits untouched.
        /// </summary>
        public bool Enabled { get => (flags & 1) != 0; set => flags = value ? flags | 1u : flags & ~1u; }
        public int armatureOffset; public int matidx; public int meshidx; public int parentidx;
        public int _pad0, _pad1, _pad2;
        public float4 gbid;
        public float4 basecolor;
        public StdPackedTransform mdlData;
        public StdPackedTransform l2wMdlData;
    }
}
