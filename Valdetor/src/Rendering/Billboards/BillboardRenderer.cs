/*
 * Keeps a list of per-instance records, keyed by Transform, and mirrors it into a mapped GPU
 * buffer. A compute pass turns that buffer into indirect draw commands, which are then drawn in a
 * main pass and in two G-buffer passes. Call Init first, which creates the buffers, the descriptor
 * set, the pipeline layouts and a placeholder record in slot 0. Then set the shader sources with
 * the Use* methods and call Build to create the pipelines. Each frame, Sync uploads changed
 * transforms, OnPreRender* runs the compute pass once, and the Render* methods draw what it wrote.
 * Every instance edit goes straight into the mapped buffer through WriteInstance.
 */
using static Valdetor.BVR;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using System;
using System.Threading.Tasks;
using Ellatix.ImGuiApi;
using Ellatix.ShaderCApi;
using Valdetor.Rendering.Std;
using CommunityToolkit.HighPerformance;
using Math = System.Math;
using BufferImageCopy = Ellatix.VulkanApi.VkBufferImageCopy;

namespace Valdetor.Rendering.Billboards;

public class BillboardRenderer(
    TextureSet textures,
    int instanceCapacity
) : IDisposable,
    IRenderMainPass,
    IRenderGBuffer,
    Valdetor.Selection.IDrawGBObjIDs<Transform> {
    
    private DeviceEx Device => BVR.Device;

    /// <summary>
    /// Captured from the primary constructor parameter of the same name.
    /// </summary>
    protected TextureSet textures = textures;

    public IDscSet dsTextures;
    public IDscSet dsLights;

    /// <summary>
    /// Fixed at construction. It sizes both the instance buffer and the indirect-draw buffer, and
    /// AddInstance enforces it.
    /// </summary>
    private readonly int instanceCapacity = instanceCapacity;

    /// <summary>
    /// Position in this list equals the instance's slot in bfrInstances (InstanceInfo.instanceIdx).
    /// Swap-removal and RebuildInstanceBuffer keep the two in step.
    /// </summary>
    public DictList<Transform, InstanceInfo> instances = [];
    /// <summary>
    /// CPU copy of the compute counters. It is refreshed only when the ImGui header asked for it in
    /// the previous frame.
    /// </summary>
    public ComputeStats drawStats;

    public ShaderPipe shCompute    = new();
    public ShaderPipe shRender     = new();
    public ShaderPipe shRenderGB   = new();
    public ShaderPipe shRenderGBHl = new();

    public BufferView bfrInstances;
    public MappedMemory bfrInstancesMap;

    /// <summary>
    /// Host-visible so that DispatchDrawUpdate can map it, copy the counters and zero them.
    /// </summary>
    public BufferView bfrIIStats;
    /// <summary>
    /// Device-local only. The compute pass writes one VkDrawIndirectCommand per instance, and
    /// BindAndRender reads them back; the CPU never maps this buffer.
    /// </summary>
    public BufferView bfrIIDraws;

    public DescriptorPoolEx dscPool;
    public DescriptorSetLayoutEx dslBillboard;

    public VkDescriptorSet dsBillboard;
    
    /// <summary>
    /// Set by Build and cleared by Clear. Every dispatch and draw returns early while it is false,
    /// so the renderer can exist with instances but no pipelines.
    /// </summary>
    private bool built = false;
    private bool statsReadRequested = false;

    /// <summary>
    /// Requests a compaction pass. Sync performs it at most once per call and resets the flag
    /// before running it.
    /// </summary>
    public bool needBufferRewrite = false;

    /// <summary>
    /// Must run before Build, because Build uses the pipeline layouts created here. The
    /// dsShadowRcvr set is only needed for the main-pass layout.
    /// </summary>
    public unsafe BillboardRenderer Init(IDscSet dsCamera, IDscSet dsTextures, IDscSet dsLights, IDscSet dsShadowRcvr) {
        this.dsTextures = dsTextures;
        this.dsLights = dsLights;

        // The instance buffer is host-visible and coherent, so the mapped writes from
        // WriteInstance need no explicit flush. It is sized for instanceCapacity records, and
        // AddInstance refuses instances beyond that limit.
        bfrInstances = Device.CreateBufferView(new BufferEx.CreateInfo() {
            Name = "billboard-instancesSSBO",
            BufferSize = ByteSize.Of<InstanceData>() * instanceCapacity,
            BufferUsage = VkBufferUsageFlags.StorageBuffer | VkBufferUsageFlags.VertexBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
        });
        // Kept mapped for the renderer's whole lifetime. Dispose releases it before the buffer
        // itself.
        bfrInstancesMap = bfrInstances.Map();
        
        bfrIIStats = Device.CreateBufferView(new BufferEx.CreateInfo() {
            Name = "billboard-computeStatsSSBO",
            BufferSize = ByteSize.Of<ComputeStats>(),
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
        });
        
        // One command slot per possible instance, so a draw over instances.Count commands never
        // reads past the end while the capacity check holds.
        bfrIIDraws = Device.CreateBufferView(new BufferEx.CreateInfo() {
            Name = "billboard-indirectDrawsSSBO",
            BufferSize = ByteSize.Of<VkDrawIndirectCommand>() * instanceCapacity,
            BufferUsage = VkBufferUsageFlags.IndirectBuffer | VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal,
        });

        // Create descriptor pool for compute and draw
        dscPool = Device.CreateDescriptorPool(new DescriptorPoolEx.CreateInfo() {
            MaxSets = 1,
            PoolSizes = [new VkDescriptorPoolSize() { Type = VkDescriptorType.StorageBuffer, DescriptorCount = 3 }],
            Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet
        }).DebugKnownAs("billboard-DscPool");
        // Three compute-only storage buffers. Their binding numbers are the values of
        // DsBillboardBindings, so changing one side means changing the other. The graphics
        // pipelines read instances through the vertex buffer, not through this set.
        dslBillboard = Device.CreateDescriptorSetLayout(new() {
            Bindings = [
                new() { Binding = 0,
                        DescriptorCount = 1,
                        DescriptorType = VkDescriptorType.StorageBuffer,
                        StageFlags = VkShaderStageFlags.Compute
                },
                new() { Binding = 1,
                        DescriptorCount = 1,
                        DescriptorType = VkDescriptorType.StorageBuffer,
                        StageFlags = VkShaderStageFlags.Compute
                },
                new() { Binding = 2,
                        DescriptorCount = 1,
                        DescriptorType = VkDescriptorType.StorageBuffer,
                        StageFlags = VkShaderStageFlags.Compute
                },
            ]
        }).DebugKnownAs("billboard-DSL");
        // The pool holds exactly one set with three storage-buffer descriptors, which matches this
        // layout. Its FreeDescriptorSet flag is what lets Dispose free the set individually.
        dsBillboard = Device.AllocateDescriptorSet(dscPool, dslBillboard).DebugKnownAs("billboard-dscSet");
        
        // Bind buffer descriptors
        Device.UpdateDescriptorSets([
            new VkWriteDescriptorSet() {
                // Each write covers the whole buffer from offset zero, so the shaders see all
                // instanceCapacity slots, whatever the current count.
                DstSet = dsBillboard,
                DstBinding = (int)DsBillboardBindings.InstancesSSBO,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo() {
                    Buffer = bfrInstances.VkBuffer,
                    Range = bfrInstances.BufferSize,
                    Offset = ByteSize.Zero
                })
            },
            new VkWriteDescriptorSet() {
                DstSet = dsBillboard,
                DstBinding = (int)DsBillboardBindings.IIStatsSSBO,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo() {
                    Buffer = bfrIIStats.VkBuffer,
                    Range = bfrIIStats.BufferSize,
                    Offset = ByteSize.Zero
                })
            },
            new VkWriteDescriptorSet() {
                DstSet = dsBillboard,
                DstBinding = (int)DsBillboardBindings.IIDrawsSSBO,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new VkDescriptorBufferInfo() {
                    Buffer = bfrIIDraws.VkBuffer,
                    Range = bfrIIDraws.BufferSize,
                    Offset = ByteSize.Zero
                })
            }
        ]);

        // Create pipeline layout for compute
        shCompute.PipelineLayout = Device.CreatePipelineLayout([
            dsCamera.Dsl,
            dslBillboard
            ])
            .DebugKnownAs("Billboard compute pipeline layout");
        
        // Create pipeline layout for render
        shRender.PipelineLayout = Device.CreatePipelineLayout([
                dsCamera.Dsl,
                dsTextures.Dsl, 
                dsLights.Dsl,
                dsShadowRcvr.Dsl
            ])
            .DebugKnownAs("Billboard render pipeline layout");
        
        // Create pipeline layouts for GBuffer
        shRenderGB.PipelineLayout = shRenderGBHl.PipelineLayout = Device.CreatePipelineLayout([
                dsCamera.Dsl, 
                dsTextures.Dsl
            ])
            .DebugKnownAs("Billboard gbuffer pipeline layout");
        
        // Create empty model
        AddInstance(Transform.Identity, -1, float2.Zero, BillboardFlags.None);
        // The placeholder occupies slot 0. It has texture handle -1, zero size and no flags. A
        // parent index of 0 therefore means no parent, and the remapping loops start at 1 so they
        // leave it alone.
        return this;
    }

    /// <summary>
    /// Like the other Use* setters, this only records the source. Nothing compiles until Build or
    /// Rebuild.
    /// </summary>
    public BillboardRenderer UseComputeShaderSrc(ShaderSource shaderSourcePath) {
        shCompute.sourceFiles = shaderSourcePath;
        return this;
    }

    public BillboardRenderer UseGbShaderSrcs(ShaderSource srcGb, ShaderSource srcGbHl) {
        shRenderGB.sourceFiles = srcGb;
        shRenderGBHl.sourceFiles = srcGbHl;
        return this;
    }
    
    public BillboardRenderer UseMainShaderSrcs(ShaderSource shaderSourcePath) {
        shRender.sourceFiles = shaderSourcePath;
        return this;
    }

    /// <summary>
    /// Does nothing once built. Call Clear or Rebuild to recreate the pipelines, for example after
    /// changing the shader sources.
    /// </summary>
    public void Build() {
        if (built) return;
        // Create shaders
        shCompute.shaderStages = Device.CreateShaderStages(
            [shCompute.sourceFiles.Comp]
        );
        
        // Create actual pipelines from shaders
        shCompute.Pipeline = Device.CreateComputePipeline(
            default,
            new VkComputePipelineCreateInfo() {
                Stage =  shCompute.shaderStages[..1][0],
                Layout = shCompute.PipelineLayout,
                Flags = 0
            }
        ).DebugKnownAs("Billboard compute pipeline");
        
        // One per-instance binding whose stride is the size of InstanceData, so each drawn
        // instance fetches one record from bfrInstances.
        VertexInput perInstanceVertexInput = new(1, 10);
        // The offsets follow InstanceData's field order. Three 4-byte fields sit at bytes 0, 4 and
        // 8, and parentidx at byte 12 is not exposed. Then gbid, basecolor and sizeParams sit at
        // 16, 32 and 48. The packed-transform attributes start at byte 128, eight float4 strides
        // in. Editing the struct requires editing these offsets.
        perInstanceVertexInput.AddBinding(0, ByteSize.Of<InstanceData>(), VkVertexInputRate.Instance)
            .AddAttribute<uint>(0, 0)
            .AddAttribute<int>(1, 0, offset: ByteSize.Of<int>())
            .AddAttribute<int>(2, 0, offset: ByteSize.Of<int>()*2)
            .AddAttribute<float4>(3, 0, offset: ByteSize.Of<float4>())
            .AddAttribute<float4>(4, 0, offset: ByteSize.Of<float4>()*2)
            .AddAttribute<float4>(5, 0, offset: ByteSize.Of<float4>()*3)
            .AddAttributes<StdPackedTransform>(6, 0, firstOffset: ByteSize.Of<float4>()*8);
        
        shRender.shaderStages = BVR.Device.CreateShaderStages([
            shRender.sourceFiles.Vert, shRender.sourceFiles.Frag
        ]);
        // Main-pass pipeline: reverse-Z depth test with depth writes, alpha blending and no face
        // culling, so both sides of a quad are drawn.
        shRender.Pipeline = Device.CreateGraphicsPipeline(default, new VkGraphicsPipelineCreateInfo {
            RenderPass             = BVR.MainRenderPass,
            Subpass                = 0,
            ViewportState          = BVR.RenderContext.GetViewportState(),
            Layout                 = shRender.PipelineLayout,
            Stages                 = shRender.shaderStages,
            StageCount             = shRender.shaderStages.Count,
            InputAssemblyState     = Presets.InputAssembly.TriangleList,
            MultisampleState       = BVR.GetMainpassMultisampleState(),
            DepthStencilState      = RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
            ColorBlendState        = Presets.BlendState.BlendColorAlpha,
            RasterizationState     = Presets.Rasterization.Fill.CullNone,
            VertexInputState       = perInstanceVertexInput,
        }).DebugKnownAs("Billboard render pipeline");
        
        shRenderGB.shaderStages = BVR.Device.CreateShaderStages([
            shRenderGB.sourceFiles.Vert, shRenderGB.sourceFiles.Frag
        ]);
        // Starts from the G-buffer's own pipeline description and overrides only the layout, the
        // stages, the per-instance vertex input and the rasterization.
        shRenderGB.Pipeline = BVR.Device.CreateGraphicsPipeline(
            pipelineCache: default,
            App.Instance.gbuffer.GetGBPipelineInfo() with {
                Layout             = shRenderGB.PipelineLayout,
                StageCount         = shRenderGB.shaderStages.Count,
                Stages             = shRenderGB.shaderStages,
                VertexInputState   = perInstanceVertexInput,
                RasterizationState = Presets.Rasterization.Fill.CullNone
            });
        
        shRenderGBHl.shaderStages = BVR.Device.CreateShaderStages([
            shRenderGBHl.sourceFiles.Vert, shRenderGBHl.sourceFiles.Frag
        ]);
        // The highlight variant is built the same way from the G-buffer's highlight description,
        // and it shares the G-buffer pipeline layout.
        shRenderGBHl.Pipeline = BVR.Device.CreateGraphicsPipeline(
            pipelineCache: default,
            App.Instance.gbuffer.GetHlPipelineInfo() with {
                Layout             = shRenderGBHl.PipelineLayout,
                StageCount         = shRenderGBHl.shaderStages.Count,
                Stages             = shRenderGBHl.shaderStages,
                VertexInputState   = perInstanceVertexInput,
                RasterizationState = Presets.Rasterization.Fill.CullNone
            });
        
        built = true;
    }

    /// <summary>
    /// Destroys only the pipelines and shader stages. Layouts, buffers, the descriptor set and all
    /// instances survive, which lets Rebuild swap shaders without losing scene data.
    /// </summary>
    public void Clear() {
        if (!built) return;
        
        BVR.Device.DestroyPipeline(shRender.Pipeline);
        BVR.Device.DestroyPipeline(shCompute.Pipeline);
        BVR.Device.DestroyPipeline(shRenderGB.Pipeline);
        BVR.Device.DestroyPipeline(shRenderGBHl.Pipeline);
        
        shCompute.shaderStages.Dispose();
        shRender.shaderStages.Dispose();
        shRenderGB.shaderStages.Dispose();
        shRenderGBHl.shaderStages.Dispose();

        built = false;
    }
    
    /// <summary>
    /// Clear runs first so the pipelines are gone before the layouts they were created with.
    /// </summary>
    public void Dispose() {
        Clear();
        
        // Dispose layouts
        Device.FreeDescriptorSet(dscPool, dsBillboard);
        Device.DestroyPipelineLayout(shCompute.PipelineLayout);
        shCompute = new();
        Device.DestroyPipelineLayout(shRender.PipelineLayout);
        shRender = new();
        Device.DestroyPipelineLayout(shRenderGB.PipelineLayout);
        shRenderGB = new();
        // The highlight pipe shares the G-buffer layout destroyed just above, so it is only reset
        // here, not destroyed a second time.
        shRenderGBHl = new();
        
        // Dispose buffers
        bfrInstancesMap.Dispose();
        bfrInstances.Dispose();
        bfrIIDraws.Dispose();
        bfrIIStats.Dispose();
        
        // Dispose any other objects
        dscPool.Dispose();
        dslBillboard.Dispose();
    }

    public void Rebuild() {
        Clear();
        Build();
    }

    /// <summary>
    /// Same as the full overload, with an opaque white base colour.
    /// </summary>
    public void AddInstance(Transform instanceTrf, int texHandle, float2 size, BillboardFlags flags = BillboardFlags.Default, int samplerIdx = 0) {
        AddInstance(instanceTrf, texHandle, size, new float4(1.0f, 1.0f, 1.0f, 1.0f), flags, samplerIdx);
    }
    
    /// <summary>
    /// Appends at slot instances.Count. For example, with the placeholder and three instances
    /// present, the new record goes to slot 4. It throws once the count reaches instanceCapacity.
    /// </summary>
    public void AddInstance(Transform instanceTrf, int texHandle, float2 size, float4 basecolor, BillboardFlags flags = BillboardFlags.Default, int samplerIdx = 0) {
        var idx = instances.Count;
        if (idx >= instanceCapacity)
            throw new InvalidOperationException("Billboard instance capacity exceeded.");
        
        // The same packed local-to-world matrix fills both transform fields.
        // UpdateInstanceTransform later overwrites both together.
        StdPackedTransform packedTransform = StdPackedTransform.Pack(instanceTrf.l2w);
        InstanceInfo iInfo = new InstanceInfo() {
            instanceIdx = idx,
            instanceData = new InstanceData() {
                flags = (uint)flags,
                imap = texHandle,
                isampler = samplerIdx,
                basecolor = basecolor,
                sizeParams = new float4(size.X, size.Y, 0.0f, 0.0f),
                mdlData = packedTransform,
                l2wMdlData = packedTransform
            },
            fUpdated = 0ul
        };
        // fUpdated starts at 0, so the next Sync re-uploads the transform as soon as the
        // Transform's own stamp is above zero.
        instances.Add(instanceTrf, iInfo);
        WriteInstance(iInfo);
    }

    /// <summary>
    /// Swap-removal keeps the slots dense. Example with five slots (0 to 4), removing slot 2: the
    /// record in slot 4 moves to slot 2 and is rewritten there. Any parent pointing at 2 becomes 0
    /// and any pointing at 4 becomes 2. Slot 4 is then zeroed and dropped. Unknown transforms are
    /// ignored.
    /// </summary>
    public void RemoveInstance(Transform instanceTrf) {
        if (!instances.TryGetValue(instanceTrf, out var removed))
            return;
        var removedIdx = removed.instanceIdx;
        var lastIdx = instances.Count - 1;

        // When the removed entry is already last, nothing moves and only the parent remap and the
        // zeroing below apply.
        if (removedIdx < lastIdx) { // Swap the removed element with the last one
            instances.SwapAt(removedIdx, lastIdx);
            // Fix indices after swap:
            var newIInfo = instances.Values[removedIdx];
            newIInfo.instanceIdx = removedIdx;
            instances.SetAt(removedIdx, newIInfo);
            WriteInstance(newIInfo);
        }

        // Fix indices across buffer, accounting for the original index change after swap (if one was made)
        for (int i = 1; i < lastIdx; i++) {
            var iInfo = instances.Values[i];
            var iParentIdx = iInfo.instanceData.parentidx;
            var mappedParentIdx = iParentIdx == removedIdx ? 0           // Removed parent index maps to no parent
                                : iParentIdx == lastIdx    ? removedIdx // Last element was swapped
                                : -1;                                   // Wasn't swapped
            // Skip if no changed needed:
            if (mappedParentIdx < 0)
                continue;
            
            var newData = iInfo.instanceData;
            newData.parentidx = mappedParentIdx;
            var newIInfo = iInfo;
            newIInfo.instanceData = newData;
            instances.SetAt(i, newIInfo);
            WriteInstance(newIInfo);
        }

        // Points the removed record at the last slot so that the write below zeroes that slot,
        // which is the one being dropped.
        var newRem = removed;
        newRem.instanceIdx = lastIdx;
        // Clear out data we want to remove from buffer, so it doesn't appear in next iteration if double buffered:
        WriteInstance(newRem, default);

        // After the swap the removed entry sits last, so RemoveAt never has to shift the list.
        instances.RemoveAt(lastIdx);
    }

    /// <summary>
    /// Drops every entry whose instanceIdx is -1, then renumbers the survivors to their new
    /// positions, remaps parent indices through rebindMap and rewrites each surviving record into
    /// the mapped buffer.
    /// </summary>
    private void RebuildInstanceBuffer() {
        // This runs from Sync on the calling thread, so nothing else uses instances or the mapped
        // buffer meanwhile.
        var rebindMap = new int[instances.Count];
        
        // Compact the instances array, rebuilding as we aren't random access tolerant
        for (var i = instances.Values.Count - 1; i >= 0; i--) {
            var iInfo = instances.Values[i];
            if (iInfo.instanceIdx != -1) continue; // still alive; keep

            rebindMap[i] = 0;
            instances.RemoveAt(i);
        }
        
        // Build a bindMap
        Parallel.For(0, instances.Values.Count, i => {
            var iInfo = instances.Values[i];
            rebindMap[iInfo.instanceIdx] = i;
        });
        
        // Write downstream data in parallel:
        Parallel.For(1, instances.Values.Count,  i => {
            var iInfo = instances.Values[i];
            // Explicitly exclude the first element not to clobber the first element:

            var parentIdx = iInfo.instanceData.parentidx;
            // Parent 0 (no parent) and indices outside the map are left unchanged.
            if (parentIdx > 0 && parentIdx < rebindMap.Length) {
                var iInfo2 = iInfo.instanceData;
                iInfo2.parentidx = rebindMap[parentIdx];
                iInfo.instanceData = iInfo2;
            }
            iInfo.instanceIdx = i;
            // The key at position i is unchanged, so this only replaces the value with its
            // renumbered copy.
            instances.Set(instances.Keys[i], iInfo);

            // Write
            bfrInstancesMap.Offset(ByteSize.Of<InstanceData>(i)).As<InstanceData>() = iInfo.instanceData;
        });
    }

    private void WriteInstance(InstanceInfo iInfo) => WriteInstance(iInfo, iInfo.instanceData);
    /// <summary>
    /// A record whose instanceIdx is -1 has no slot and is never written. Any other record is
    /// copied to byte offset instanceIdx times the size of InstanceData in the mapped buffer.
    /// </summary>
    private void WriteInstance(InstanceInfo iInfo, InstanceData data) {
        if (iInfo.instanceIdx == -1)
            return;
        
        bfrInstancesMap.Offset(ByteSize.Of<InstanceData>(iInfo.instanceIdx)).As<InstanceData>() = data;
    }

    /// <summary>
    /// Stores the parent's current slot, or 0 when the parent is null or not registered here. The
    /// index goes stale if slots move, which is why removal and compaction remap it.
    /// </summary>
    public void SetInstanceParent(Transform instance, Transform parent) {
        if (!instances.TryGetValue(instance, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        if (parent != null && instances.TryGetValue(parent, out var pInfo)) {
            data.parentidx = pInfo.instanceIdx;
        }
        else {
            data.parentidx = 0;
        }

        // Mark for rewrite, so that we rewrite the correct parentMdlIdx if required
        iInfo.instanceData = data;
        // Nothing is written to the buffer here. Resetting the stamp makes the next Sync call
        // UpdateInstanceTransform, which writes the whole record, new parent index included.
        iInfo.fUpdated = 0;
        
        instances.Set(instance, iInfo);
    }

    /// <summary>
    /// Stores the object-ID colour that the G-buffer shaders read from gbid, and writes it at once.
    /// </summary>
    public void SetGBObjId(Transform elementHdl, float4 gbid) {
        if (!instances.TryGetValue(elementHdl, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        data.gbid = gbid;
        iInfo.instanceData = data;
        instances.Set(elementHdl, iInfo);
        
        // Rewrite
        WriteInstance(iInfo);
    }

    public void UpdateInstanceTransform(Transform instanceTrf) {
        if (!instances.TryGetValue(instanceTrf, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        StdPackedTransform packedTransform = StdPackedTransform.Pack(instanceTrf.l2w);
        data.mdlData = packedTransform;
        data.l2wMdlData = packedTransform;
        
        iInfo.instanceData = data;
        // Recording the Transform's stamp stops Sync from uploading this instance again until the
        // Transform changes.
        iInfo.fUpdated = instanceTrf.fUpdated;
        
        instances.Set(instanceTrf, iInfo);
        
        // Rewrite
        WriteInstance(iInfo);
    }

    /// <summary>
    /// A negative samplerIdx, the default, keeps the current sampler and replaces only the texture
    /// handle.
    /// </summary>
    public void SetInstanceTexture(Transform instanceTrf, int texHandle, int samplerIdx = -1) {
        if (!instances.TryGetValue(instanceTrf, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        data.imap = texHandle;
        if(samplerIdx >= 0)
            data.isampler = samplerIdx;
        
        iInfo.instanceData = data;
        
        instances.Set(instanceTrf, iInfo);
        WriteInstance(iInfo);
    }

    public void SetInstanceSize(Transform instanceTrf, float2 size, float2 pivot = default) {
        if (!instances.TryGetValue(instanceTrf, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        // The pivot rides in the z and w components. Omitting it resets the pivot to zero, as
        // AddInstance does.
        data.sizeParams = new float4(size.X, size.Y, pivot.X, pivot.Y);
        
        iInfo.instanceData = data;
        
        instances.Set(instanceTrf, iInfo);
        
        WriteInstance(iInfo);
    }

    public void SetInstanceFlags(Transform instanceTrf, BillboardFlags flags) {
        if (!instances.TryGetValue(instanceTrf, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        data.flags = (uint)flags;
        
        iInfo.instanceData = data;
        
        instances.Set(instanceTrf, iInfo);
        
        WriteInstance(iInfo);
    }
    
    public void SetInstanceBaseColor(Transform instanceTrf, float4 basecolor) {
        if (!instances.TryGetValue(instanceTrf, out var iInfo)) return;
        
        var data = iInfo.instanceData;
        data.basecolor = basecolor;
        
        iInfo.instanceData = data;
        
        instances.Set(instanceTrf, iInfo);
        
        WriteInstance(iInfo);
    }
    
    /// <summary>
    /// Every frame, check to see if we need to update anything.
    /// </summary>
    public void Sync() {
        // Re-uploads every instance whose Transform stamp is newer than the stamp stored with its
        // record. The placeholder's identity Transform is checked like any other.
        for (var i = 0; i < instances.Count; i++) {
            var trf = instances.Keys[i];
            if (trf.fUpdated > instances.Values[i].fUpdated) {
                UpdateInstanceTransform(trf);
            }
        }

        if (needBufferRewrite) {
            // The rebuild runs here on the calling thread, so it never races the adds, removes
            // and draws that use the same instances.
            needBufferRewrite = false;
            RebuildInstanceBuffer();
        }
    }
    private static ImString UiHeaderLabel => "BillboardRenderer"u8;

    /// <summary>
    /// Opening the header only raises a request. DispatchDrawUpdate serves it in the next dispatch,
    /// so the figures shown lag the GPU by at least a frame.
    /// </summary>
    public void OnImGUI() {
        var expanded = ImGui.CollapsingHeader(UiHeaderLabel);
        if (expanded) {
            statsReadRequested = true;
            ImGui.Text($"Instances: {instances.Count}/{instanceCapacity}");
            ImGui.Text($"Compute shader stats:");
            ImGui.Text($"  Draws written: {drawStats.nDrawsCmds}");
            ImGui.Text($"  Instances visible: {drawStats.nVisInstances}");
        }
    }
    
    /// <summary>
    /// Reads and resets the stats when asked, then dispatches the compute pass. A barrier makes its
    /// writes to bfrIIDraws visible to the indirect-draw stage before any Render* call.
    /// </summary>
    public void DispatchDrawUpdate(CommandBuffer cmd, IDscSet dsCamera) {
        if (!built) return;
        var nInstances = instances.Count;
        if (nInstances == 0) return;
        
        if (statsReadRequested) {        
            statsReadRequested = false;
            using (var counterMapping = bfrIIStats.Map()) {
                // Copies the counters and then zeroes the buffer in place, so the values copied
                // next time are whatever the compute pass writes after this reset.
                drawStats = counterMapping.As<ComputeStats>();
                Mem.Fill(
                    counterMapping.MapPtr,
                    counterMapping.Region.Size,
                    0
                );
            }
        }

        cmd.BindPipeline(VkPipelineBindPoint.Compute, shCompute.Pipeline);
        cmd.BindDescriptorSets(
            VkPipelineBindPoint.Compute,
            shCompute.PipelineLayout, 0,
            [dsCamera.Ds, dsBillboard]
        );
        
        // Rounds up by adding a whole group. For example, 40 instances give 40 / 16 + 1 = 3
        // groups, and an exact 32 still gives 3.
        int groupCount = nInstances / 16 + 1;
        cmd.Dispatch(groupCount, 1, 1);
        
        // Memory barrier to ensure the compute shader's changes are visible to the draw indirect:
        cmd.PipelineBarrier(
            VkPipelineStageFlags.ComputeShader,
            VkPipelineStageFlags.DrawIndirect,
            bufferMemoryBarriers: [new VkBufferMemoryBarrier() {
                // The source and destination queue families are the same graphics queue, so the
                // barrier orders memory without transferring ownership.
                SrcAccessMask = VkAccessFlags.ShaderWrite,
                DstAccessMask = VkAccessFlags.IndirectCommandRead,
                SrcQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                DstQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                Buffer = bfrIIDraws.VkBuffer,
                Offset = ByteSize.Zero,
                Size = bfrIIDraws.BufferSize
            }]
        );
    }
    
    /// <summary>
    /// Both pre-render hooks call this, so the compute pass runs only in whichever pass comes first
    /// in a frame. In frame 5 the first call dispatches and stores 5; the second sees 5 &gt; 5 as
    /// false and skips.
    /// </summary>
    public void DispatchOnceThisFrame(CommandBuffer cmd, IDscSet dsCamera) {
        if (BVR.frameCount > fLastDispatch) {
            DispatchDrawUpdate(cmd, dsCamera);
            fLastDispatch = BVR.frameCount;
        }
    }

    /// <summary>
    /// Starts at 0, so no dispatch happens while the frame counter is still 0.
    /// </summary>
    public ulong fLastDispatch;
    
    public void OnPreRenderGB(CommandBuffer cmd, IDscSet dsCamera) {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    public void OnPreRenderMain(CommandBuffer cmd, IDscSet dsCamera) {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    /// <summary>
    /// The shadow-receiver set is not used here. The sets are listed in the order of the G-buffer
    /// pipeline layout.
    /// </summary>
    public void RenderGB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr) {
        BindAndRender(cmd, shRenderGB, [
            dsCamera.Ds,
            dsTextures.Ds
        ]);
    }
    public void RenderGBHl(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr) {
        BindAndRender(cmd, shRenderGBHl, [
            dsCamera.Ds,
            dsTextures.Ds
        ]);
    }

    /// <summary>
    /// The four sets follow the main pipeline layout's order: camera, textures, lights, shadow
    /// receiver.
    /// </summary>
    public void RenderMain(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr) {
        BindAndRender(cmd, shRender, [
            dsCamera.Ds,
            dsTextures.Ds,
            dsLights.Ds,
            dsShadowRcvr.Ds
        ]);
    }

    /// <summary>
    /// Binds bfrInstances as the per-instance vertex buffer and issues one indirect draw per
    /// instance slot. It skips when unbuilt or empty. The commands come from the latest compute
    /// dispatch.
    /// </summary>
    private void BindAndRender(CommandBuffer cmd, ShaderPipe shaderpipe, Span<VkDescriptorSet> dscsets) {        
        if (!built) return;
        if (instances.Count == 0) return;

        cmd.BindPipeline(VkPipelineBindPoint.Graphics, shaderpipe.Pipeline);
        cmd.BindDescriptorSets(
            VkPipelineBindPoint.Graphics,
            shaderpipe.PipelineLayout,
            firstSet: 0,
            dscsets
        );
        
        // Vertex buffer
        cmd.BindVertexBuffer(0, bfrInstances, ByteSize.Zero);
        
        // Reads instances.Count consecutive commands from the start of bfrIIDraws, one command
        // stride apart.
        cmd.DrawIndirect(
            bfrIIDraws.VkBuffer,
            offset: ByteSize.Zero,
            drawCount: instances.Count,
            stride: ByteSize.Of<VkDrawIndirectCommand>()
        );
    }

    /// <summary>
    /// Values 0, 1 and 2 are the binding numbers in dslBillboard and in the descriptor writes in
    /// Init.
    /// </summary>
    public enum DsBillboardBindings {
        InstancesSSBO,
        IIStatsSSBO,
        IIDrawsSSBO
    }
    /// <summary>
    /// The CPU-side entry per instance. fUpdated is the Transform stamp last uploaded, instanceIdx
    /// is the buffer slot (-1 means no slot), and instanceData is the record mirrored to the GPU.
    /// </summary>
    public struct InstanceInfo {
        public ulong fUpdated;
        public int instanceIdx;
        public InstanceData instanceData;
    }

    /// <summary>
    /// Layout of the stats buffer as the CPU reads it back. The two counters are shown in OnImGUI.
    /// </summary>
    public struct ComputeStats() {
        public int nDrawsCmds;
        public int nVisInstances;
    }
    
    /// <summary>
    /// The GPU record, one per slot of bfrInstances. Its field order fixes the vertex attribute
    /// offsets in Build. parentidx is 0 for no parent, and otherwise another instance's slot.
    /// </summary>
    public struct InstanceData() {
        public uint flags;
        public int imap;
        public int isampler;
        public int parentidx;
        public float4 gbid;
        public float4 basecolor;
        public float4 sizeParams;
        public StdPackedTransform mdlData;
        public StdPackedTransform l2wMdlData;
    }
}
