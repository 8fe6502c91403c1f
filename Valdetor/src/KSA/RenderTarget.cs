/*
 * Builds an off-screen Vulkan framebuffer with an optional color image and an optional depth
 * image, plus a single-subpass render pass that matches it. The constructor stores the extent,
 * formats and mip count and validates them. BuildAttachments then assigns attachment slots and
 * creates the images through the base Framebuffer. CreateRenderPass later reads the same slot
 * indices, so its attachment descriptions line up with Attachments. At least one format must be
 * defined, and a 3D target (more than one depth slice) cannot have a depth buffer.
 */
using System;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;

namespace KSA
{
    public class RenderTarget : Framebuffer
    {
        protected int MipLevels;
        public readonly string name;
        /// <summary>
        /// Each index is the image's slot in Attachments, or -1 when that format is Undefined; when
        /// color is present it always takes slot 0.
        /// </summary>
        protected int ColorAttachmentIndex = -1;
        protected int DepthAttachmentIndex = -1;

        /// <summary>
        /// These are valid only when the matching index is not -1, because indexing the array with
        /// -1 throws IndexOutOfRangeException.
        /// </summary>
        public FramebufferAttachment ColorImage => Attachments[ColorAttachmentIndex];
        public FramebufferAttachment DepthImage => Attachments[DepthAttachmentIndex];

        protected bool IsVolume => Extent.Depth > 1;

        /// <summary>
        /// Sets only the name; the extent, formats and attachments are left to the caller or a
        /// subclass.
        /// </summary>
        public RenderTarget(string name, DeviceEx device) : base(device)
        {
            this.name = name;
        }

        public RenderTarget(
          DeviceEx device,
          VkExtent2D inExtent,
          VkFormat inColorFormat,
          VkFormat inDepthFormat,
          int depthSlices = 1,
          int inMipLevels = 1) : this("", device, inExtent,
          inColorFormat, inDepthFormat,
          depthSlices, inMipLevels)
        {

        }

        public RenderTarget(
            string name,
            DeviceEx device,
            VkExtent2D inExtent,
            VkFormat inColorFormat,
            VkFormat inDepthFormat,
            int depthSlices = 1,
            int inMipLevels = 1) : base(device)
        {
            this.name = name;
            // depthSlices becomes the third extent dimension: 64×64 with 16 slices gives a
            // 64×64×16 volume, and IsVolume is then true.
            Extent = new VkExtent3D(inExtent.Width, inExtent.Height, depthSlices);
            ColorFormat = inColorFormat;
            DepthFormat = inDepthFormat;
            MipLevels = inMipLevels;

            if (ColorFormat == VkFormat.Undefined && DepthFormat == VkFormat.Undefined)
            {
                throw new Exception("Attempting to create a RenderTarget with no color or depth attachments");
            }
            if (IsVolume && DepthFormat !=VkFormat.Undefined)
            {
                throw new Exception("Attempting to create a 3D RenderTarget with a depth buffer");
            }
            // Runs last because it reads ColorFormat, DepthFormat and MipLevels, which are set
            // above.
            BuildAttachments(name);
        }

        public VkFormat DepthFormat { get; set; }
        public VkFormat ColorFormat { get; set; }

        protected virtual unsafe void BuildAttachments(string name)
        {
            // Slots are handed out in order: with both formats, color gets 0 and depth gets 1, for
            // an array of length 2; with depth alone, depth gets 0 and the length is 1.
            int index = 0;
            if (ColorFormat != VkFormat.Undefined)
            {
                ColorAttachmentIndex = index;
                ++index;
            }
            if (DepthFormat != VkFormat.Undefined)
            {
                this.DepthAttachmentIndex = index;
                ++index;
            }
            Attachments = new FramebufferAttachment[index];

            // Weird properties, but I'll just have to go with it
            VkImageUsageFlags inPPassUsage = VkImageUsageFlags.TransferSrc | VkImageUsageFlags.TransferDst | VkImageUsageFlags.Storage | VkImageUsageFlags.ColorAttachment;
            VkImageUsageFlags inPPassUsage1 = VkImageUsageFlags.DepthStencilAttachment;

            // Color gets the full MipLevels chain while depth always gets one level; both images
            // are single-sampled.
            if (ColorAttachmentIndex != -1)
                CreateAttachment(ColorAttachmentIndex, ColorFormat, inPPassUsage, VkSampleCountFlags.Count1, MipLevels, name + " color");
            if (DepthAttachmentIndex != -1)
            {
                CreateAttachment(DepthAttachmentIndex, DepthFormat, inPPassUsage1, VkSampleCountFlags.Count1, 1, name + " depth");
            }
        }

        /// <summary>
        /// Builds a render pass whose attachment i describes Attachments[i]. Both images are
        /// cleared on load and stored at the end. Color ends in ShaderReadOnlyOptimal and depth in
        /// DepthStencilReadOnlyOptimal, so both can be sampled after the pass; the caller receives
        /// the handle.
        /// </summary>
        public virtual unsafe VkRenderPass CreateRenderPass()
        {
            VkAttachmentDescription inColorTarget = new VkAttachmentDescription()
            {
                Format = this.ColorFormat,
                Samples = VkSampleCountFlags.Count1,
                LoadOp = VkAttachmentLoadOp.Clear,
                StoreOp = VkAttachmentStoreOp.Store,
                StencilLoadOp = VkAttachmentLoadOp.DontCare,
                StencilStoreOp = VkAttachmentStoreOp.DontCare,
                InitialLayout = VkImageLayout.Undefined,
                FinalLayout = VkImageLayout.ShaderReadOnlyOptimal
            };
            VkAttachmentDescription inDepthTarget = new VkAttachmentDescription()
            {
                Format = this.DepthFormat,
                Samples = VkSampleCountFlags.Count1,
                LoadOp = VkAttachmentLoadOp.Clear,
                StoreOp = VkAttachmentStoreOp.Store,
                StencilLoadOp = VkAttachmentLoadOp.DontCare,
                StencilStoreOp = VkAttachmentStoreOp.DontCare,
                InitialLayout = VkImageLayout.Undefined,
                FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal
            };
            VkSubpassDescription subpassDescription = new VkSubpassDescription()
            {
                PipelineBindPoint = VkPipelineBindPoint.Graphics
            };
            // Two entries are enough because BuildAttachments creates at most two, and only the
            // first Attachments.Length entries are read. The stack memory lives until this method
            // returns, which covers the create call below.
            VkAttachmentDescription* vkAttachmentDescriptionPtr = stackalloc VkAttachmentDescription[2];
            VkAttachmentReference* vkAttachmentReferencePtr = stackalloc VkAttachmentReference[2];
            if (ColorAttachmentIndex != -1)
            {
                vkAttachmentDescriptionPtr[ColorAttachmentIndex] = inColorTarget;
                vkAttachmentReferencePtr[ColorAttachmentIndex] = new VkAttachmentReference()
                {
                    Attachment = ColorAttachmentIndex,
                    Layout = VkImageLayout.ColorAttachmentOptimal
                };
                subpassDescription.ColorAttachmentCount = 1;
                // Points into the reference array at the color slot, so the subpass sees exactly
                // one color attachment.
                subpassDescription.ColorAttachments = &vkAttachmentReferencePtr[ColorAttachmentIndex];
            }
            if (DepthAttachmentIndex != -1)
            {
                vkAttachmentDescriptionPtr[DepthAttachmentIndex] = inDepthTarget;
                vkAttachmentReferencePtr[DepthAttachmentIndex] = new VkAttachmentReference()
                {
                    Attachment = this.DepthAttachmentIndex,
                    Layout = VkImageLayout.DepthStencilAttachmentOptimal
                };
                subpassDescription.DepthStencilAttachment = &vkAttachmentReferencePtr[DepthAttachmentIndex];
            }
            // SrcSubpass -1 stands for the external scope: depth writes made in fragment-test
            // stages before the pass must finish before this subpass's fragment tests and shader
            // reads.
            VkSubpassDependency inSubpassDependency = new VkSubpassDependency()
            {
                SrcSubpass = -1,
                DstSubpass = 0,
                SrcStageMask = VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests,
                DstStageMask = VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.FragmentShader,
                SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWrite,
                DstAccessMask = VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.ShaderRead,
                DependencyFlags = VkDependencyFlags.None
            };
            VkSubpassDependency* vkSubpassDependencyPtr = stackalloc VkSubpassDependency[1];
            *vkSubpassDependencyPtr = inSubpassDependency;
            VkSubpassDependency* subpassDependencyPtr = vkSubpassDependencyPtr;
            VkRenderPassCreateInfo pCreateInfo = new VkRenderPassCreateInfo()
            {
                AttachmentCount = Attachments.Length,
                Attachments = vkAttachmentDescriptionPtr,
                SubpassCount = 1,
                Subpasses = &subpassDescription,
                DependencyCount = 1,
                Dependencies = subpassDependencyPtr
            };
            return this.Device.CreateRenderPass(ref pCreateInfo, null);
        }
    }
}
