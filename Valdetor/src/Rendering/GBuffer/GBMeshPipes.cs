/*
 * Manages per-mesh GPU state and two graphics pipelines, one drawing meshes into a G-buffer and
 * one drawing a highlight pass. The constructor creates a descriptor pool, a per-mesh uniform
 * layout and a pipeline layout. Build must run before either render method, because it creates the
 * pipelines. AddMesh gives each mesh its own uniform buffer and descriptor set, kept as a MeshData
 * value in meshes. UpdateMesh, EditMeshParams and Sync change that value and store it back. Clear
 * releases only pipelines and shader stages; Dispose also releases meshes, layouts and the pool.
 */
using Ellatix;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.Pointers.Extensions;
using Ellatix.ShaderCApi;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.GBuffer;

public class GBMeshPipes : IDisposable
{
    public readonly DeviceEx Device;
    private VkPipelineLayout pipelineLayout;
    private ShaderStages shaderstgs_gbuffer;
    private VkPipeline pipeline_gbuffer;
    private ShaderStages shaderstgs_highlight;
    private VkPipeline pipeline_highlight;
    public DescriptorPoolEx dscPool;

    public DescriptorSetLayoutEx dslModelData;

    public GBMeshPipes(DeviceEx device, VkDescriptorSetLayout dslCamera)
    {
        Device = device;
        // Each mesh takes one set with one uniform buffer, so at most 2048 meshes can hold sets at
        // once. The FreeDescriptorSet flag lets RemoveMesh return single sets to the pool.
        dscPool = Device.CreateDescriptorPool(new()
        {
            MaxSets = 2048,
            PoolSizes = [new() { Type = VkDescriptorType.UniformBuffer, DescriptorCount = 2048 }],
            Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet
        });

        dslModelData = Device.CreateDescriptorSetLayout(new()
        { Bindings = [new VkDescriptorSetLayoutBinding { Binding = 0, DescriptorCount = 1, DescriptorType = VkDescriptorType.UniformBuffer, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment }] });

        // The camera layout is set 0 and the per-mesh layout is set 1, matching the indices bound
        // in the render methods. The push range covers MeshPConsts from offset 0 for both stages.
        pipelineLayout = Device.CreatePipelineLayout(
            [dslCamera, (VkDescriptorSetLayout)dslModelData],
            [new VkPushConstantRange { StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, Offset = (ByteSize32)ByteSize.Zero, Size = (ByteSize32)ByteSize.Of<MeshPConsts>() }]);
    }

    /// <summary>
    /// MeshData is a struct held by value in meshes, so a change made to a copy is lost unless it
    /// is written back with meshes.Set.
    /// </summary>
    public struct MeshData
    {
        /// <summary>
        /// This holds the mesh's fUpdated value from the last buffer write; Sync rewrites the
        /// buffer only when fUpdated is larger.
        /// </summary>
        public ulong fLastUpdate;
        /// <summary>
        /// This is the CPU copy of what was last written to the buffer, or of a pending edit made
        /// by EditMeshParams.
        /// </summary>
        public MeshParams mPars;
        public BufferEx uniformMeshParams;
        public VkDescriptorSet dsMeshData;

        /// <summary>
        /// The buffer is required to be host-visible and coherent, so writing through the map needs
        /// no flush. The check throws before mPars or fLastUpdate change.
        /// </summary>
        public void WriteModelParams(MeshParams meshParams, ulong fUpdate)
        {
            if (uniformMeshParams.IsNull())
                throw new InvalidOperationException("Uniform mesh parameters buffer is not initialized.");
            using var map = uniformMeshParams.Map();
            map.As<MeshParams>() = meshParams;
            mPars = meshParams;
            fLastUpdate = fUpdate;
        }
    }

    /// <summary>
    /// This is the per-mesh state keyed by mesh, and also the draw order; BringMeshToFront reorders
    /// it.
    /// </summary>
    public DictList<Mesh, MeshData> meshes = new(2048);

    // Push constants
    public struct MeshPConsts
    {
        public float4x4 l2f;
    }

    public struct MeshParams
    {
        public float4x4 l2w;
        public float4 wHi;       // High bits of position in world space
        public float4 wLo;       // Low bits of position in world space
        public float4 id;        // Object ID, used to identify the object in the scene
        public int4 meshFlags;   // Various flags about the current mesh
    }


    public unsafe void Build(GBuffer gbuffer)
    {
        shaderstgs_gbuffer = Device.CreateShaderStages(["Content/Shaders/gbuffer/gbmesh.vert", "Content/Shaders/gbuffer/gbmesh.frag"]);
        shaderstgs_highlight = Device.CreateShaderStages(["Content/Shaders/gbuffer/gbmesh.vert", "Content/Shaders/gbuffer/gbhighlight.frag"]);

        // There are two per-vertex bindings, each with one float4 attribute. The render methods
        // bind the Position buffer first and the Normal buffer second to match.
        var vin = new VertexInput(bindingCount: 2, attributeCount: 2)
            .AddAttributeBinding<float4>(0, 0, VkVertexInputRate.Vertex)
            .AddAttributeBinding<float4>(1, 1, VkVertexInputRate.Vertex);

        // Both pipelines share this layout and vertex input, and both override the same fields.
        // They differ only in the base info taken from gbuffer and in the fragment shader.
        pipeline_gbuffer = Device
            .CreateGraphicsPipeline(default, gbuffer.GetGBPipelineInfo() with
            {
                Layout = pipelineLayout,
                StageCount = shaderstgs_gbuffer.Count,
                Stages = shaderstgs_gbuffer,
                VertexInputState = vin
            });

        pipeline_highlight = Device
            .CreateGraphicsPipeline(default, gbuffer.GetHlPipelineInfo() with
            {
                Layout = pipelineLayout,
                StageCount = shaderstgs_highlight.Count,
                Stages = shaderstgs_highlight,
                VertexInputState = vin
            });


    }

    /// <summary>
    /// The buffer is sized to one MeshParams and the descriptor covers all of it. The entry must be
    /// in meshes before UpdateMesh runs, because UpdateMesh returns early for unknown meshes.
    /// </summary>
    public unsafe void AddMesh(Mesh mesh)
    {
        var mData = new MeshData
        {
            uniformMeshParams = Device.CreateBuffer(new() { Name = $"{mesh.name}_ModelDataParams", BufferSize = ByteSize.Of<MeshParams>(), BufferUsage = VkBufferUsageFlags.UniformBuffer, AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal, AllocRequiredProperties = VkMemoryPropertyFlags.HostCoherent | VkMemoryPropertyFlags.HostVisible })
        };
        mData.dsMeshData = Device.AllocateDescriptorSet(dscPool, dslModelData);
        // The stackalloc'd buffer info lives only in this method's frame and is read by this call.
        VkDeviceExtensions.UpdateDescriptorSets(Device, [new VkWriteDescriptorSet { DescriptorType = VkDescriptorType.UniformBuffer, DstSet = mData.dsMeshData, DstBinding = 0, BufferInfo = (stackalloc VkDescriptorBufferInfo[] { new VkDescriptorBufferInfo { Buffer = mData.uniformMeshParams.VkBuffer, Range = mData.uniformMeshParams.BufferSize, Offset = ByteSize.Zero } }).AsPointer(), DescriptorCount = 1 }], []);

        meshes.Add(mesh, mData);

        // A zero id has A = 0, so a new mesh is skipped by RenderHighlight until an id with A
        // above 0.1 is set.
        UpdateMesh(mesh, float4.Zero);
    }

    public void UpdateMesh(Mesh mesh, float4 objId)
    {
        // Null and unregistered meshes are ignored here without error.
        if (mesh == null || !meshes.ContainsKey(mesh))
            return;

        var mData = meshes[mesh];

        var (hi, lo) = mesh.l2w.GetSplitHiLoW();
        // Every field is rebuilt from the mesh and objId except meshFlags, which is carried over.
        // Other edits to mPars are therefore overwritten.
        mData.WriteModelParams(new()
        {
            l2w = mesh.l2w.AsFloat4x4(),
            wHi = hi,
            wLo = lo,
            id = objId,
            meshFlags = mData.mPars.meshFlags,
        }, mesh.fUpdated);

        // This write-back is required because mData is a copy.
        meshes.Set(mesh, mData);
    }

    /// <summary>
    /// This changes only the CPU copy and throws on null, unlike UpdateMesh. The buffer is written
    /// later by Sync once fUpdated exceeds fLastUpdate, and that write keeps only id and meshFlags
    /// from the edit.
    /// </summary>
    public void EditMeshParams(Mesh mesh, Func<MeshParams,MeshParams> updateFunc)
    {
        if (mesh == null)
            throw new ArgumentNullException(nameof(mesh));

        if (!meshes.ContainsKey(mesh))
            return;

        var mData = meshes[mesh];
        mData.mPars = updateFunc(mData.mPars);
        meshes.Set(mesh, mData);

        mesh.Bump();
    }

    public void RemoveMesh(Mesh mesh)
    {
        if (mesh == null || !meshes.ContainsKey(mesh))
            return;

        var mData = meshes[mesh];

        // The set is returned to the pool before the buffer it points at is disposed, and the
        // entry is dropped last.
        Device.FreeDescriptorSet(dscPool, mData.dsMeshData);
        mData.uniformMeshParams.Dispose();

        meshes.Remove(mesh);
    }

    public void ClearMeshes()
    {
        // Each entry's set and buffer are released through RemoveMesh; the Clear that follows
        // empties the map regardless.
        meshes.ForRev((mesh, mData, i) => RemoveMesh(mesh));
        meshes.Clear();
    }

    public void Sync()
    {
        // Disabled meshes keep stale buffer contents until they are enabled and a later Sync runs.
        // Passing mPars.id keeps the current id.
        meshes.Foreach((m, mData, _) =>
        {
            if (m.enable && m.fUpdated > mData.fLastUpdate)
                UpdateMesh(m, mData.mPars.id);
        });
    }

    public void Clear()
    {
        // Resetting the handle to default keeps a later Clear or Dispose from destroying the
        // pipeline twice.
        if (!pipeline_gbuffer.IsNull())
        {
            Device.DestroyPipeline(pipeline_gbuffer);
            pipeline_gbuffer = default;
        }

        if (!pipeline_highlight.IsNull())
        {
            Device.DestroyPipeline(pipeline_highlight);
            pipeline_highlight = default;
        }

        shaderstgs_gbuffer?.Dispose();
        shaderstgs_gbuffer = null;

        shaderstgs_highlight?.Dispose();
        shaderstgs_highlight = null;
    }

    public void Dispose()
    {
        // Pipelines go first, then mesh sets and buffers, then the layouts. The pool goes last,
        // after all sets taken from it are freed.
        Clear();

        ClearMeshes();

        Device.DestroyPipelineLayout(pipelineLayout);
        dslModelData.Dispose();
        dscPool.Dispose();
    }

    public void RenderGB(CommandBuffer cmd, Camera camera)
    {
        // Set 0 is bound once per pass; set 1 and the push constant change for each mesh.
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, pipeline_gbuffer);

        // Global descriptor set
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 0, [camera.CameraUBODescriptorSet]);

        meshes.Foreach((mesh, mData, _) =>
        {
            if (!mesh.enable)
                return;

            // Set parameters
            cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 1, [mData.dsMeshData]);
            // The push constant multiplies mesh.l2w by w2f from View's camera state, not from the
            // camera argument. The camera argument only supplies the set 0 descriptor.
            cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, ByteSize.Zero, [new MeshPConsts { l2f = (mesh.l2w * View.GetCameraState().w2f).AsFloat4x4() }]);

            // Bind Buffers
            cmd.BindVertexBuffers(0, mesh[VertexChannels.Position].buffer, mesh[VertexChannels.Normal].buffer);
            cmd.BindIndexBuffer(mesh.indexBuffer, ByteSize.Zero, mesh.indexType);

            // Draw indexed

            cmd.DrawIndexed(mesh.nindices);
        });
    }

    public void RenderHighlight(CommandBuffer cmd, Camera camera)
    {
        cmd.BindPipeline(VkPipelineBindPoint.Graphics, pipeline_highlight);

        // Global descriptor set
        cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 0, [camera.CameraUBODescriptorSet]);

        meshes.Foreach((mesh, mData, _) =>
        {
            if (!mesh.enable)
                return;

            // A mesh is drawn here only if its id alpha is above 0.1. For example, A = 0 from
            // AddMesh is skipped, while A = 1 is drawn.
            if (mData.mPars.id.A <= 0.1f)
                return;

            // Set parameters
            cmd.BindDescriptorSets(VkPipelineBindPoint.Graphics, pipelineLayout, 1, [mData.dsMeshData]);
            cmd.PushConstants(pipelineLayout, VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment, ByteSize.Zero, [new MeshPConsts { l2f = (mesh.l2w * View.GetCameraState().w2f).AsFloat4x4() }]);

            // Bind Buffers
            cmd.BindVertexBuffers(0, mesh[VertexChannels.Position].buffer, mesh[VertexChannels.Normal].buffer);
            cmd.BindIndexBuffer(mesh.indexBuffer, ByteSize.Zero, mesh.indexType);

            // Draw indexed
            cmd.DrawIndexed(mesh.nindices);
        });
    }

    public void OnImGui()
    {
        // The label shows enabled meshes over total meshes, for example 3/10.
        ImGui.LabelText($"{meshes.Keys.Count(m => m.enable).ToString()}/{meshes.Count.ToString()}", "Meshes"u8);
        ImGui.SetItemTooltip("Enabled/Total Meshes"u8);
    }

    // Bring a mesh to front
    public void BringMeshToFront(Mesh mesh)
    {
        if (!meshes.ContainsKey(mesh))
            return;

        // The mesh moves to index Count - 1, the last slot of the order the render loops walk;
        // unknown meshes are ignored.
        meshes.Move(mesh, meshes.Count - 1);
    }

}
