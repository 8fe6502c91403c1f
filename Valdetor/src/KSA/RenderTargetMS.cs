/*
 * Sets up a 2D Vulkan render target whose colour and depth images may be multisampled, along with
 * the render pass and framebuffer that draw into them. The constructor records the extent and
 * formats, then BuildAttachments assigns attachment indices and creates the images.
 * CreateRenderPass and BuildFramebuffer both rely on those same indices, so all three agree on
 * attachment order. When the sample count is above one, the subpass draws into the multisample
 * images and resolves colour and depth into the single-sample ones. GetColorAttachment and
 * GetDepthAttachment return whichever image the subpass actually renders into.
 */
using System;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor;
using Valdetor.Rendering;

namespace KSA
{
    public class RenderTargetMS : RenderTarget {

        /// <summary>
        /// Count1 means no multisample images are created; any other value adds a multisample copy
        /// of each colour or depth image that exists.
        /// </summary>
        public readonly VkSampleCountFlags SampleCount;
        /// <summary>
        /// Read only by CreateRenderPass, so it must be set before that call. True loads the depth
        /// image the subpass draws into from the DepthStencilReadOnlyOptimal layout; false clears
        /// it from an undefined layout.
        /// </summary>
        public bool LoadDepth = false;

        /// <summary>
        /// These index Attachments directly, so they are usable only when multisampling and the
        /// matching format is non-zero; otherwise their index is still -1.
        /// </summary>
        public FramebufferAttachment MultisampleColorImage => Attachments[MultisampleColorAttachmentIndex];
        public FramebufferAttachment MultisampleDepthImage => Attachments[MultisampleDepthAttachmentIndex];
        public bool IsMultisampling => SampleCount != VkSampleCountFlags.Count1;

        /// <summary>
        /// -1 marks an image that was not created; BuildAttachments assigns real positions.
        /// </summary>
        protected int MultisampleColorAttachmentIndex = -1;
        protected int MultisampleDepthAttachmentIndex = -1;

        public RenderTargetMS(string name, DeviceEx device, VkExtent2D inExtent,
            VkSampleCountFlags sampleCount, VkFormat inColorFormat,
            VkFormat inDepthFormat) : base(name, device) {

            // Depth is fixed at 1, and BuildFramebuffer uses it as the layer count.
            Extent = new VkExtent3D(inExtent.Width, inExtent.Height, 1);
            ColorFormat = inColorFormat;
            DepthFormat = inDepthFormat;
            MipLevels = 1;

            // A zero format means that image is absent, and at least one of the two must exist.
            if (ColorFormat == 0 && DepthFormat == 0)
                throw new Exception("Attempting to create a RenderTarget with no color or depth attachments");
            if (IsVolume && DepthFormat != 0)
                throw new Exception("Attempting to create a 3D RenderTarget with a depth buffer");
            // SampleCount must be assigned before BuildAttachments, because IsMultisampling reads
            // it to decide whether multisample images are added.
            SampleCount = sampleCount;
            BuildAttachments(name);
        }

        public virtual unsafe void BuildFramebuffer(VkRenderPass inRenderPass) {
            if (Attachments == null || Attachments.Length == 0)
            {
                throw new Exception("No attachments created");
            }

            // Views are copied in Attachments order, so view i matches attachment description i in
            // the render pass that CreateRenderPass builds from the same indices.
            VkImageView * attachmentViews = stackalloc VkImageView[Attachments.Length];

            for (int i = 0; i < Attachments.Length; ++i)
            {
                attachmentViews[i] = Attachments[i].ImageView;
            }

            VkFramebufferCreateInfo framebufferCreateInfo = new VkFramebufferCreateInfo()
            {
                RenderPass = inRenderPass,
                Height = Extent.Height,
                Width = Extent.Width,
                Layers = Extent.Depth,
                Flags = 0,
                Attachments = attachmentViews,
                AttachmentCount = Attachments.Length
            };

            FrameBuffer = BVR.Device.CreateFramebuffer(in framebufferCreateInfo);
        }

        protected override void BuildAttachments(string name) {
            // build all attachments first
            var attachmentCount = 0;
            // Indices are handed out in a fixed order (colour, depth, multisample colour,
            // multisample depth), skipping absent ones. For example, colour and depth at four
            // samples give 0, 1, 2, 3. Depth only at four samples gives depth 0 and multisample
            // depth 1. Colour only at one sample gives colour 0 and a count of 1.
            if (ColorFormat != 0) {
                ColorAttachmentIndex = attachmentCount++;
            }
            if (DepthFormat != 0) {
                DepthAttachmentIndex = attachmentCount++;
            }
            if (IsMultisampling)
            {
                if (ColorFormat != 0) {
                    MultisampleColorAttachmentIndex = attachmentCount++;
                }
                if (DepthFormat != 0) {
                    MultisampleDepthAttachmentIndex = attachmentCount++;
                }
            }

            Attachments = new FramebufferAttachment[attachmentCount];

            // other flags could be abstracted into method parameters if desired but our current use cases only 
            // need the defaults so we'll keep it simple for now
            const VkImageUsageFlags color_attachment_flags = VkImageUsageFlags.ColorAttachmentBit
                                                             | VkImageUsageFlags.TransferSrcBit
                                                             | VkImageUsageFlags.TransferDstBit;
            const VkImageUsageFlags color_attachment_flags_storage = color_attachment_flags | VkImageUsageFlags.StorageBit;
            var color_attachment_flags_final = color_attachment_flags;
            
            // The single-sample colour image always gets storage usage; the multisample one gets
            // it only when the device reports ShaderStorageImageMultisample.
            if (BVR.Renderer.PhysicalDeviceFeatures.ShaderStorageImageMultisample)
                color_attachment_flags_final |= VkImageUsageFlags.StorageBit;

            if (ColorAttachmentIndex != -1) {
                // Single-sample images always have one sample; when multisampling they serve as
                // the resolve targets.
                CreateAttachment(ColorAttachmentIndex, ColorFormat, color_attachment_flags_storage, VkSampleCountFlags.Count1, 1, name + " color");
            }

            if (DepthAttachmentIndex != -1) {
                CreateAttachment(DepthAttachmentIndex, DepthFormat, VkImageUsageFlags.DepthStencilAttachmentBit, VkSampleCountFlags.Count1, 1, name + " depth");
            }

            if (MultisampleColorAttachmentIndex != -1) {
                CreateAttachment(MultisampleColorAttachmentIndex, ColorFormat, color_attachment_flags_final, SampleCount, 1, name + " multisample color");
            }

            if (MultisampleDepthAttachmentIndex != -1) {
                CreateAttachment(MultisampleDepthAttachmentIndex, DepthFormat, VkImageUsageFlags.DepthStencilAttachmentBit, SampleCount, 1, name + " multisample depth");
            }
        }

        public override unsafe VkRenderPass CreateRenderPass() {
            // These apply only to the depth image the subpass draws into: the multisample one when
            // multisampling, otherwise the single-sample one.
            VkAttachmentLoadOp loadOp = LoadDepth ? VkAttachmentLoadOp.ClsLoad : VkAttachmentLoadOp.ClsClear;
            VkImageLayout initialLayout = LoadDepth ? VkImageLayout.DepthStencilReadOnlyOptimalKHR : VkImageLayout.UndefinedKHR;
            // Entries follow the order colour, depth, multisample colour, multisample depth
            // whether or not each exists. When multisampling, the single-sample images receive the
            // resolve, so their load op is DontCare.
            var attachments = stackalloc VkAttachmentDescription2[4]
            {
                new VkAttachmentDescription2()
                {
                    Format = ColorFormat,
                    Samples = VkSampleCountFlags.Count1,
                    LoadOp = IsMultisampling ? VkAttachmentLoadOp.ClsDontCare : VkAttachmentLoadOp.ClsClear,
                    StoreOp = VkAttachmentStoreOp.ClsStore,
                    StencilLoadOp =  VkAttachmentLoadOp.ClsDontCare,
                    StencilStoreOp = VkAttachmentStoreOp.ClsStore,
                    InitialLayout = VkImageLayout.UndefinedKHR,
                    FinalLayout = VkImageLayout.ColorAttachmentOptimalKHR
                },
                new VkAttachmentDescription2()
                {
                    Format = DepthFormat,
                    Samples = VkSampleCountFlags.Count1,
                    LoadOp = IsMultisampling ? VkAttachmentLoadOp.ClsDontCare : loadOp,
                    StoreOp = VkAttachmentStoreOp.ClsStore,
                    StencilLoadOp =  VkAttachmentLoadOp.ClsDontCare,
                    StencilStoreOp = VkAttachmentStoreOp.ClsStore,
                    InitialLayout = IsMultisampling ? VkImageLayout.UndefinedKHR : initialLayout,
                    FinalLayout = VkImageLayout.DepthStencilAttachmentOptimalKHR,
                },
                new VkAttachmentDescription2()
                {
                    Format = ColorFormat,
                    Samples = SampleCount,
                    LoadOp = VkAttachmentLoadOp.ClsClear,
                    StoreOp = VkAttachmentStoreOp.ClsStore,
                    StencilLoadOp =  VkAttachmentLoadOp.ClsDontCare,
                    StencilStoreOp = VkAttachmentStoreOp.ClsStore,
                    InitialLayout = VkImageLayout.UndefinedKHR,
                    FinalLayout = VkImageLayout.ColorAttachmentOptimalKHR
                },
                new VkAttachmentDescription2()
                {
                    Format = DepthFormat,
                    Samples = SampleCount,
                    LoadOp = loadOp,
                    StoreOp = VkAttachmentStoreOp.ClsStore,
                    StencilLoadOp =  VkAttachmentLoadOp.ClsDontCare,
                    StencilStoreOp = VkAttachmentStoreOp.ClsStore,
                    InitialLayout = initialLayout,
                    FinalLayout = VkImageLayout.DepthStencilAttachmentOptimalKHR
                }
            };
            
            // Each reference carries its attachment index. An absent attachment keeps -1, whose
            // 32-bit pattern equals VK_ATTACHMENT_UNUSED.
            var attachmentRefs = stackalloc VkAttachmentReference2[4]
            {
                new VkAttachmentReference2() { Attachment = ColorAttachmentIndex, Layout = VkImageLayout.ColorAttachmentOptimalKHR },
                new VkAttachmentReference2() { Attachment = DepthAttachmentIndex, Layout = VkImageLayout.DepthStencilAttachmentOptimalKHR },
                new VkAttachmentReference2() { Attachment = MultisampleColorAttachmentIndex, Layout = VkImageLayout.ColorAttachmentOptimalKHR },
                new VkAttachmentReference2() { Attachment = MultisampleDepthAttachmentIndex, Layout = VkImageLayout.DepthStencilAttachmentOptimalKHR },
            };
            
            // The subpass draws into references 2 and 3 (multisample) when multisampling,
            // otherwise into 0 and 1 (single-sample). No colour reference is counted when there is
            // no colour format.
            var subpass = new VkSubpassDescription2
            {
                PipelineBindPoint = VkPipelineBindPoint.Graphics,
                ColorAttachmentCount = ColorFormat != 0 ? 1 : 0,
                ColorAttachments = &attachmentRefs[IsMultisampling ? 2 : 0],
                DepthStencilAttachment = &attachmentRefs[IsMultisampling ? 3 : 1],
            };
            
            // Resolved depth takes sample zero of each pixel, and stencil is not resolved. The
            // structure is chained in only when multisampling.
            var depthResolveStructure = new VkSubpassDescriptionDepthStencilResolve
            {
                DepthResolveMode = VkResolveModeFlags.SampleZeroBit,
                StencilResolveMode = VkResolveModeFlags.None
            };
            
            //  if we are rendering multisampled, then we also need to resolve to the normal attachments
            if (IsMultisampling)
            {
                // Colour resolves through the subpass itself, while depth resolve must come from
                // the chained structure. These pointers refer to stack locals that stay alive
                // until CreateRenderPass2 returns.
                subpass.ResolveAttachments = &attachmentRefs[0];
                depthResolveStructure.DepthStencilResolveAttachment = &attachmentRefs[1];
                subpass.Next = &depthResolveStructure;
            }
            
            // The first dependency orders earlier colour output before this pass writes colour.
            // The second orders earlier depth writes before this pass's fragment tests write
            // depth.
            VkSubpassDependency2* dependencies = stackalloc VkSubpassDependency2[2]
            {
                new VkSubpassDependency2()
                {
                    SrcSubpass = VulkanNative.SubpassExternal,
                    DstSubpass = 0,
                    SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutputBit,
                    DstStageMask = VkPipelineStageFlags.ColorAttachmentOutputBit,
                    SrcAccessMask = VkAccessFlags.None,
                    DstAccessMask = VkAccessFlags.ColorAttachmentWriteBit
                },
                new VkSubpassDependency2()
                {
                    SrcSubpass = VulkanNative.SubpassExternal,
                    DstSubpass = 0,
                    SrcStageMask = VkPipelineStageFlags.EarlyFragmentTestsBit | VkPipelineStageFlags.LateFragmentTestsBit,
                    DstStageMask = VkPipelineStageFlags.EarlyFragmentTestsBit | VkPipelineStageFlags.LateFragmentTestsBit,
                    SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWriteBit,
                    DstAccessMask = VkAccessFlags.DepthStencilAttachmentWriteBit
                }
            };
            
            // This copies subpass, so the resolve fields set above must already be filled in;
            // later changes to subpass would not reach Vulkan.
            var subpasses = stackalloc VkSubpassDescription2[]
            {
                subpass
            };
            
            // The descriptions array always holds four entries in the order colour, depth,
            // multisample colour, multisample depth. Only those that exist are passed to Vulkan,
            // each placed at its attachment index.
            var slotIndices = stackalloc int[4] { ColorAttachmentIndex, DepthAttachmentIndex, MultisampleColorAttachmentIndex, MultisampleDepthAttachmentIndex };
            var usedAttachments = stackalloc VkAttachmentDescription2[4];
            // For example, depth only at four samples gives slot indices -1, 0, -1, 1. Description
            // 1 goes to position 0 and description 3 to position 1, and AttachmentCount below
            // equals the two created images.
            for (int i = 0; i < 4; ++i)
                if (slotIndices[i] != -1) usedAttachments[slotIndices[i]] = attachments[i];
            var renderPassInfo = new VkRenderPassCreateInfo2
            {
                AttachmentCount = Attachments.Length,
                Attachments = usedAttachments,
                SubpassCount = 1,
                Subpasses = subpasses,
                DependencyCount = 2,
                Dependencies = dependencies,
            };

            return Device.CreateRenderPass2(in renderPassInfo);
        }

        public FramebufferAttachment GetColorAttachment() {
            // When multisampling, the subpass renders into the multisample images, while the
            // single-sample ones hold the resolved result.
            return IsMultisampling ? MultisampleColorImage : ColorImage;
        }

        public FramebufferAttachment GetDepthAttachment() {
            return IsMultisampling ? MultisampleDepthImage : DepthImage;
        }
    }
}
