using System;
using System.Collections.Generic;
using Ellatix.ImGuiApi;
using Ellatix.ImGuiApi.Backends;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using static Ellatix.VulkanApi.Abstractions.Presets;

namespace Valdetor.Rendering;

public class Framebuffer(DeviceEx device) : IDisposable
{
    protected readonly DeviceEx Device = device;
    public FramebufferAttachment[] Attachments;
    public VkExtent3D Extent;
    public VkFramebuffer FrameBuffer;

    /// <summary>
    /// Slots whose Vulkan handles belong to someone else; only their ImGui binding is released
    /// here.
    /// </summary>
    private readonly HashSet<int> adopted = [];

    /// <summary>
    /// Sampler shared by the ImGui texture bindings of all attachments.
    /// </summary>
    private VkSampler imGuiSampler;

    public Framebuffer Init(int nAttachments, VkExtent3D inExtent)
    {
        Attachments = new FramebufferAttachment[nAttachments];
        Extent = inExtent;
        // Re-Init discards the previous Attachments array (and dispose() only releases
        // the FrameBuffer handle), so any old adopted slots become unreachable here.
        // Drop their tracking with it; existing slots are owned by the caller's record.
        adopted.Clear();
        return this;
    }

    /// <summary>
    /// Place an externally-created attachment (e.g. a swapchain-backed color or depth
    /// image that survives this Framebuffer) at <paramref name="iAtt"/>. Dispose()
    /// will NOT free the underlying Vulkan handles; it only releases the per-attachment
    /// ImGui texture binding (so a stale ImGui descriptor set on the surviving image
    /// can't be referenced after layout transitions).
    /// </summary>
    public Framebuffer Adopt(int iAtt, in FramebufferAttachment att)
    {
        ReleaseSlot(iAtt);
        // The incoming ImGui pointer is cleared so this Framebuffer never removes a binding it did
        // not create.
        Attachments[iAtt] = att with { imGuiPtr = default(ImTextureRef) };
        adopted.Add(iAtt);
        return this;
    }

    /// <summary>
    /// Release an occupied slot ahead of it being reclaimed, e.g. by Adopt or
    /// CreateAttachment replacing it. Adopted slots keep the handles' owner's
    /// invariant: only the ImGui binding is torn down, so a stale
    /// descriptor set can't outlive the image it references. Owned slots get the full
    /// handle teardown.
    /// </summary>
    private void ReleaseSlot(int iAtt)
    {
        if (adopted.Remove(iAtt))
        {
            // A TexID of 0 marks no binding, so release is skipped.
            if (Attachments[iAtt].imGuiPtr._TexID != 0)
                App.Instance.VulkanImGuiBackend.RemoveTexture(Attachments[iAtt].imGuiPtr);
            Attachments[iAtt] = default;
        }
        else
        {
            // Empty slots pass through, since DisposeAttachment does nothing for a null image.
            DisposeAttachment(ref Attachments[iAtt]);
        }
    }

    public Framebuffer CreateAttachment(int index, VkFormat format, VkImageUsageFlags usage, VkSampleCountFlags samples = VkSampleCountFlags.Count1, int mipLevels = 1, string name = "")
    {
        ReleaseSlot(index);

        ref var att = ref Attachments[index];

        const VkImageUsageFlags depthUsage = VkImageUsageFlags.DepthStencilAttachment;
        const VkImageUsageFlags colourUsage = VkImageUsageFlags.ColorAttachment;

        VkImageAspectFlags aspectMask = 0;
        att.Format = format;

        if (usage.HasFlag(colourUsage))
            aspectMask = VkImageAspectFlags.Color;

        // Checked after colour, so depth wins when both usage flags are given.
        if (usage.HasFlag(depthUsage))
            aspectMask = VkImageAspectFlags.Depth;

        // A depth above 1 gives a 3D image and view; layered 2D arrays are not made here.
        VkImageType type3D = Extent.Depth > 1 ? VkImageType._3d : VkImageType._2d;
        VkImageViewType viewType3D = Extent.Depth > 1 ? VkImageViewType._3d : VkImageViewType._2d;

        if (aspectMask == 0)
            throw new Exception("No valid image usage flags specified");

        // Create optimal tiled target image
        // In Vulkan an image is just a handle, no memory is allocated for it. All image usages must be known at creation.
        att.Image = Device.CreateImage(new VkImageCreateInfo
        {
            ImageType = type3D,
            Format = format,
            Extent = Extent,
            MipLevels = mipLevels,
            ArrayLayers = 1,
            Samples = samples,
            Tiling = VkImageTiling.Optimal,
            Usage = usage | VkImageUsageFlags.Sampled | VkImageUsageFlags.InputAttachment,
            InitialLayout = VkImageLayout.Undefined
        });

        // Allocate memory to the just created image
        // This is where backing memory for an image is allocated. It has to be supported by the device. There are many memory types each with individual access permissions and performance characteristics.
        // In Vulkan one normally retrieves information about the available memory types and find one that has the desired access permissions. For a GPU only image, one normally selects the device local memory type.
        att.Memory = Device.AllocateMemory(Device.PhysicalDevice, att.Image, VkMemoryPropertyFlags.DeviceLocal);

        Device.BindImageMemory(att.Image, att.Memory);

        att.SubresourceRange = new VkImageSubresourceRange { AspectMask = aspectMask, BaseMipLevel = 0, LevelCount = mipLevels, BaseArrayLayer = 0, LayerCount = 1 };

        att.ImageView = Device.CreateImageView(new VkImageViewCreateInfo { Image = att.Image, ViewType = viewType3D, Format = format, SubresourceRange = att.SubresourceRange });

        Attachments[index] = att;
        return this;
    }


    public virtual unsafe Framebuffer CreateForRenderpass(VkRenderPass inRenderPass, ref TextureSet textures)
    {
        if (Attachments == null || Attachments.Length == 0)
        {
            throw new Exception("No attachments created. You must call Init() and CreateAttachments() before creating the framebuffer.");
        }

        // Prepare attachment views array
        var imageViews = new VkImageView[Attachments.Length];

        for (int i = 0; i < Attachments.Length; i++)
        {
            imageViews[i] = Attachments[i].ImageView;

            ref var att = ref Attachments[i];

            // Create ImGui Texture
            if (imGuiSampler.IsNull())
                imGuiSampler = Device.CreateSampler(Sampler.SamplerLinearClamped);
            att.imGuiPtr = App.Instance.VulkanImGuiBackend.AddTexture(imGuiSampler, imageViews[i]);



            // Register depth-stencil and color textures to the texture set
            if (Attachments[i].Format.IsDepthStencilFormat())
            {
                // The layout given must match the layout the render pass leaves the image in when
                // it is sampled.
                textures.BindTexture(i, imageViews[i], VkImageLayout.DepthStencilReadOnlyOptimal);
            }
            else
            {
                textures.BindTexture(i, imageViews[i], VkImageLayout.ShaderReadOnlyOptimal);
            }
        }

        fixed (VkImageView* attachments = imageViews)
        {
            FrameBuffer = Device.CreateFramebuffer(new VkFramebufferCreateInfo
            {
                RenderPass = inRenderPass,
                Height = Extent.Height,
                Width = Extent.Width,
                Layers = Extent.Depth,
                Flags = VkFramebufferCreateFlags.None,
                Attachments = attachments,
                AttachmentCount = imageViews.Length
            });
        }
        return this;
    }

    public void DisposeAttachment(ref FramebufferAttachment attachment)
    {
        if (!attachment.Image.IsNull())
        {
            if (attachment.imGuiPtr._TexID != 0)
                App.Instance.VulkanImGuiBackend.RemoveTexture(attachment.imGuiPtr);

            // Memory is freed before the view and image that use it are destroyed.
            Device.FreeMemory(attachment.Memory);
            Device.DestroyImageView(attachment.ImageView);
            Device.DestroyImage(attachment.Image);

            attachment = default;
        }
    }

    public void Dispose()
    {
        if (!FrameBuffer.IsNull())
        {
            Device.DestroyFramebuffer(FrameBuffer);
            FrameBuffer = default;
        }
        if (Attachments != null)
        {
            for (int i = 0; i < Attachments.Length; i++)
            {
                // Adopted slots lose only their ImGui binding; owned slots free memory, view and
                // image.
                ReleaseSlot(i);
            }
            Attachments = null;
        }
        if (!imGuiSampler.IsNull())
        {
            Device.DestroySampler(imGuiSampler);
            imGuiSampler = default;
        }
    }
}
