/*
 * Keeps a CPU list of mesh instances keyed by Transform, mirrors each one into a host-visible GPU
 * instance buffer, and draws all of them with one indexed-indirect call per pass. Each frame a
 * compute pass reads the instance and mesh-info buffers and writes indirect draw commands and
 * stats counters. DispatchOnceThisFrame runs it from whichever pre-render hook comes first, and a
 * barrier hands its results to the GB, highlight, main, shadow and MBuffer pipelines. Setup runs
 * the Use* configuration calls, then Init for buffers, descriptors and layouts, then Build for
 * pipelines; Clear and Rebuild replace only pipelines. Slots stay dense: adding appends, removing
 * moves the last instance into the gap, and Sync pushes changed transforms and runs any requested
 * compaction.
 */
using Ellatix;
using Ellatix.ImGuiApi;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;
using Valdetor.Rendering.MBuffer;
using Valdetor.Rendering.Shadows;
using Valdetor.Selection;
using Valdetor.util;
using CommunityToolkit.HighPerformance;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Valdetor.Rendering.Std;

/// <summary>
/// The Transform passed to the add, remove and set methods is the instance handle. Slot 0 holds the
/// default instance that Init creates, and a parent index of 0 points at it.
/// </summary>
public class StdMeshRendererMkII
    : IDisposable, IRenderMBuffer, IRenderMainPass, IRenderGBuffer, ICastSunShadow, IDrawGBObjIDs<Transform>
{
    /// <summary>
    /// Supplies mesh index lookups, the mesh-info SSBO, and the index and vertex buffers bound at
    /// draw time. Its MeshRelocated event is subscribed in the constructor and dropped in Dispose.
    /// </summary>
    protected MeshStorage meshStorage;
    /// <summary>
    /// Fixed upper bound on slots. It sizes the instance, extension and draw-command buffers, and
    /// AddInstance throws once it is reached.
    /// </summary>
    private readonly int instanceCapacity;

    // ---------------------------------------------------------------- GPU structs (std430 layout)

    /// <summary>Per‑instance data in the MkII SSBO. Tightly packed, no struct alignment padding.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct InstanceData
    {
        /// <summary>
        /// The offsets in these trailing comments must match both the shader-side std430 block and
        /// the vertex attribute offsets set in Build, so moving a field means changing all three.
        /// </summary>
        public uint flags; // std430   0
        public int matidx; //           4
        public int meshidx; //          8
        /// <summary>
        /// Slot of this instance's parent, or 0 for none (the default instance). RemoveInstance and
        /// RebuildInstanceBuffer remap it when slots move.
        /// </summary>
        public int parentidx; //        12
        public float4 gbid; //          16, 16-aligned
        public float4 basecolor; //     32
        /// <summary>
        /// AddInstance and UpdateInstanceTransform fill both transform fields from the same packed
        /// l2w matrix. Only l2wMdlData is fed to the pipelines as a vertex attribute.
        /// </summary>
        public StdPackedTransform mdlData; //    48
        public StdPackedTransform l2wMdlData; //    64
    }

    /// <summary>
    /// fUpdated is the transform's update counter when this entry was last written, and Sync
    /// compares against it. instanceIdx is the buffer slot and equals the entry's position in
    /// instances; -1 marks an entry that RebuildInstanceBuffer drops.
    /// </summary>
    public struct InstanceInfo { public ulong fUpdated; public int instanceIdx; public InstanceData instanceData; }
    // ---------------------------------------------------------------- CPU mirrors
    public DictList<Transform, InstanceInfo> instances = new ();

    /// <summary>GPU draw-stats readback → CPU mirror (<c>sizeof == 16</c>, nDrawsCmds / nVisInstances / nVisVerts / nVisTris).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ComputeStats
    {
        /// <summary>
        /// The compute shader fills these counters in the stats SSBO, and DispatchDrawUpdate copies
        /// them here when a read is requested.
        /// </summary>
        public int nDrawsCmds;
        public int nVisInstances;
        public int nVisVerts;
        public int nVisTris;
    }

    /// <summary>
    /// Last counters read back. They refresh only while the ImGui header is open, because only
    /// OnImGUI requests a read.
    /// </summary>
    public ComputeStats drawStats;

    // ---------------------------------------------------------------- Buffers
    public BufferView bfrInstances;
    /// <summary>
    /// Stays mapped for the renderer's lifetime. Every WriteInstance and the compaction in
    /// RebuildInstanceBuffer write straight through it, and Dispose releases it before the buffer.
    /// </summary>
    public MappedMemory bfrInstancesMap;

    // Optional per-instance scene extension (std430), allocated only when an <InstanceExt> layout was declared.
    public BufferView bfrInstExt;
    /// <summary>
    /// Mapping of the extension SSBO, created in Init only when an extension layout was declared;
    /// all extension reads and writes go through it.
    /// </summary>
    private MappedMemory bfrInstExtMap;
    private StdExtBlockLayout instExtLayout;
    /// <summary>
    /// Byte size of one extension block per slot. Zero means no extension was declared, which is
    /// exactly what HasInstanceExt tests.
    /// </summary>
    private int instExtStride;
    /// <summary>
    /// Init writes this block to every slot, and AddInstance writes it to each new slot, so a
    /// reused slot does not keep the bytes of a removed instance.
    /// </summary>
    private byte[] instExtDefaultBlock;

    public StdExtBlockLayout InstanceExtLayout => instExtLayout;
    public bool HasInstanceExt => instExtStride > 0;
    public int InstanceExtStride => instExtStride;
    /// <summary>
    /// Holds one ComputeStats record. It must be host-visible because DispatchDrawUpdate maps it to
    /// read and zero the counters.
    /// </summary>
    public BufferView bfrIIStats;
    /// <summary>
    /// Holds one indexed-indirect command per slot, written by the compute pass and consumed by
    /// DrawIndexedIndirect in BindAndRender.
    /// </summary>
    public BufferView bfrIIDraws;

    // ---------------------------------------------------------------- Descriptors
    public DescriptorPoolEx dscPool;
    /// <summary>
    /// Layout of the renderer's own set: mesh infos, instances, stats, draws and the optional
    /// extension, at the bindings numbered by DsStdMkIIBindings.
    /// </summary>
    public DescriptorSetLayoutEx dslStdMkII;
    public VkDescriptorSet    dsStdMkII;
    /// <summary>
    /// Kept from Init so RenderSets can place these sets in every graphics bind.
    /// </summary>
    public IDscSet dsTextures;
    public IDscSet dsMaterials;
    public IDscSet dsLights;

    // ---------------------------------------------------------------- Pipelines
    public ShaderPipe shCompute   = new();
    public ShaderPipe shRender    = new();
    public ShaderPipe shRenderGB = new();
    public ShaderPipe shRenderGBHl = new();
    public ShaderPipe shRenderShadow = new();
    public ShaderPipe shRenderMB = new();
    public ShaderPipe shRenderMBBack = new();
    /// <summary>
    /// Back faces get their own MBuffer pass only when the Section channel is requested.
    /// </summary>
    private bool DrawsMBufferBackFaces => mbChannels.HasFlag(MBufferChannels.Section);
    private DeviceEx Device => BVR.Device;
    public string name = nameof(StdMeshRendererMkII);
    /// <summary>
    /// Set through UseMBufferChannels before Build. It chooses the MBuffer pipeline variants and
    /// whether the back-face pass exists.
    /// </summary>
    private MBufferChannels mbChannels;
    /// <summary>
    /// Guards Build and Clear against repeats, and turns every dispatch and draw into a no-op until
    /// Build has run.
    /// </summary>
    private bool built;
    /// <summary>
    /// Read only in Build, so changing it takes effect after Rebuild.
    /// </summary>
    public bool DynamicViewport = false;
    /// <summary>
    /// Applies only to the main pipeline; the GB, shadow and MBuffer pipelines use their own
    /// rasterization states.
    /// </summary>
    private VkCullModeFlags mainCullMode = VkCullModeFlags.Back;
    /// <summary>
    /// Set by OnImGUI and consumed by the next DispatchDrawUpdate, which then maps the stats buffer
    /// once.
    /// </summary>
    private bool statsReadRequested = false;

    // ---------------------------------------------------------------- Creation
    public StdMeshRendererMkII(MeshStorage meshStorage, int instanceCapacity)
    {
        this.meshStorage = meshStorage;
        this.instanceCapacity = instanceCapacity;
        // Keeps meshidx values valid when MeshStorage moves a mesh; Dispose unsubscribes.
        this.meshStorage.MeshRelocated += OnMeshRelocated;
    }

    /// <summary>
    /// Creates buffers, then descriptors, then pipeline layouts, and finally adds the default
    /// instance at slot 0. UseInstanceExt must precede it, because the HasInstanceExt checks here
    /// decide whether the extension buffer and binding exist.
    /// </summary>
    public unsafe StdMeshRendererMkII Init(IDscSet dsCamera, IDscSet dsTextures,
        IDscSet dsMaterials, IDscSet dsLights, IDscSet dsShadowRcvr, IDscSet dsShadowCaster)
    {
        this.dsTextures  = dsTextures;
        this.dsMaterials = dsMaterials;
        this.dsLights    = dsLights;

        // 1. Buffers -------------------------------------------------------------------
        bfrInstances = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = "stdMkII-instancesSSBO",
            BufferSize = ByteSize.Of<InstanceData>() * instanceCapacity,
            BufferUsage = VkBufferUsageFlags.StorageBuffer
                        | VkBufferUsageFlags.VertexBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible
                        | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal
        });

        // The mapping stays open until Dispose.
        bfrInstancesMap = bfrInstances.Map();

        if (HasInstanceExt)
        {
            bfrInstExt = Device.CreateBufferView(new BufferEx.CreateInfo
            {
                Name = "stdMkII-instanceExtSSBO",
                BufferSize = ByteSize.Of(instExtStride * instanceCapacity),
                BufferUsage = VkBufferUsageFlags.StorageBuffer,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible
                            | VkMemoryPropertyFlags.HostCoherent,
                AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal
            });
            bfrInstExtMap = bfrInstExt.Map();
            // Every slot starts with the layout's default block, including slots no instance uses
            // yet.
            for (int i = 0; i < instanceCapacity; i++)
                WriteInstanceExtBlock(i, instExtDefaultBlock);
        }

        bfrIIStats = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = "stdMkII-computeStatsSSBO",
            BufferSize = ByteSize.Of<ComputeStats>(),
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible
                        | VkMemoryPropertyFlags.HostCoherent,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal
        });
        // Only the GPU writes these commands, so device-local memory is required here and host
        // visibility is merely preferred.
        bfrIIDraws = Device.CreateBufferView(new BufferEx.CreateInfo
        {
            Name = "stdMkII-indirectDrawsSSBO",
            BufferSize = ByteSize.Of<VkDrawIndexedIndirectCommand>() * instanceCapacity,
            BufferUsage = VkBufferUsageFlags.StorageBuffer
                        | VkBufferUsageFlags.IndirectBuffer,
            AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocal,
            AllocPreferredProperties = VkMemoryPropertyFlags.HostVisible
                        | VkMemoryPropertyFlags.HostCoherent
        });

        // 2. Descriptors ---------------------------------------------------------------
        dscPool = Device.CreateDescriptorPool(new()
        {
            MaxSets = 1,
            PoolSizes = stackalloc[]
                        {
                            new VkDescriptorPoolSize
                            {
                                // The pool reserves a descriptor for every enum value, so five
                                // storage buffers, even when no extension binding is created.
                                Type = VkDescriptorType.StorageBuffer,
                                DescriptorCount = Enum.GetValues<DsStdMkIIBindings>().Length
                            }
                        },
            Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet
        })
        .DebugKnownAs("stdMkII-DscPool");

        // Mesh infos, stats and draw commands are compute-only. Instances are also visible to the
        // vertex and fragment stages, which read per-instance data beyond the vertex attributes.
        var bindings = new List<VkDescriptorSetLayoutBinding>
        {
            new()
            {
                Binding = (int)DsStdMkIIBindings.MeshInfosSSBO,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags     = VkShaderStageFlags.Compute
            },
            new()
            {
                Binding = (int)DsStdMkIIBindings.InstancesSSBO,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags     = VkShaderStageFlags.Compute | VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment
            },
            new()
            {
                Binding = (int)DsStdMkIIBindings.IIStatsSSBO,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags     = VkShaderStageFlags.Compute
            },
            new()
            {
                Binding = (int)DsStdMkIIBindings.IIDrawsSSBO,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags     = VkShaderStageFlags.Compute
            }
        };

        // The extension block is read only by the graphics stages, never by the compute pass.
        if (HasInstanceExt)
        {
            bindings.Add(new()
            {
                Binding = (int)DsStdMkIIBindings.InstanceExtSSBO,
                DescriptorCount = 1,
                DescriptorType = VkDescriptorType.StorageBuffer,
                StageFlags     = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment
            });
        }

        dslStdMkII = Device.CreateDescriptorSetLayout(new()
        {
            Bindings = bindings.ToArray()
        })
        .DebugKnownAs("stdMkII-DSL");

        // The pool was created with FreeDescriptorSet, which lets Dispose free this set on its
        // own.
        dsStdMkII = Device.AllocateDescriptorSet(dscPool, dslStdMkII)
                          .DebugKnownAs("stdMkII-dscSet");

        // Write descriptor set contents
        var meshInfosBufInfo = new VkDescriptorBufferInfo
        {
            Buffer = meshStorage.bfrMeshInfos.VkBuffer,
            Range = meshStorage.bfrMeshInfos.BufferSize,
            Offset = ByteSize.Zero
        };
        var instancesBufInfo = new VkDescriptorBufferInfo
        {
            Buffer = bfrInstances.VkBuffer,
            Range = bfrInstances.BufferSize,
            Offset = ByteSize.Zero
        };
        var statsBufInfo = new VkDescriptorBufferInfo
        {
            Buffer = bfrIIStats.VkBuffer,
            Range = bfrIIStats.BufferSize,
            Offset = ByteSize.Zero
        };
        var drawsBufInfo = new VkDescriptorBufferInfo
        {
            Buffer = bfrIIDraws.VkBuffer,
            Range = bfrIIDraws.BufferSize,
            Offset = ByteSize.Zero
        };
        // The span holds IIDrawsSSBO + 1 entries and is indexed by binding value, so element i
        // writes binding i. InstanceExtSSBO lies past the end and is written separately below.
        Span<VkWriteDescriptorSet> w = stackalloc VkWriteDescriptorSet[(int)DsStdMkIIBindings.IIDrawsSSBO + 1];
        // BufferInfo points at the stack locals above, so they must stay in scope until
        // UpdateDescriptorSets runs.
        w[(int)DsStdMkIIBindings.MeshInfosSSBO] = new VkWriteDescriptorSet
        {
            DstSet = dsStdMkII,
            DstBinding      = (int)DsStdMkIIBindings.MeshInfosSSBO,
            DescriptorCount = 1,
            DstArrayElement = 0,
            DescriptorType  = VkDescriptorType.StorageBuffer,
            BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref meshInfosBufInfo))
        };
        w[(int)DsStdMkIIBindings.InstancesSSBO] = new VkWriteDescriptorSet
        {
            DstSet = dsStdMkII,
            DstBinding      = (int)DsStdMkIIBindings.InstancesSSBO,
            DescriptorCount = 1,
            DstArrayElement = 0,
            DescriptorType  = VkDescriptorType.StorageBuffer,
            BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref instancesBufInfo))
        };
        w[(int)DsStdMkIIBindings.IIStatsSSBO] = new VkWriteDescriptorSet
        {
            DstSet = dsStdMkII,
            DstBinding      = (int)DsStdMkIIBindings.IIStatsSSBO,
            DescriptorCount = 1,
            DstArrayElement = 0,
            DescriptorType  = VkDescriptorType.StorageBuffer,
            BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref statsBufInfo))
        };
        w[(int)DsStdMkIIBindings.IIDrawsSSBO] = new VkWriteDescriptorSet
        {
            DstSet = dsStdMkII,
            DstBinding      = (int)DsStdMkIIBindings.IIDrawsSSBO,
            DescriptorCount = 1,
            DstArrayElement = 0,
            DescriptorType  = VkDescriptorType.StorageBuffer,
            BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref drawsBufInfo))
        };
        // This one call writes the four always-present bindings.
        Device.UpdateDescriptorSets(w, []);

        if (HasInstanceExt)
        {
            var extBufInfo = new VkDescriptorBufferInfo
            {
                Buffer = bfrInstExt.VkBuffer,
                Range = bfrInstExt.BufferSize,
                Offset = ByteSize.Zero
            };
            var wExt = new VkWriteDescriptorSet
            {
                DstSet = dsStdMkII,
                DstBinding      = (int)DsStdMkIIBindings.InstanceExtSSBO,
                DescriptorCount = 1,
                DstArrayElement = 0,
                DescriptorType  = VkDescriptorType.StorageBuffer,
                BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref extBufInfo))
            };
            // Only runs when the extension buffer was created above; binding 4 otherwise does not
            // exist in the layout.
            Device.UpdateDescriptorSets([wExt], []);
        }

        // 3. Pipeline ------------------------------------------------------------------
        shCompute.PipelineLayout = Device.CreatePipelineLayout(
            [dsCamera.Dsl,   // set 0
             dslStdMkII  ],  // set 1
            default(ReadOnlySpan<VkPushConstantRange>))
            .DebugKnownAs("StdMkII compute pipeline layout");

        // The set order here (camera, textures, materials, lights, shadow receiver, std) is the
        // order RenderSets must fill in for every graphics bind.
        shRender.PipelineLayout = Device.CreatePipelineLayout(
            [ dsCamera.Dsl,
              dsTextures.Dsl,
              dsMaterials.Dsl,
              dsLights.Dsl,
              dsShadowRcvr.Dsl,
              dslStdMkII  ],
            default(ReadOnlySpan<VkPushConstantRange>))
            .DebugKnownAs("StdMkII render pipeline layout");

        // These four pipelines share the main layout, so Dispose destroys it once, through
        // shRender.
        shRenderMB.PipelineLayout = shRender.PipelineLayout;
        shRenderMBBack.PipelineLayout = shRender.PipelineLayout;
        shRenderGB.PipelineLayout = shRender.PipelineLayout;
        shRenderGBHl.PipelineLayout = shRender.PipelineLayout;

        // The shadow layout holds only the caster set. RenderShadow binds just the shadow map's
        // set, so the shadow shader receives instance data only through vertex binding 4.
        shRenderShadow.PipelineLayout = Device.CreatePipelineLayout(
            [ dsShadowCaster.Dsl, ],
            default(ReadOnlySpan<VkPushConstantRange>))
            .DebugKnownAs("StdMkII shadow pipeline layout");

        // Create default mesh
        AddInstance((Mesh)null, Transform.Identity, 1, 0);
        // The AddInstance call above puts the default instance (empty mesh, material 0) into slot
        // 0. It runs last because it writes into the mapped buffers created earlier.
        return this;
    }

    /// <summary>
    /// The Use* setters only store configuration; Build reads it, so changes after Build need
    /// Rebuild.
    /// </summary>
    public StdMeshRendererMkII UseComputeShaderSrc(ShaderSource shaderSourcePath)
    {
        shCompute.sourceFiles = shaderSourcePath;
        return this;
    }

    /// <summary>
    /// Sets the sources for both the GBuffer pipeline and its highlight variant.
    /// </summary>
    public StdMeshRendererMkII UseGbShaderSrcs(ShaderSource srcGb, ShaderSource srcGbHl)
    {
        shRenderGB.sourceFiles = srcGb;
        shRenderGBHl.sourceFiles= srcGbHl;
        return this;
    }

    public StdMeshRendererMkII UseMainShaderSrcs(ShaderSource shaderSourcePath)
    {
        shRender.sourceFiles = shaderSourcePath;
        return this;
    }

    public StdMeshRendererMkII UseShadowShaderSrc(ShaderSource shaderSourcePath)
    {
        shRenderShadow.sourceFiles = shaderSourcePath;
        return this;
    }

    public StdMeshRendererMkII UseMBufferShaderSrcs(ShaderSource shaderSourcePath)
    {
        shRenderMB.sourceFiles = shaderSourcePath;
        return this;
    }

    public StdMeshRendererMkII UseMBufferChannels(MBufferChannels channels)
    {
        mbChannels = channels; return this;
    }

    /// <summary>
    /// A non-null MBuffer source enables the MBuffer pipelines. It also makes the main pipeline
    /// test depth without writing it.
    /// </summary>
    public bool DrawsMBuffer => shRenderMB.sourceFiles != null;

    public StdMeshRendererMkII UseMainCullMode(VkCullModeFlags cullMode)
    {
        mainCullMode = cullMode; return this;
    }

    /// <summary>
    /// Adds a per-instance scene extension to every instance (one user-defined std430 block, e.g. per-instance containment flags).
    /// Must be called <b>before</b> <see cref="Init"/> / <see cref="Build"/> — the SSBO is allocated and
    /// bound at init — and before any instances are added. The blocks are bound at binding 4 of the renderer's descriptor set.
    /// </summary>
    public StdMeshRendererMkII UseInstanceExt(StdExtBlockLayout layout)
    {
        instExtLayout = layout;
        instExtStride = layout.Stride;
        // Stores a copy of the default block, used when filling new slots.
        instExtDefaultBlock = layout.DefaultBlock.ToArray();
        return this;
    }

    /// <summary>Direct mapped view of an instance's extension block; throws if the renderer has no extension or the instance is unknown.</summary>
    public StdExtBlock InstanceExt(Transform instanceTrf)
    {
        // The message tells apart a renderer without an extension from an instance that is not
        // registered.
        if (!TryGetInstanceExt(instanceTrf, out var block))
            throw new InvalidOperationException(HasInstanceExt ? "instance is not in this renderer" : "this renderer declares no <InstanceExt>");
        return block;
    }

    public bool TryGetInstanceExt(Transform instanceTrf, out StdExtBlock block)
    {
        block = default;
        // Fails for renderers without an extension, unknown transforms, and entries marked -1.
        if (!HasInstanceExt || !instances.TryGetValue(instanceTrf, out var info) || info.instanceIdx < 0)
            return false;
        // The block views mapped memory at the instance's current slot, so writes land directly in
        // GPU-visible memory. The view follows the slot, not the instance: after RemoveInstance or
        // a compaction moves another instance into that slot, the view shows that instance.
        block = new StdExtBlock(instExtLayout, InstanceExtBlockSpan(info.instanceIdx));
        return true;
    }

    /// <summary>CPU→GPU publish of one instance's extension block. Returns <see langword="false"/> if there is no extension or the instance is unknown.</summary>
    public bool WriteInstanceExt(Transform instanceTrf, ReadOnlySpan<byte> block)
    {
        if (!HasInstanceExt)
            return false;
        // The size check comes before the instance lookup, so a block of the wrong length throws
        // even for an unknown instance.
        if (block.Length != instExtStride)
            throw new ArgumentException($"instance ext block is {block.Length} B, this renderer's stride is {instExtStride} B", nameof(block));
        if (!instances.TryGetValue(instanceTrf, out var info) || info.instanceIdx < 0)
            return false;
        WriteInstanceExtBlock(info.instanceIdx, block);
        return true;
    }

    private void WriteInstanceExtBlock(int slot, ReadOnlySpan<byte> block) => block.CopyTo(InstanceExtBlockSpan(slot));
    /// <summary>
    /// A slot's block starts at slot × stride; with a stride of 16, slot 3 covers bytes 48 to 63 of
    /// the mapped buffer.
    /// </summary>
    private Span<byte> InstanceExtBlockSpan(int slot) => bfrInstExtMap.Offset(ByteSize.Of(slot * instExtStride)).AsSpan<byte>().Slice(0, instExtStride);

    // ---------------------------------------------------------------- Pipeline setup
    public unsafe void Build()
    {
        // A second call is ignored; use Rebuild to pick up changed sources or settings.
        if (built) return;

        /* ----------------------------------------------------------------
         * Compute-shader pipeline (no vertex input / fixed-function state)
         * ---------------------------------------------------------------- */
        shCompute.shaderStages = Device.CreateShaderStages(shCompute.sourceFiles.Comp);

        // The compute pipeline uses the first and only stage created from the compute source.
        shCompute.Pipeline = Device.CreateComputePipeline(
            default(VkPipelineCache),
            new VkComputePipelineCreateInfo
            {
                Stage  = shCompute.shaderStages[0],
                Layout = shCompute.PipelineLayout,
                Flags  = VkPipelineCreateFlags.None
            })
            .DebugKnownAs("StdMkII compute pipeline");

        /* ----------------------------------------------------------------
         * Vertex input layout for *apply* shader
         * ---------------------------------------------------------------- */
        VertexInput vtxInput = new VertexInput(5, 12)
            // Bindings 0-3: per-vertex streams (float4 each)
            .AddAttributeBinding<float4>(0, 0)
            .AddAttributeBinding<float4>(1, 1)
            .AddAttributeBinding<float4>(2, 2)
            .AddAttributeBinding<float4>(3, 3);
        // Binding 4: per-instance data
        vtxInput.AddBinding(4, ByteSize.Of<InstanceData>(), VkVertexInputRate.Instance)
                .AddAttribute<uint>(4, 4, ByteSize.Zero)                                          // flags
                .AddAttribute<int>(5, 4, ByteSize.Of<int>())                                      // matidx
                .AddAttribute<float4>(6, 4, ByteSize.Of(16))                                      // gbid
                .AddAttribute<float4>(7, 4, ByteSize.Of(32))                                      // basecolor
                .AddAttributes<StdPackedTransform>(8, 4, 48 + ByteSize.Of<StdPackedTransform>()); // l2wMdlData
        // The vtxInput above feeds locations 0 to 3 per vertex from the four mesh streams. From
        // binding 4, at instance rate, it feeds flags, matidx, gbid, basecolor and l2wMdlData at
        // byte offsets 0, 4, 16, 32 and 48 plus one packed transform. meshidx, parentidx and
        // mdlData are not attributes. Every graphics pipeline below reuses this layout.
        shRender.shaderStages = Device.CreateShaderStages(shRender.sourceFiles.Vert, shRender.sourceFiles.Frag);
        // When an MBuffer is drawn, depth is tested but not written. Culling comes from
        // mainCullMode with clockwise front faces, and viewport state is dynamic only if
        // DynamicViewport was set.
        shRender.Pipeline = Device.CreateGraphicsPipeline(
            default(VkPipelineCache),
            new VkGraphicsPipelineCreateInfo
            {
                RenderPass = BVR.MainRenderPass,
                Subpass = 0,
                ViewportState = BVR.RenderContext.GetViewportState(),
                DynamicState = DynamicViewport ? BVR.RenderContext.GetDynamicStateInfo() : null,
                Layout = shRender.PipelineLayout,
                Stages = shRender.shaderStages,
                StageCount = shRender.shaderStages.Count,
                InputAssemblyState = Presets.InputAssembly.TriangleList,
                MultisampleState = BVR.GetMainpassMultisampleState(),
                DepthStencilState = DrawsMBuffer ? RenderingPresets.ReverseZDepthStencil.DepthTestNoWrite : RenderingPresets.ReverseZDepthStencil.DepthTestWrite,
                ColorBlendState = Presets.BlendState.BlendColorAlpha,
                RasterizationState = Presets.Rasterization.Fill.CullBack.Cull(mainCullMode).CW(),
                VertexInputState = vtxInput
            })
            .DebugKnownAs("StdMkII PBR render pipeline");

        // GBuffer
        shRenderGB.shaderStages = Device.CreateShaderStages(shRenderGB.sourceFiles.Vert, shRenderGB.sourceFiles.Frag);
        // Starts from the GBuffer pass's pipeline description and overrides only the layout,
        // stages and vertex input.
        shRenderGB.Pipeline = Device.CreateGraphicsPipeline(
            default(VkPipelineCache),
            App.Instance.gbuffer.GetGBPipelineInfo() with
            {
                Layout = shRenderGB.PipelineLayout,
                StageCount = shRenderGB.shaderStages.Count,
                Stages = shRenderGB.shaderStages,
                VertexInputState = vtxInput,
            });

        // GBuffer highlight
        shRenderGBHl.shaderStages = Device.CreateShaderStages(shRenderGBHl.sourceFiles.Vert, shRenderGBHl.sourceFiles.Frag);
        // Same overrides on the highlight description, so both GBuffer variants read identical
        // instance attributes.
        shRenderGBHl.Pipeline = Device.CreateGraphicsPipeline(
            default(VkPipelineCache),
            App.Instance.gbuffer.GetHlPipelineInfo() with
            {
                Layout = shRenderGBHl.PipelineLayout,
                StageCount = shRenderGBHl.shaderStages.Count,
                Stages = shRenderGBHl.shaderStages,
                VertexInputState = vtxInput,
            });
        // Shadows
        shRenderShadow.sourceFiles ??= new("Content/Shaders/stdmkII/shadow/stdmkIIsm.vert", null);
        // Without configured sources, the shadow pass falls back to a vertex-only default shader.
        shRenderShadow.shaderStages = Device.CreateShaderStages(shRenderShadow.sourceFiles.Vert);
        shRenderShadow.Pipeline = Device.CreateGraphicsPipeline(
            default(VkPipelineCache),
            App.Instance.sunShadowPass.GetShadowPipelineInfo() with
            {
                Layout = shRenderShadow.PipelineLayout,
                StageCount = shRenderShadow.shaderStages.Count,
                Stages = shRenderShadow.shaderStages,
                VertexInputState = vtxInput
            })
            .DebugKnownAs("StdMkII shadow pipeline");
        if(DrawsMBuffer)
        {
            shRenderMB.shaderStages = Device.CreateShaderStages(shRenderMB.sourceFiles.Vert, shRenderMB.sourceFiles.Frag);
            // The front-face pass is built for every requested channel except Occlusion and culls
            // back faces.
            shRenderMB.Pipeline = Device.CreateGraphicsPipeline(
                default(VkPipelineCache),
                App.Instance.mbuffer.GetMBPipelineInfo(mbChannels & ~MBufferChannels.Occlusion) with
                {
                    Layout = shRenderMB.PipelineLayout,
                    StageCount = shRenderMB.shaderStages.Count,
                    Stages = shRenderMB.shaderStages,
                    VertexInputState = vtxInput,
                    RasterizationState = Presets.Rasterization.Fill.CullBack.CW()
                })
                .DebugKnownAs("StdMkII MBuffer pipeline (front faces)");
            if(DrawsMBufferBackFaces)
            {
                // The back-face pipeline reuses the front pass's stage objects, so Clear disposes
                // them only once, through shRenderMB.
                shRenderMBBack.shaderStages = shRenderMB.shaderStages;
                // The back-face pass uses the full channel set, Occlusion included, and culls
                // front faces instead.
                shRenderMBBack.Pipeline = Device.CreateGraphicsPipeline(
                    default(VkPipelineCache),
                    App.Instance.mbuffer.GetMBPipelineInfo(mbChannels) with
                    {
                        Layout = shRenderMBBack.PipelineLayout,
                        StageCount = shRenderMBBack.shaderStages.Count,
                        Stages = shRenderMBBack.shaderStages,
                        VertexInputState = vtxInput,
                        RasterizationState = Presets.Rasterization.Fill.CullFront.CW()
                    })
                    .DebugKnownAs("StdMkII MBuffer pipeline (back faces)");
            }
        }

        built = true;
    }

    /// <summary>Frees pipelines and layout but keeps buffers/descriptors.</summary>
    public void Clear()
    {
        // Does nothing before Build, so Dispose can call it unconditionally.
        if (!built) return;

        Device.DestroyPipeline(shRender.Pipeline);
        Device.DestroyPipeline(shCompute.Pipeline);
        Device.DestroyPipeline(shRenderGB.Pipeline);
        Device.DestroyPipeline(shRenderGBHl.Pipeline);
        Device.DestroyPipeline(shRenderShadow.Pipeline);
        // Stage modules are released along with the pipelines; Build recreates both.
        shCompute.shaderStages.Dispose();
        shRender.shaderStages.Dispose();
        shRenderGB.shaderStages.Dispose();
        shRenderGBHl.shaderStages.Dispose();
        shRenderShadow.shaderStages.Dispose();
        if (DrawsMBuffer)
        {
            Device.DestroyPipeline(shRenderMB.Pipeline);
            if (DrawsMBufferBackFaces)
            {
                Device.DestroyPipeline(shRenderMBBack.Pipeline);
            }
            // shRenderMBBack's stages are the same objects, so they are not disposed separately.
            shRenderMB.shaderStages.Dispose();
        }
        built = false;
    }

    public void Dispose()
    {
        // Unsubscribes first, so a relocation during teardown cannot write into buffers being
        // freed.
        if (meshStorage != null)
            meshStorage.MeshRelocated -= OnMeshRelocated;
        Clear();
        Device.FreeDescriptorSet(dscPool, dsStdMkII);
        Device.DestroyPipelineLayout(shCompute.PipelineLayout);
        shCompute = new();
        // This layout is shared by the main, GBuffer, highlight and MBuffer pipelines, so it is
        // destroyed here once for all of them.
        Device.DestroyPipelineLayout(shRender.PipelineLayout);
        shRender = new();
        shRenderGB = new();
        shRenderGBHl = new();
        Device.DestroyPipelineLayout(shRenderShadow.PipelineLayout);
        shRenderShadow = new();
        // Each mapping is released before its buffer.
        bfrInstancesMap.Dispose();
        bfrInstances.Dispose();
        if (HasInstanceExt)
        {
            bfrInstExtMap.Dispose();
            bfrInstExt.Dispose();
        }
        bfrIIDraws.Dispose();
        bfrIIStats.Dispose();
        dscPool.Dispose();
        dslStdMkII.Dispose();
    }

    public void Rebuild()
    {
        // Recreates pipelines from the current sources, channels, cull mode and viewport flag.
        // Buffers, descriptor sets and the extension layout stay as they are.
        Clear();
        Build();
    }

    /// <summary>Add one instance to the current CPU store.</summary>
    public void AddInstance(MeshPatch patch, Transform instanceTrf, uint instFlags, int matIdx)
    {
        // Forwards the patch's mesh; nothing else from the patch is used.
        AddInstance(patch.mesh, instanceTrf, instFlags, matIdx);
    }

    /// <summary>Add one instance to the current CPU store.</summary>
    public void AddInstance(Mesh mesh, Transform instanceTrf, uint instFlags, int matIdx)
    {
        if(mesh == null)
        {
            // A null mesh maps to the storage's empty mesh, as the default instance in Init does.
            mesh = MeshStorage.EmptyMesh;
        }
        var meshInfo = meshStorage.meshes[mesh];
        // Add new instance
        int instanceIdx = instances.Count;
        // The new slot is the current count, which stays dense because removal fills gaps: with
        // three instances in slots 0 to 2, the next goes to slot 3. Once the count reaches
        // instanceCapacity, this throws before anything is written.
        if (instanceIdx >= instanceCapacity)
            throw new InvalidOperationException($"instance capacity of {instanceCapacity} reached");
        // The slot's extension block is reset to the default before the instance becomes visible.
        if (HasInstanceExt)
            WriteInstanceExtBlock(instanceIdx, instExtDefaultBlock);
        // A fresh instance has no separate parent-relative data, so both transform fields get the
        // same packed l2w.
        var instanceMdlData = StdPackedTransform.Pack(instanceTrf.l2w);
        var instance = new InstanceInfo
        {
            instanceIdx = instanceIdx,
            instanceData = new InstanceData
            {
                basecolor = mesh.basecolor,
                matidx = matIdx,
                meshidx = meshInfo.meshidx,
                mdlData = instanceMdlData,
                l2wMdlData = instanceMdlData,
            },
            fUpdated = 0
        };
        // Flag bits come from WithDefaultFlags.
        instance.instanceData = StdInstanceFlagsUtil.WithDefaultFlags(instance.instanceData);
        instances.Add(instanceTrf, instance);
        // The write lands in the mapped buffer; the GPU picks it up at the next compute dispatch.
        WriteInstance(instance);
    }

    /// <summary>Remove one instance; the last instance is moved into its slot.</summary>
    public void RemoveInstance(Transform instanceTrf)
    {
        // Removing an unknown transform is a no-op.
        if(!instances.TryGetValue(instanceTrf, out var inst))
        {
            return;
        }
        int old = inst.instanceIdx;
        int lastIdx = instances.Count - 1;

        // Copy the live entry over the removed one (if it is not already the last)
        if (old < lastIdx)
        {
            // Swap-remove example: with five instances, removing slot 2 sets lastIdx to 4. The
            // entry from slot 4 moves to position 2, gets instanceIdx 2 and is written to slot 2,
            // and its extension block is copied along.
            instances.SwapAt(old, lastIdx);
            var it = instances.Values[old];
            it.instanceIdx = old;
            instances.SetAt(old, it);
            WriteInstance(it);
            if(HasInstanceExt)
            {
                // Extension blocks are not part of InstanceInfo, so they are moved separately,
                // byte for byte.
                var extSpan = bfrInstExtMap.AsSpan<byte>();
                extSpan.Slice(lastIdx * instExtStride, instExtStride).CopyTo(
                    extSpan.Slice(old * instExtStride, instExtStride));
            }
        }
        // Rebind parent to 0-idx instance. Skip i==0 to not bind to previous instance.
        for(int i = 1; i < lastIdx; i += 1)
        {
            var curInst = instances.Values[i];
            int curParent = curInst.instanceData.parentidx;
            // A parent equal to the removed slot falls back to 0, and a parent equal to lastIdx
            // follows the moved entry to old. In the example, parent 2 becomes 0 and parent 4
            // becomes 2; any other value gives -1 and stays unchanged.
            int mapping = curParent == old ? 0 : curParent == lastIdx ? old : -1;
            if (mapping >= 0)
            {
                var curInstCopy = curInst;
                var inData = curInst.instanceData;
                inData.parentidx = mapping;
                curInstCopy.instanceData = inData;
                instances.SetAt(i, curInstCopy);
                WriteInstance(curInstCopy);
            }
        }
        {
            // Updated removed instance so render shader ignores it
            var instCopy = inst;
            // Points the copy at the now-vacated last slot, so the default-data write below clears
            // slot lastIdx rather than the reused slot old.
            instCopy.instanceIdx = lastIdx;
            WriteInstance(instCopy, default);
        }
        // The removed entry now sits at the end, so dropping the last element removes it without
        // shifting other positions.
        instances.RemoveAt(lastIdx);
    }
    /// <summary>
    /// Compacts instances by dropping entries marked with slot -1, then renumbers slots to list
    /// positions, remaps parent indices, moves extension blocks and rewrites the instance buffer.
    /// Only Sync calls it, after needBufferRewrite is set.
    /// </summary>
    private void RebuildInstanceBuffer()
    {
        // Sized to the count before removal so every old slot number can be looked up; a removed
        // slot maps to 0.
        int[] rebindMap = new int[instances.Count];
        // Iterates backwards so RemoveAt does not shift entries not yet checked.
        for (var i = instances.Values.Count - 1; i >= 0; i--)
        {
            if (instances.Values[i].instanceIdx == -1)
            {
                rebindMap[i] = 0;
                instances.RemoveAt(i);
            }
        }

        // Maps old slot to new position. For example, slots 0 to 4 with slot 2 marked give
        // rebindMap[3] = 2, rebindMap[4] = 3 and rebindMap[2] = 0. Each iteration writes a
        // distinct index.
        Parallel.For(0, instances.Values.Count, i =>
        {
            rebindMap[instances.Values[i].instanceIdx] = i;
        });
        // Extension blocks follow their instances to the new slots; old slots only ever move
        // down, so a forward sequential copy never overwrites a block still to be moved.
        if (HasInstanceExt)
        {
            // Entries still hold their old slots here, because instanceIdx is renumbered only in
            // the loop below.
            for (int i = 0; i < instances.Values.Count; i++)
            {
                int oldSlot = instances.Values[i].instanceIdx;
                if (oldSlot != i)
                    InstanceExtBlockSpan(oldSlot).CopyTo(InstanceExtBlockSpan(i));
            }
        }
        // Starts at 1, so the default instance in slot 0 is neither renumbered nor rewritten.
        Parallel.For(1, instances.Values.Count, i =>
        {
            var inst = instances.Values[i];
            var parent = inst.instanceData.parentidx;
            // Parent 0 (none) is left alone; any other in-range parent is translated through
            // rebindMap.
            if (parent > 0 && parent < rebindMap.Length)
            {
                var instData = inst.instanceData;
                instData.parentidx = rebindMap[parent];
                inst.instanceData = instData;
            }
            inst.instanceIdx = i;
            instances.Set(instances.Keys[i], inst, false);
            // Writes each instance directly into its new slot through the mapping.
            bfrInstancesMap.Offset(ByteSize.Of<InstanceData>(i)).As<InstanceData>() = inst.instanceData;
        });
    }

    /// <summary>
    /// Writes the entry's own data at its slot.
    /// </summary>
    private void WriteInstance(InstanceInfo iInfo)
    {
        WriteInstance(iInfo, iInfo.instanceData);
    }

    /// <summary>
    /// Takes the data separately so RemoveInstance can write zeroed data at a slot.
    /// </summary>
    private void WriteInstance(InstanceInfo iInfo, InstanceData data)
    {
        int idx = iInfo.instanceIdx;
        // Entries marked -1 have no slot and are skipped.
        if (idx == -1) return;
        bfrInstancesMap.Offset(ByteSize.Of<InstanceData>(iInfo.instanceIdx)).As<InstanceData>() = data;
    }

    /// <summary>
    /// A null or unknown parent sets parent index 0. The GPU copy is not written here: fUpdated is
    /// reset to 0, so the next Sync rewrites the whole instance as long as the transform's own
    /// fUpdated counter is above zero.
    /// </summary>
    public void SetInstanceParent(Transform instance, Transform parent)
    {
        if (!instances.TryGetValue(instance, out var iInfo))
        {
            return;
        }

        var instData = iInfo.instanceData;
        if(parent != null && instances.TryGetValue(parent, out var parentInfo))
        {
            instData.parentidx = parentInfo.instanceIdx;
        }
        else
        {
            instData.parentidx = 0;
        }
        iInfo.instanceData = instData;
        iInfo.fUpdated = 0;
        instances.Set(instance, iInfo);
    }

    /// <summary>
    /// Stores the GBuffer object id that the GB pipelines read through the gbid attribute, and
    /// writes it at once.
    /// </summary>
    public void SetGBObjId(Transform elementHdl, float4 gbid)
    {
        if(!instances.TryGetValue(elementHdl, out var info))
        {
            return;
        }
        var dat = info.instanceData;
        dat.gbid = gbid;
        info.instanceData = dat;
        instances.Set(elementHdl, info);
        WriteInstance(info);
    }

    /// <summary>
    /// Returns true without writing when the flag already has the requested value, and false only
    /// for an unknown instance.
    /// </summary>
    public bool SetInstanceFresnelHighlight(Transform instanceTrf, bool enabled)
    {
        if (!instances.TryGetValue(instanceTrf, out var info))
        {
            return false;
        }
        var instData = info.instanceData;
        if (StdInstanceFlagsUtil.HasFresnelHighlight(ref instData) == enabled)
        {
            return true;
        }
        StdInstanceFlagsUtil.SetFresnelHighlight(ref instData, enabled);
        info.instanceData = instData;
        instances.Set(instanceTrf, info);
        WriteInstance(info);
        return true;
    }

    /// <summary>
    /// Replaces the bits selected by <paramref name="mask"/> in the instance's <c>flags</c> dword with <paramref name="bits"/>;
    /// flag bits outside the mask are preserved. The instance is written to the GPU buffer only
    /// when <paramref name="writeThrough"/> is set. Returns <see langword="false"/> only if the instance is unknown.
    /// </summary>
    public bool SetInstanceBits(Transform instanceTrf, uint mask, uint bits, bool writeThrough = true)
    {
        if (!instances.TryGetValue(instanceTrf, out var info))
        {
            return false;
        }
        var instData = info.instanceData;
        // Example: flags 0b1011, mask 0b0110 and bits 0b0100 give (0b1011 & 0b1001) | 0b0100 =
        // 0b1101. An unchanged result returns early without a write.
        uint newFlags = (instData.flags & ~mask) | (bits & mask);
        if (newFlags == instData.flags)
        {
            return true;
        }
        instData.flags = newFlags;
        info.instanceData = instData;
        instances.Set(instanceTrf, info);
        // With writeThrough off, the GPU copy keeps the old flags until some later write of this
        // instance.
        if (writeThrough)
        {
            WriteInstance(info);
        }
        return true;
    }

    /// <summary>
    /// Repacks l2w into both transform fields and writes the instance.
    /// </summary>
    public void UpdateInstanceTransform(Transform instanceTrf)
    {
        if (!instances.TryGetValue(instanceTrf, out var iInfo))
        {
            return;
        }

        var instData = iInfo.instanceData;
        var instanceMdlData = StdPackedTransform.Pack(instanceTrf.l2w);
        instData.mdlData = instanceMdlData;
        instData.l2wMdlData = instanceMdlData;
        iInfo.instanceData = instData;
        // Records the transform's counter, so Sync skips this instance until the transform changes
        // again.
        iInfo.fUpdated = instanceTrf.fUpdated;
        instances.Set(instanceTrf, iInfo);
        WriteInstance(iInfo);
    }

    /// <summary>
    /// Rewrites meshidx for every instance that used the old index. The scan is linear over all
    /// slots for each relocation.
    /// </summary>
    private void OnMeshRelocated(MeshStorage.MeshRelocation relocation)
    {
        for (int i = 0; i < instances.Count; i++)
        {
            var inst = instances.Values[i];
            if (inst.instanceData.meshidx == relocation.OldMeshIdx)
            {
                var instData = inst.instanceData;
                instData.meshidx = relocation.NewMeshIdx;
                inst.instanceData = instData;
                instances.SetAt(i, inst);
                WriteInstance(inst);
            }
        }
    }

    /// <summary>
    /// A null mesh maps to the empty mesh. basecolor is refreshed from the new mesh, replacing any
    /// earlier value.
    /// </summary>
    public void SetInstanceMesh(Transform instanceTrf, Mesh mesh)
    {
        if (!instances.TryGetValue(instanceTrf, out var iInfo))
        {
            return;
        }
        if(mesh == null)
        {
            mesh = MeshStorage.EmptyMesh;
        }
        var meshInfo = meshStorage.meshes[mesh];
        var instData = iInfo.instanceData;
        instData.meshidx = meshInfo.meshidx;
        instData.basecolor = mesh.basecolor;
        iInfo.instanceData = instData;
        instances.Set(instanceTrf, iInfo);
        WriteInstance(iInfo);
    }

    /// <summary>
    /// The material index is taken as given and written at once.
    /// </summary>
    public void SetInstanceMaterial(Transform instanceTrf, int matId)
    {
        if(!instances.TryGetValue(instanceTrf, out var iInfo))
        {
            return;
        }
        var instData = iInfo.instanceData;
        instData.matidx = matId;
        iInfo.instanceData = instData;
        instances.Set(instanceTrf, iInfo);
        WriteInstance(iInfo);
    }

    /// <summary> Pushes changed transforms to the instance buffer and runs a pending buffer rebuild. </summary>
    public void Sync()
    {
        // Call once per frame before the draws. Any transform whose counter moved past the stored
        // one is repacked and written.
        for(int i = 0; i < instances.Count; i++)
        {
            var transform = instances.Keys[i];
            if(transform.fUpdated > instances.Values[i].fUpdated)
            {
                UpdateInstanceTransform(transform);
            }
        }
        // Compaction happens only here, after the transform pass, so slots shift only between
        // frames.
        if (needBufferRewrite)
        {
            // The rebuild runs here on the calling thread, so it never races the adds, removes
            // and draws that use the same instances.
            needBufferRewrite = false;
            RebuildInstanceBuffer();
        }
    }

    /// <summary>
    /// Shows slot usage, buffer sizes and the last stats read back from the compute pass.
    /// </summary>
    public unsafe void OnImGUI()
    {
        if(ImGui.CollapsingHeader(name))
        {
            // Each frame the header is open requests a new readback at the next dispatch.
            statsReadRequested = true;
            // Counts instance, draw-command and extension buffers only; the small stats buffer is
            // left out.
            var totalBufSize = bfrInstances.BufferSize + bfrIIDraws.BufferSize;
            if (HasInstanceExt)
                totalBufSize += bfrInstExt.BufferSize;
            ImGui.Text($"Instances: {instances.Count}/{instanceCapacity}");
            ImGui.Text($"VRAM: {totalBufSize.ToHumanString()}");
            ImGui.Text($"  instances: {bfrInstances.BufferSize.ToHumanString()}");
            ImGui.Text($"  draw cmds: {bfrIIDraws.BufferSize.ToHumanString()}");
            if (HasInstanceExt)
                ImGui.Text($"  instance ext: {bfrInstExt.BufferSize.ToHumanString()}");
            ImGui.Text($"Compute shader stats:");
            ImGui.Text($"  Draws written: {drawStats.nDrawsCmds}");
            ImGui.Text($"  Instances visible: {drawStats.nVisInstances}");
            ImGui.Text($"  Total verts drawn  {drawStats.nVisVerts}");
            ImGui.Text($"  Total tris drawn {drawStats.nVisTris}");
        }
    }

    // --------------------------------------------------------------------------
    // 1. GPU DRAW UPDATE + DISPATCH VISIBILITY (COMPUTE)
    // --------------------------------------------------------------------------
    public unsafe void DispatchDrawUpdate(CommandBuffer cmd, IDscSet dsCamera)
    {
        // Skipped before Build and when there are no instances, which leaves the draw commands
        // from the previous dispatch in place.
        if (!built) return;

        int count = instances.Count;
        if (count == 0) return;

        // Maps the stats buffer, copies the counters, then zeroes them, so the next read shows
        // only what the compute pass adds afterwards.
        if (statsReadRequested)
        {
            statsReadRequested = false;
            using (var bfrStats = bfrIIStats.Map())
            {
                drawStats = bfrStats.As<ComputeStats>();
                Mem.Fill((Ptr)(void*)bfrStats.MapPtr, bfrStats.Region.Size, 0);
            }
        }

        // ------------------------------------------------------------------
        // 2. GPU visibility / LOD assignment  (single compute pass)
        // ------------------------------------------------------------------
        //  – one thread group per 16 instances.
        cmd.BindPipeline(VkPipelineBindPoint.Compute, shCompute.Pipeline);
        // Set 0 is the camera and set 1 the renderer's own set, matching the compute layout from
        // Init.
        cmd.BindDescriptorSets(VkPipelineBindPoint.Compute, shCompute.PipelineLayout, 0, [dsCamera.Ds, dsStdMkII], default);

        // Each group covers 16 instances. For 20 instances, 20 / 16 = 1 gives 2 groups (32
        // threads); for 32 it gives 3, always one group more than the truncated quotient.
        int groups = count / 16 + 1; // integer division truncates fraction
        // The shader then writes into the draws and stats buffers through the std set.
        cmd.Dispatch(groups, 1, 1);

        // ------------------------------------------------------------------
        // 3. Memory barrier ‑ make results visible to subsequent draws
        // ------------------------------------------------------------------
        cmd.PipelineBarrier(
            VkPipelineStageFlags.ComputeShader,
            VkPipelineStageFlags.DrawIndirect
            | VkPipelineStageFlags.VertexInput
            | VkPipelineStageFlags.VertexShader,
            VkDependencyFlags.None,
            ReadOnlySpan<VkMemoryBarrier>.Empty,
            [
                new VkBufferMemoryBarrier { // make new draw cmds visible to draw stage
                    // Without these barriers, the indirect draws and vertex fetches recorded later
                    // could read commands and instance data before the compute writes land.
                    SrcAccessMask = VkAccessFlags.ShaderWrite,
                    DstAccessMask = VkAccessFlags.IndirectCommandRead,
                    SrcQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                    DstQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                    Buffer = bfrIIDraws.VkBuffer,
                    Offset = ByteSize.Zero, Size = bfrIIDraws.BufferSize,
                },
                new VkBufferMemoryBarrier { // make sure new instance data is visible to shader
                    SrcAccessMask = VkAccessFlags.ShaderWrite,
                    DstAccessMask = VkAccessFlags.ShaderRead
                                        // Needed because the instance data is also read
                                        // through the vertex attribute buffer path.
                                        | VkAccessFlags.VertexAttributeRead,
                    SrcQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                    DstQueueFamilyIndex = BVR.Renderer.Queues.Graphics.Index,
                    Buffer = bfrInstances.VkBuffer,
                    Offset = ByteSize.Zero, Size = bfrInstances.BufferSize,
                }
            ],
            default);
    }

    /// <summary>
    /// Frame count of the last compute dispatch. Starting at 0, a dispatch happens only once
    /// frameCount exceeds 0.
    /// </summary>
    public ulong fLastDispatch;
    /// <summary>
    /// Set from outside to request compaction of slots marked -1; Sync clears it and runs
    /// RebuildInstanceBuffer.
    /// </summary>
    public bool needBufferRewrite;

    /// <summary>
    /// The GB, main and shadow pre-render hooks all call this, so the compute pass and its barrier
    /// are recorded once per frame, in whichever command buffer comes first.
    /// </summary>
    public void DispatchOnceThisFrame(CommandBuffer cmd, IDscSet dsCamera)
    {
        if (BVR.frameCount > fLastDispatch)
        {
            DispatchDrawUpdate(cmd, dsCamera);
            fLastDispatch = BVR.frameCount;
        }
    }

    /// <summary>
    /// Each pre-render hook must run before its pass's draws, so that a dispatch exists for the
    /// frame.
    /// </summary>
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

    /// <summary>
    /// Fills each set at the index DscSetBindings gives it, which must match the set order of the
    /// render layout built in Init.
    /// </summary>
    private Span<VkDescriptorSet> RenderSets(Span<VkDescriptorSet> sets, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        sets[(int)DscSetBindings.Camera] = dsCamera.Ds;
        sets[(int)DscSetBindings.Texture] = dsTextures.Ds;
        sets[(int)DscSetBindings.Materials] = dsMaterials.Ds;
        sets[(int)DscSetBindings.Lights] = dsLights.Ds;
        sets[(int)DscSetBindings.Shadow] = dsShadowRcvr.Ds;
        sets[(int)DscSetBindings.Std] = dsStdMkII;
        return sets;
    }
    /// <summary>
    /// GB and highlight passes share the main set list and differ only in pipeline.
    /// </summary>
    public void RenderGB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        BindAndRender(cmd, shRenderGB, RenderSets(stackalloc VkDescriptorSet[6], dsCamera, dsShadowRcvr));
    }

    public void RenderGBHl(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        BindAndRender(cmd, shRenderGBHl, RenderSets(stackalloc VkDescriptorSet[6], dsCamera, dsShadowRcvr));
    }

    // --------------------------------------------------------------------------
    // 7. RENDER (DRAW) -- main pass
    // --------------------------------------------------------------------------

    public void OnPreRenderShadow(CommandBuffer cmd, IDscSet dsCamera)
    {
        if (!built) return;
        DispatchOnceThisFrame(cmd, dsCamera);
    }

    /// <summary>
    /// Binds only the shadow map's data at set 0, matching the single-set shadow layout.
    /// </summary>
    public void RenderShadow(CommandBuffer cmd, ShadowMap map)
    {
        VkDescriptorSet dsShadow = map.dsShadowData;
        BindAndRender(cmd, shRenderShadow, new Span<VkDescriptorSet>(ref dsShadow));
    }

    public void RenderMB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        if (!DrawsMBuffer) return;
        var dscsets = RenderSets(stackalloc VkDescriptorSet[6], dsCamera, dsShadowRcvr);
        BindAndRender(cmd, shRenderMB, dscsets);
        // The back-face pass reuses the same bound sets with the front-culling pipeline.
        if (DrawsMBufferBackFaces)
        {
            BindAndRender(cmd, shRenderMBBack, dscsets);
        }
    }

    public void RenderMain(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr)
    {
        BindAndRender(cmd, shRender, RenderSets(stackalloc VkDescriptorSet[6], dsCamera, dsShadowRcvr));
    }

    /// <summary>
    /// Every pass draws from the same buffers. Mesh streams go at vertex bindings 0 to 3, instances
    /// at binding 4, and the commands come from the compute pass.
    /// </summary>
    private void BindAndRender(CommandBuffer cmd, ShaderPipe shaderpipe, Span<VkDescriptorSet> dscsets)
    {
        if (!built) return;
        if (instances.Count == 0) return;
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, shaderpipe.Pipeline);
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, shaderpipe.PipelineLayout, 0, dscsets, default);
        cmd.BindIndexBuffer(meshStorage.bfrIndexStorage, ByteSize.Zero, VkIndexType.Uint32);
        cmd.BindVertexBuffers(0, meshStorage.bfrMeshStorage.AsSpan());
        cmd.BindVertexBuffer(4, bfrInstances, default);
        // Issues one command per live slot, counting from the start of the buffer. The draws
        // buffer holds instanceCapacity commands, so the count always fits.
        cmd.DrawIndexedIndirect(bfrIIDraws.VkBuffer, ByteSize.Zero, instances.Count, (ByteSize32)ByteSize.Of<VkDrawIndexedIndirectCommand>());
    }

    /// <summary>
    /// The enum values double as binding numbers 0 to 4, as descriptor-write indices, and, through
    /// their count, as the pool size.
    /// </summary>
    public enum DsStdMkIIBindings
    {
        MeshInfosSSBO, InstancesSSBO, IIStatsSSBO, IIDrawsSSBO, InstanceExtSSBO
    }
}
