/*
 * Records sun shadow depth into a near and a far shadow map that share one depth-only render pass,
 * and exposes the descriptor sets shaders read shadow data from. Render gives every registered
 * caster a pre-render callback, then records each enabled field, drawing only the casters whose
 * ShadowFields flags include that field. While a field is being recorded, Caster resolves to that
 * map's set. Per-frame uniform data rotates through UboSlotCount slots: UploadUBOs advances the
 * slot and writes near, far and cloud data into it, and Receiver then returns the set bound to
 * that slot's three buffers.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

using Ellatix;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using static Valdetor.BVR;
using RenderCore;
using static RenderCore.VkUtils;
using static Ellatix.VulkanApi.Abstractions.Presets;

namespace Valdetor.Rendering.Shadows;

// Shared descriptor sets for shadow casters and receivers.
public class SunShadowPass : IDisposable
{
    public static int DefaultNearMapSize = 1024;
    public static int DefaultFarMapSize = 2048;

    public readonly DeviceEx  Device;
    public          VkRenderPass renderPass;
    public          ShadowMap    near;
    public          ShadowMap    far;

    // Sets. Update and bind accordingly.
    public DescriptorSetLayoutEx    dslShadowCasterData;
    public DescriptorSetLayoutEx    dslShadowRcvrData;
    /// <summary>
    /// Set i is bound once to near.ubos[i], far.ubos[i] and cloudUbos[i], so each slot's receiver
    /// set only ever reads that slot's buffers.
    /// </summary>
    public VkDescriptorSet[]        dsRcvrSets;   // [uboSlotCount]
    // Caster: which map's shadow data to expose since you render both at once.
    public readonly IDscSet Caster;
    // Receiver: (dsShadowRcvrData); near, far and cloud shadow data of the current slot.
    public readonly IDscSet Receiver;
    // The map whose depth target is currently being recorded (null outside a field render). This is what powers the Caster.
    private         ShadowMap                         currentMap;
    // Cloud shadow system
    public          BufferEx[]                        cloudUbos;            // [uboSlotCount]
    public          MappedMemory[]                    cloudUboMaps;
    public CloudShadowRcvrData cloudData;   
    /// <summary>
    /// Changes on every UploadUBOs call, so fetch it after uploading rather than caching it across
    /// frames.
    /// </summary>
    public VkDescriptorSet dsShadowRcvrData => dsRcvrSets[uboSlot];    // slot's receiver set (per-pass convenience)
    public readonly int UboSlotCount;   
    private int uboSlot;
    private DescriptorPoolEx dscpool;
    public bool enabled;
    public int UboSlot => uboSlot;

    public unsafe SunShadowPass(DeviceEx device, int nearMapSize = 1024, int farMapSize = 2048, int uboSlotCount = 0)
    {
        Device = device;
        Caster = new CasterSet(this);
        Receiver = new ReceiverSet(this);
        // A zero or negative count falls back to one slot per frame in flight.
        UboSlotCount = uboSlotCount > 0 ? uboSlotCount : BVR.RenderContext.FramesInFlight;
        renderPass  = ShadowDepthTarget.CreateShadowRenderPass(device, VkFormat.D32Sfloat);

        dslShadowCasterData = device.CreateDescriptorSetLayout(new () { Bindings = [
            new () { Binding = 0, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute }
        ]});
        dslShadowRcvrData = device.CreateDescriptorSetLayout(new () { Bindings = [
            new () { Binding = 0, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute },
            new () { Binding = 1, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute },
            new () { Binding = 2, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute },
        ]});

        // Sized for three sets and five uniform-buffer descriptors per slot. The receiver set
        // allocated below takes one set and three descriptors, which leaves two sets and two
        // descriptors per slot for the two maps built from this pool with the single-binding
        // caster layout.
        dscpool = device.CreateDescriptorPool(new () {
            MaxSets = 3 * UboSlotCount,
            PoolSizes = [ new () { Type = VkDescriptorType.UniformBuffer, DescriptorCount = 5 * UboSlotCount } ]
        });

        // Both maps must exist before the loop below, which binds their ubos into the receiver
        // sets.
        near = new ShadowMap("NearShadowField", nearMapSize, renderPass, dscpool, dslShadowCasterData, UboSlotCount);
        far = new ShadowMap("FarShadowField", farMapSize, renderPass, dscpool, dslShadowCasterData, UboSlotCount);

        cloudUbos    = new BufferEx[UboSlotCount];
        cloudUboMaps = new MappedMemory[UboSlotCount];
        dsRcvrSets   = new VkDescriptorSet[UboSlotCount];
        for (int i = 0; i < UboSlotCount; i++)
        {
            cloudUbos[i] = device.CreateBuffer(new BufferEx.CreateInfo
            {
                Name = $"SunShadowPass.CloudShadowDataUBO[{i}]",
                BufferSize = ByteSize.Of<CloudShadowRcvrData>(),
                BufferUsage = VkBufferUsageFlags.UniformBuffer,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent,
            });
            // The mapping stays open for the pass's lifetime and is only unmapped in Dispose;
            // host-coherent memory means writes through it need no explicit flush.
            cloudUboMaps[i] = cloudUbos[i].Map();
            // Zero-filled so a slot read before its first upload sees zeros instead of
            // uninitialised memory.
            cloudUboMaps[i].AsSpan<float>().Fill(0);

            dsRcvrSets[i] = device.AllocateDescriptorSet(dscpool, dslShadowRcvrData);
            // Binding 0 is near, 1 is far and 2 is cloud, matching the receiver layout's binding
            // order.
            device.UpdateDescriptorSets([new () {
                    DescriptorType = VkDescriptorType.UniformBuffer, DstSet = dsRcvrSets[i], DstBinding = 0, DescriptorCount = 1,
                    BufferInfo = MemUtil.SPtr<VkDescriptorBufferInfo>([new VkDescriptorBufferInfo { Buffer = near.ubos[i].VkBuffer, Offset = ByteSize.Zero, Range = ByteSize.Of<SunShadowData>() }])
                },
                new () {
                    DescriptorType = VkDescriptorType.UniformBuffer, DstSet = dsRcvrSets[i], DstBinding = 1, DescriptorCount = 1,
                    BufferInfo = MemUtil.SPtr<VkDescriptorBufferInfo>([new VkDescriptorBufferInfo { Buffer = far.ubos[i].VkBuffer, Offset = ByteSize.Zero, Range = ByteSize.Of<SunShadowData>() }])
                },
                new () {
                    DescriptorType = VkDescriptorType.UniformBuffer, DstSet = dsRcvrSets[i], DstBinding = 2, DescriptorCount = 1,
                    BufferInfo = MemUtil.SPtr<VkDescriptorBufferInfo>([new VkDescriptorBufferInfo { Buffer = cloudUbos[i].VkBuffer, Offset = ByteSize.Zero, Range = ByteSize.Of<CloudShadowRcvrData>() }])
                }], []);
        }
    }

    // Caster view of the map being recorded right now
    private sealed class CasterSet(SunShadowPass sq) : IDscSet
    {
        public DescriptorSetLayoutEx Dsl => sq.dslShadowCasterData;
        /// <summary>
        /// Only valid inside RenderField; anywhere else currentMap is null and reading Ds throws.
        /// </summary>
        public VkDescriptorSet Ds => (sq.currentMap ?? throw new InvalidOperationException("SunShadowPass.Caster bound outside a shadow field render.")).dsShadowData;
    }

    private sealed class ReceiverSet(SunShadowPass sr) : IDscSet
    {
        public DescriptorSetLayoutEx Dsl => sr.dslShadowRcvrData;
        /// <summary>
        /// Follows the current uboSlot, so the set returned changes after each UploadUBOs.
        /// </summary>
        public VkDescriptorSet Ds => sr.dsShadowRcvrData;
    }

    // Shadow casters registered to this pass.
    public List<(ICastSunShadow Caster, ShadowFields Fields)> casters = [];

    public bool RenderNearField = true;
    public bool RenderFarField = true;

    public void WriteCloudShadowData(in CloudShadowRcvrData inData)
    {
        // Only stores a copy; the GPU sees it after the next UploadUBOs writes it into the new
        // slot.
        cloudData = inData;
    }

    // Call once after all passes have updated.
    public void UploadUBOs()
    {
        // The slot advances before writing, so the slot just filled is the one Receiver exposes
        // afterwards. With two slots the index goes 0, 1, 0, 1, so the first upload lands in slot
        // 1.
        uboSlot = (uboSlot + 1) % UboSlotCount;
        near.UploadUBO(uboSlot);
        far.UploadUBO(uboSlot);
        // Writes the struct straight into the persistently mapped buffer.
        cloudUboMaps[uboSlot].As<CloudShadowRcvrData>() = cloudData;
    }

    public void Dispose()
    {
        // The maps are released first and the render pass last; descriptor sets need no separate
        // release because destroying the pool frees them.
        near.Dispose();
        far.Dispose();
        for (int i = 0; i < cloudUbos.Length; i++)
        {
            cloudUboMaps[i].Unmap();
            cloudUbos[i].Dispose();
        }
        Device.DestroyDescriptorSetLayout(dslShadowCasterData);
        Device.DestroyDescriptorSetLayout(dslShadowRcvrData);
        Device.DestroyDescriptorPool(dscpool);
        Device.DestroyRenderPass(renderPass);
    }

    public void AddCaster(ICastSunShadow caster, ShadowFields fields = ShadowFields.Both) => casters.Add((caster, fields));
    /// <summary>
    /// Removes every entry for that caster. AddCaster does no duplicate check, so a caster added
    /// twice is drawn twice until removed.
    /// </summary>
    public void RemoveCaster(ICastSunShadow caster) => casters.RemoveAll(r => r.Caster == caster);

    // Render the sun's shadow data. Includes near and far field. Accepts dsCamera in case your scene needs it to light projections.
    public void Render(CommandBuffer cmd, IDscSet dsCamera)
    {
        // When disabled nothing is recorded, including the casters' pre-render callbacks.
        if (!enabled) return;

        // Runs for every caster regardless of its fields, and before any render pass begins, so
        // casters can record their own setup work here.
        for (int i = 0; i < casters.Count; i++) casters[i].Caster.OnPreRenderShadow(cmd, dsCamera);

        // Near is always recorded before far, and each field can be switched off independently.
        if (RenderNearField) RenderField(cmd, near, ShadowFields.Near);
        if (RenderFarField) RenderField(cmd, far, ShadowFields.Far);
    }

    private void RenderField(CommandBuffer cmd, ShadowMap map, ShadowFields field)
    {
        // The viewport is set to the square map size before the pass begins, e.g. 1024×1024 for
        // the default near map.
        SetViewportSize(cmd, new int2(map.Size, map.Size));
        // Set before any caster records so Caster.Ds resolves to this map, and cleared afterwards
        // so a stray bind outside a field throws.
        currentMap = map;
        cmd.BeginRenderPass(map.depthTarget.RenderPassBeginInfo, VkSubpassContents.Inline);

        for (int i = 0; i < casters.Count; i++)
        {
            // A caster is drawn when its flags share a bit with this field.
            if ((casters[i].Fields & field) != 0) casters[i].Caster.RenderShadow(cmd, map);
        }

        cmd.EndRenderPass();
        currentMap = null;
    }

// general pipeline types available for your shadow caster. They're stale after beginning rendering command buffers. Subsequently you'll need to grab new ones.
    public unsafe VkGraphicsPipelineCreateInfo GetShadowPipelineInfo()
    {
        // Depth-only setup matching the shared render pass: no colour attachments, depth test and
        // write enabled, back-face culling. Viewport and dynamic state come from the render
        // context, so the viewport set in RenderField applies.
        var info = new VkGraphicsPipelineCreateInfo
        {
            RenderPass           = renderPass,
            Subpass              = 0,
            InputAssemblyState   = InputAssembly.TriangleList,
            RasterizationState   = Rasterization.Fill.CullBack.CW(),
            ViewportState        = BVR.RenderContext.GetViewportState(),
            DynamicState         = BVR.RenderContext.GetDynamicStateInfo(),
            MultisampleState     = Multisample.None,
            DepthStencilState    = RenderingPresets.StandardZDepthStencil.DepthTestWrite,
            ColorBlendState      = new PtrOwner<VkPipelineColorBlendStateCreateInfo>(new VkPipelineColorBlendStateCreateInfo { AttachmentCount = 0 }).Ptr,
        };

        return info;
    }
}
