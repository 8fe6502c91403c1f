/*
 * Sets up and records a two-subpass Vulkan G-buffer render pass, and shows its layers in an ImGui
 * debug view. Build creates six images in a shared Framebuffer, describes the render pass over
 * them, then binds the framebuffer to that pass. Each frame, Begin, NextSubpass and End must be
 * recorded in that order on one command buffer. Subpass 0 writes depth and three colour layers,
 * and subpass 1 draws the highlight layer and resolves it. Clear and Dispose destroy what Build
 * made, and OnImGui reads the same attachments to display one of them.
 */
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
namespace Valdetor.Rendering.GBuffer;

/// <summary>
/// Owns both the framebuffer and the render pass handle, so disposing it releases both.
/// </summary>
public class GBRenderPass : IDisposable
{
    /// <summary>
    /// Kept so Clear can destroy the render pass through the device it was given.
    /// </summary>
    readonly DeviceEx Device;

    #region Render Targets

    /// <summary>
    /// Holds the six attachment images. Their indices 0 to 5 are the attachment indices used in the
    /// descriptions, the subpasses and the clear values below.
    /// </summary>
    public Framebuffer framebuffer;

    #endregion

    #region Vulkan Handles

    /// <summary>
    /// Stays null until Build runs. Clear resets it to default so a second Clear skips destruction.
    /// </summary>
    public VkRenderPass renderPass;

    #endregion

    #region ImGui Helpers

    /// <summary>
    /// Index into layerNames. 0 means no layer is displayed, and any other value n shows
    /// framebuffer attachment n-1.
    /// </summary>
    int iDisplayLayer = 0;

    /// <summary>
    /// Entries 1 to 6 follow attachment order 0 to 5, so the list must be edited together with the
    /// attachments.
    /// </summary>
    static readonly string[] layerNames = [
        "Off",
        "DepthStencil [D24_S8]",
        "ObjectID",
        "Normals",
        "Inv Depth",
        "Highlight [MSAA]",
        "Highlight",
    ];

    #endregion

    #region Render Pass

    /// <summary>
    /// Only creates an empty Framebuffer. No images or render pass exist until Build is called.
    /// </summary>
    public GBRenderPass(DeviceEx device)
    {
        Device = device;
        framebuffer = new Framebuffer(device);
    }

    /// <summary>
    /// Creates the attachments first, because the descriptions read each attachment's Format back
    /// from the framebuffer. It then creates the render pass and finally binds the framebuffer to
    /// it, filling textures. The returned handle is also stored in renderPass.
    /// </summary>
    public unsafe VkRenderPass Build(ref TextureSet textures, VkExtent2D frameExtent, VkSampleCountFlags hlmsaa)
    {
        // Allocates six attachment slots sized to the frame, with a depth of 1 for 2D images.
        framebuffer.Init(6, new VkExtent3D(frameExtent.Width, frameExtent.Height, 1));

        // Slot 0 is the single-sample depth target that subpass 0 tests against.
        framebuffer.CreateAttachment(
            index:0,
            format:VkFormat.D32Sfloat,
            usage:VkImageUsageFlags.DepthStencilAttachment,
            samples:VkSampleCountFlags.Bit1,
            mipLevels:1,
            name:"gbuffer_depthStencil");

        framebuffer.CreateAttachment(
            index:1,
            format:VkFormat.R8G8B8A8Unorm,
            usage:VkImageUsageFlags.ColorAttachment,
            samples: VkSampleCountFlags.Bit1,
            mipLevels:1,
            name:"gbuffer_objectId");

        framebuffer.CreateAttachment(
            index:2,
            format:VkFormat.R8G8B8A8Unorm,
            usage:VkImageUsageFlags.ColorAttachment,
            samples:VkSampleCountFlags.Bit1,
            mipLevels:1,
            name:"gbuffer_normals");

        framebuffer.CreateAttachment(
            index:3,
            format: VkFormat.R8G8B8A8Unorm,
            usage: VkImageUsageFlags.ColorAttachment,
            samples: VkSampleCountFlags.Bit1,
            mipLevels: 1,
            name: "gbuffer_idepth");

        // Only this highlight target takes the caller's sample count hlmsaa. With more than one
        // sample, it is resolved into slot 5 at the end of subpass 1.
        framebuffer.CreateAttachment(
            index:4,
            format:VkFormat.R8G8B8A8Unorm,
            usage:VkImageUsageFlags.ColorAttachment,
            samples:hlmsaa,
            mipLevels:1,
            name:"gbuffer_highlight");

        // Single-sample target that receives the resolved highlight, which Vulkan requires for a
        // resolve destination.
        framebuffer.CreateAttachment(
            index:5,
            format:VkFormat.R8G8B8A8Unorm,
            usage:VkImageUsageFlags.ColorAttachment,
            samples:VkSampleCountFlags.Bit1,
            mipLevels:1,
            name:"gbuffer_resolve");

        Span<VkAttachmentDescription2> attachmentDescriptions = stackalloc VkAttachmentDescription2[6];
        // Each attachment starts Undefined, which drops its earlier contents. That is harmless
        // only because every LoadOp is Clear. Each ends in a read-only layout (the depth in
        // DepthStencilReadOnlyOptimal, the layout Framebuffer binds depth images with), so the
        // layers can be sampled after the pass without an extra layout transition.
        attachmentDescriptions[0] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[0].Format,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.Clear,
            StencilStoreOp = VkAttachmentStoreOp.Store,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal,
        };
        attachmentDescriptions[1] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[1].Format,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
        };
        attachmentDescriptions[2] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[2].Format,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
        };
        attachmentDescriptions[3] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[3].Format,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
        };
        // The sample count here must equal the one used to create image 4, or the pass and
        // framebuffer would not match.
        attachmentDescriptions[4] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[4].Format,
            Samples = hlmsaa,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
        };
        attachmentDescriptions[5] = new VkAttachmentDescription2()
        {
            Format = framebuffer.Attachments[5].Format,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.ShaderReadOnlyOptimal,
        };

        // Two subpasses, so callers must record NextSubpass exactly once between Begin and End.
        Span<VkSubpassDescription2> subpassDescriptions = stackalloc VkSubpassDescription2[2];
        subpassDescriptions[0] = new VkSubpassDescription2()
        {
            PipelineBindPoint = VkPipelineBindPoint.Graphics,
            DepthStencilAttachment = MemUtil.SPtr<VkAttachmentReference2>([
                new VkAttachmentReference2()
                {
                    // Both aspects are named because the attachment description also clears and
                    // stores stencil.
                    AspectMask = VkImageAspectFlags.Depth | VkImageAspectFlags.Stencil,
                    Attachment = 0,
                    Layout = VkImageLayout.DepthStencilAttachmentOptimal
                },
            ]),
            ColorAttachmentCount = 3,
            ColorAttachments = MemUtil.SPtr<VkAttachmentReference2>([
                new VkAttachmentReference2()
                {
                    // The three colour references bind fragment outputs at locations 0, 1 and 2 to
                    // attachments 1, 2 and 3 in that order.
                    AspectMask = VkImageAspectFlags.Color,
                    Attachment = 1,
                    Layout = VkImageLayout.ColorAttachmentOptimal,
                },
                new VkAttachmentReference2()
                {
                    AspectMask = VkImageAspectFlags.Color,
                    Attachment = 2,
                    Layout = VkImageLayout.ColorAttachmentOptimal,
                },
                new VkAttachmentReference2()
                {
                    AspectMask = VkImageAspectFlags.Color,
                    Attachment = 3,
                    Layout = VkImageLayout.ColorAttachmentOptimal,
                },
            ])
        };
        // Subpass 1 does not reference attachments 0 to 3. Listing them as preserved keeps what
        // subpass 0 wrote to them intact through this subpass.
        subpassDescriptions[1] = new VkSubpassDescription2()
        {
            PipelineBindPoint = VkPipelineBindPoint.Graphics,
            PreserveAttachmentCount = 4,
            PreserveAttachments = MemUtil.SPtr<int>([0, 1, 2, 3]),
            ColorAttachmentCount = 1,
            ColorAttachments = MemUtil.SPtr<VkAttachmentReference2>([
                new VkAttachmentReference2()
                {
                    // The single colour output, at location 0, draws into the possibly
                    // multisampled highlight image.
                    AspectMask = VkImageAspectFlags.Color,
                    Attachment = 4,
                    Layout = VkImageLayout.ColorAttachmentOptimal,
                },
            ]),
            ResolveAttachments = MemUtil.SPtr<VkAttachmentReference2>([
                new VkAttachmentReference2()
                {
                    // Pairs with colour reference 0, so at the end of the subpass image 4 is
                    // resolved into image 5.
                    AspectMask = VkImageAspectFlags.Color,
                    Attachment = 5,
                    Layout = VkImageLayout.ColorAttachmentOptimal
                }
            ])
        };

        // Counts must match the stackalloc'd arrays: 6 attachments and 2 subpasses.
        VkRenderPassCreateInfo2 createInfo = new VkRenderPassCreateInfo2()
        {
            AttachmentCount = 6,
            Attachments = MemUtil.SPtr(attachmentDescriptions),
            SubpassCount = 2,
            Subpasses = MemUtil.SPtr(subpassDescriptions),
        };

        renderPass = BVR.Device.CreateRenderPass2(createInfo);

        // Needs the finished render pass, so it must come after render pass creation.
        framebuffer.CreateForRenderpass(renderPass, ref textures);

        return renderPass;
    }

    /// <summary>
    /// Disposes the framebuffer and destroys the pass. Build can then be called again, for example
    /// with a new extent.
    /// </summary>
    public void Clear()
    {
        framebuffer?.Dispose();
        // The null check plus the reset below keep the pass from being destroyed twice.
        if(!renderPass.IsNull())
        {
            Device.DestroyRenderPass(renderPass);
            renderPass = default(VkRenderPass);
        }
    }

    public void Dispose() { Clear(); }

    #endregion

    #region Commands

    /// <summary>
    /// Renders over the whole framebuffer extent. Inline contents means draw commands go straight
    /// into cmd rather than into secondary buffers.
    /// </summary>
    public unsafe void Begin(CommandBuffer cmd)
    {
        VkRenderPassBeginInfo renderPassInfo = new VkRenderPassBeginInfo()
        {
            RenderPass = renderPass,
            Framebuffer = framebuffer.FrameBuffer,
            RenderArea = new VkRect2D(framebuffer.Extent.Width, framebuffer.Extent.Height),
            ClearValueCount = 6,
            ClearValues = MemUtil.SPtr<VkClearValue>([
                new VkClearValue() { DepthStencil = new VkClearDepthStencilValue() { Depth = 0, Stencil = 0 } },
                new VkClearValue() { Color = new VkClearColorValue() { Float32 = float4.Zero } },
                new VkClearValue() { Color = new VkClearColorValue() { Float32 = float4.Zero } },
                new VkClearValue() { Color = new VkClearColorValue() { Float32 = float4.Zero } },
                new VkClearValue() { Color = new VkClearColorValue() { Float32 = float4.Zero } },
                new VkClearValue() { Color = new VkClearColorValue() { Float32 = float4.Zero } },
            ]),
        };
        // Clear value i applies to attachment i. Entry 0 sets depth and stencil to 0, and entries
        // 1 to 5 set all colour channels to zero.
        cmd.BeginRenderPass2(&renderPassInfo, new VkSubpassBeginInfo() { Contents = VkSubpassContents.Inline });
    }

    /// <summary>
    /// Moves from the G-buffer subpass to the highlight subpass. Pipelines drawn afterwards must be
    /// built for subpass 1.
    /// </summary>
    public void NextSubpass(CommandBuffer cmd)
    {
        cmd.NextSubpass2(new VkSubpassBeginInfo() { Contents = VkSubpassContents.Inline }, new VkSubpassEndInfo());
    }

    /// <summary>
    /// Must come after NextSubpass so the pass ends in its last subpass. The final layouts then
    /// leave the images ready for shader reads.
    /// </summary>
    public void End(CommandBuffer cmd)
    {
        cmd.EndRenderPass2(new VkSubpassEndInfo());
    }
    #endregion

    #region Debug
    public void OnImGui()
    {
        // Draws nothing until Build has produced a framebuffer handle.
        if (framebuffer?.FrameBuffer.IsNotNull() == true)
        {
            // The combo preview shows the currently selected name, and each selectable updates
            // iDisplayLayer.
            if (ImGui.BeginCombo("Layer display", layerNames[iDisplayLayer]))
            {
                for (int i = 0; i < layerNames.Length; i++)
                {
                    if (ImGui.Selectable(layerNames[i] ,i==iDisplayLayer))
                    {
                        iDisplayLayer = i;
                    }
                    if (i == iDisplayLayer)
                        ImGui.SetItemDefaultFocus();
                }
                ImGui.EndCombo();
            }

            // Skips drawing when "Off" (index 0) is selected.
            if(iDisplayLayer>0)
            {
                // For example, choosing "Normals" (entry 3) reads Attachments[2], which is the
                // normals image.
                ImTextureRef texture = framebuffer.Attachments[iDisplayLayer - 1].imGuiPtr;
                var availRegion = ImGui.GetContentRegionAvail();
                ImGui.Image(texture, availRegion);
            }
        }
    }
    #endregion
}
