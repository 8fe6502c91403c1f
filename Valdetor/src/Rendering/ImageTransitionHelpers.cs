/*
 * Describes image layout transitions as data. ImageBarrierInfo pairs a layout with the access
 * flags and pipeline stages that use the image in that layout. ImageTransition joins a source and
 * a destination state with an image and a subresource range. CreateBarrier2 turns a transition
 * into a synchronization2 image barrier, which CommandBufferEx.TransitionImages2 records. The
 * presets name the common states: shader reads, general access, transfers, and colour and depth
 * attachments.
 */
using Ellatix.VulkanApi;

// ReSharper disable InconsistentNaming

namespace Valdetor.Rendering;

/// <summary>
/// One side of a transition: the layout the image is in and the accesses and stages that touch it
/// there. The defaults leave access and stage empty, so only the layout is set.
/// </summary>
public readonly struct ImageBarrierInfo
{
    public readonly VkImageLayout Layout;
    public readonly VkAccessFlags AccessMask;
    public readonly VkPipelineStageFlags StageMask;

    public ImageBarrierInfo(
        VkImageLayout layout,
        VkAccessFlags accessMask = VkAccessFlags.None,
        VkPipelineStageFlags stageMask = VkPipelineStageFlags.None)
    {
        Layout = layout;
        AccessMask = accessMask;
        StageMask = stageMask;
    }

    /// <summary>
    /// Common presets for image barrier info, when using ImageTransition
    /// or CommandBufferEx.TransitionImage extensions
    /// </summary>
    public static class Presets
    {
        /// <summary>
        /// Initial state for images created with VK_IMAGE_LAYOUT_UNDEFINED
        /// </summary>
        public static readonly ImageBarrierInfo Undefined = new(
            VkImageLayout.Undefined,
            VkAccessFlags.None,
            VkPipelineStageFlags.TopOfPipe
        );


        /// <summary>
        /// These presets differ only in stage; ShaderReadOnlyAny covers the vertex, fragment and
        /// compute stages together.
        /// </summary>
        public static readonly ImageBarrierInfo
            ShaderReadOnlyVertex   = new(VkImageLayout.ShaderReadOnlyOptimal, VkAccessFlags.ShaderRead, VkPipelineStageFlags.VertexShader),
            ShaderReadOnlyFragment = new(VkImageLayout.ShaderReadOnlyOptimal, VkAccessFlags.ShaderRead, VkPipelineStageFlags.FragmentShader),
            ShaderReadOnlyCompute  = new(VkImageLayout.ShaderReadOnlyOptimal, VkAccessFlags.ShaderRead, VkPipelineStageFlags.ComputeShader),
            ShaderReadOnlyAny      = new(VkImageLayout.ShaderReadOnlyOptimal, VkAccessFlags.ShaderRead, VkPipelineStageFlags.VertexShader|VkPipelineStageFlags.FragmentShader|VkPipelineStageFlags.ComputeShader);



        /// <summary>
        /// Plain General has empty access and stage masks, so as a source it orders no earlier
        /// work; the Read and Write variants add shader access at compute or fragment.
        /// </summary>
        public static readonly ImageBarrierInfo             
            General             = new(VkImageLayout.General, VkAccessFlags.None,      VkPipelineStageFlags.None),
            GeneralReadCompute  = new(VkImageLayout.General, VkAccessFlags.ShaderRead, VkPipelineStageFlags.ComputeShader),
            GeneralWriteCompute = new(VkImageLayout.General, VkAccessFlags.ShaderWrite, VkPipelineStageFlags.ComputeShader),
            GeneralReadFragment = new(VkImageLayout.General, VkAccessFlags.ShaderRead, VkPipelineStageFlags.FragmentShader),
            GeneralWriteFragment = new(VkImageLayout.General, VkAccessFlags.ShaderWrite, VkPipelineStageFlags.FragmentShader);

        /// <summary>
        /// Transfer presets pair each transfer layout with the matching read or write access at the
        /// transfer stage.
        /// </summary>
        public static readonly ImageBarrierInfo
            TransferDstOptimal = new(VkImageLayout.TransferDstOptimal, VkAccessFlags.TransferWrite, VkPipelineStageFlags.Transfer),
            TransferSrcOptimal = new(VkImageLayout.TransferSrcOptimal, VkAccessFlags.TransferRead, VkPipelineStageFlags.Transfer);

        /// <summary>
        /// ColorAttachment declares both read and write at colour output; the ReadOnly and
        /// WriteOnly variants narrow only the access mask.
        /// </summary>
        public static readonly ImageBarrierInfo ColorAttachment = new(VkImageLayout.ColorAttachmentOptimal, VkAccessFlags.ColorAttachmentRead | VkAccessFlags.ColorAttachmentWrite, VkPipelineStageFlags.ColorAttachmentOutput),
            ColorAttachmentReadOnly = new(VkImageLayout.ColorAttachmentOptimal, VkAccessFlags.ColorAttachmentRead, VkPipelineStageFlags.ColorAttachmentOutput),
            ColorAttachmentWriteOnly = new(VkImageLayout.ColorAttachmentOptimal, VkAccessFlags.ColorAttachmentWrite, VkPipelineStageFlags.ColorAttachmentOutput);

        /// <summary>
        /// The depth attachment presets name both early and late fragment tests, since depth may be
        /// accessed at either stage.
        /// </summary>
        public static readonly ImageBarrierInfo DepthStencilAttachment = new(VkImageLayout.DepthStencilAttachmentOptimal, 
            VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.DepthStencilAttachmentWrite, 
            VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests),
            //aka writable depth
                                         DepthStencilAttachmentWriteOnly = new(VkImageLayout.DepthStencilAttachmentOptimal, 
            VkAccessFlags.DepthStencilAttachmentWrite, 
            VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests),
            DepthStencilAttachmentReadOnly = new(VkImageLayout.DepthStencilAttachmentOptimal,
                VkAccessFlags.DepthStencilAttachmentRead,
                VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests);

        /// <summary>
        /// The first preset reads depth through fragment tests in the read-only layout; the others
        /// read it as a shader resource at the named stages.
        /// </summary>
        public static readonly ImageBarrierInfo
            DepthStencilReadOnly = new ImageBarrierInfo(
                VkImageLayout.DepthStencilReadOnlyOptimal,
                VkAccessFlags.DepthStencilAttachmentRead,
                VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests),

            DepthStencilReadOnlyVertex =
                new ImageBarrierInfo(
                    VkImageLayout.DepthStencilReadOnlyOptimal,
                    VkAccessFlags.ShaderRead,
                    VkPipelineStageFlags.VertexShader),

            DepthStencilReadOnlyFragment =
                new ImageBarrierInfo(
                    VkImageLayout.DepthStencilReadOnlyOptimal,
                    VkAccessFlags.ShaderRead,
                    VkPipelineStageFlags.FragmentShader),

            DepthStencilReadOnlyCompute =
                new ImageBarrierInfo(
                    VkImageLayout.DepthStencilReadOnlyOptimal,
                    VkAccessFlags.ShaderRead,
                    VkPipelineStageFlags.ComputeShader),

            DepthStencilReadOnlyAny =
                new ImageBarrierInfo(
                    VkImageLayout.DepthStencilReadOnlyOptimal,
                    VkAccessFlags.ShaderRead,
                    VkPipelineStageFlags.FragmentShader
                    | VkPipelineStageFlags.ComputeShader
                    | VkPipelineStageFlags.VertexShader);

    }
}

/// <summary>
/// This struct makes image barriers simple. Initialization takes care of
/// access flags
/// </summary>
public readonly struct ImageTransition
{
	public readonly VkImage Image;
	/// <summary>
	/// The mip levels and array layers the barrier applies to; any part of the image outside this
	/// range keeps its layout.
	/// </summary>
	public readonly VkImageSubresourceRange Range;
	public readonly ImageBarrierInfo Src;
	public readonly ImageBarrierInfo Dst;

    public ImageTransition(VkImage inImage, ImageBarrierInfo inSrc, ImageBarrierInfo inDst, VkImageSubresourceRange inRange)
	{
		Image = inImage;
		Src = inSrc;
		Dst = inDst;
		Range = inRange;			
	}

	/// <summary>
	/// The range defaults to the colour aspect, first mip and first layer, so depth images or
	/// mipmapped images need one of the other constructors.
	/// </summary>
	public ImageTransition(VkImage inImage, ImageBarrierInfo inSrc, ImageBarrierInfo inDst)
	{
		Image = inImage;
		Src = inSrc;
		Dst = inDst;
		Range = Subresource();
	}

	/// <summary>
	/// Image and range are both taken from the attachment, so the barrier covers exactly what the
	/// attachment describes.
	/// </summary>
	public ImageTransition(FramebufferAttachment inImage, ImageBarrierInfo inSrc, ImageBarrierInfo inDst)
	{
		Image = inImage.Image;
		Src = inSrc;
		Dst = inDst;
		Range = inImage.SubresourceRange;
	}

	/// <summary>
	/// Builds a range from a base and a count; for example, Subresource(VkImageAspectFlags.Depth,
	/// 0, 4) covers mips 0 through 3 of layer 0.
	/// </summary>
	public static VkImageSubresourceRange Subresource(
		VkImageAspectFlags aspect = VkImageAspectFlags.Color,
		int mipLevel = 0,
		int levelCount = 1, //mip map count
		int baseArrayLayer = 0,
		int layerCount = 1)
	{
		return new VkImageSubresourceRange()
		{
			AspectMask = aspect,
			BaseMipLevel = mipLevel,
			LevelCount = levelCount,
			BaseArrayLayer = baseArrayLayer,
			LayerCount = layerCount,
		};
	}

	/// <summary>
	/// The legacy access and stage flags are cast to their 2 counterparts, whose legacy bits keep
	/// the same values. Both queue family indices are ignored, so ownership never moves.
	/// </summary>
	public VkImageMemoryBarrier2 CreateBarrier2()
	{
		return new VkImageMemoryBarrier2
		{
			Image = Image,
			OldLayout = Src.Layout,
			SrcAccessMask = (VkAccessFlags2)Src.AccessMask,
			SrcStageMask = (VkPipelineStageFlags2)Src.StageMask,
			SrcQueueFamilyIndex = VkQueueFamilyIndices.Ignored,
			NewLayout = Dst.Layout,
			DstAccessMask = (VkAccessFlags2)Dst.AccessMask,
			DstStageMask = (VkPipelineStageFlags2)Dst.StageMask,
			DstQueueFamilyIndex = VkQueueFamilyIndices.Ignored,
			SubresourceRange = Range,
		};
	}
}
