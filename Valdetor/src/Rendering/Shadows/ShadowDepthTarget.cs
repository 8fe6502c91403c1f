/*
 * Builds a square depth-only render target for shadow rendering. The constructor creates a
 * device-local image, a depth view and a framebuffer bound to a render pass the caller supplies.
 * It then prepares a render-pass begin info, viewport and scissor that cover the whole texture.
 * The static CreateShadowRenderPass makes a compatible pass, which the caller owns and which
 * Dispose does not destroy. The begin info points into the clear-value list, so it is usable only
 * until Dispose frees that list.
 */
using Ellatix.Collections;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.Shadows;

public class ShadowDepthTarget : IDisposable
{
	public VkImage Image {get; private set;} 
	public VkImageView ImageView {get; private set;} 
	public VkRenderPass Pass => _pass;
	public VkFramebuffer Framebuffer => _framebuffer;
	public VkRenderPassBeginInfo RenderPassBeginInfo => _renderPassBeginInfo;
	/// <summary>
	/// A single depth clear of 1, the upper end of the viewport's 0 to 1 depth range; its native
	/// pointer is handed to the begin info in the constructor.
	/// </summary>
	readonly NativeList<VkClearValue> _clearValues = [new VkClearDepthStencilValue { Depth =1f } ];
	public readonly string Name;
	public readonly int Size;
	public readonly VkFormat Format;
	private readonly DeviceEx _device;
	private VkDeviceMemory _memory;
	private VkFramebuffer _framebuffer;
	private VkRenderPass _pass;
	private VkRenderPassBeginInfo _renderPassBeginInfo;
	public NativeList<VkViewport> Viewports;
	public NativeList<VkRect2D> Scissors;
	public unsafe ShadowDepthTarget(string inName, int inTextureSize, VkRenderPass inPass, VkFormat inDepthFormat = VkFormat.D32Sfloat)
	{
		VkExtent2D size = new (inTextureSize,inTextureSize);
		_device = BVR.Device;
		Name = inName;
		Size = inTextureSize;
		Format = inDepthFormat;
		_pass = inPass;
		// Runs after Size is assigned, because CreateTexture reads the Size field for the image
		// extent and the framebuffer dimensions.
		CreateTexture(inDepthFormat, _pass, out _framebuffer);
		// RenderArea spans the full texture from 0,0; a size of 2048 gives a 2048 by 2048 area.
		_renderPassBeginInfo = new ()
		{
			RenderPass = Pass,
			Framebuffer = _framebuffer,
			RenderArea = new VkRect2D(size),
			ClearValues =_clearValues.Ptr,
			ClearValueCount = (int) _clearValues.Count
		};
		Viewports = [new VkViewport { X = 0, Y = 0, Width = inTextureSize, Height = inTextureSize, MinDepth = 0f, MaxDepth = 1f } ];
		Scissors = [new VkRect2D(size)];
	}

	public static unsafe VkRenderPass CreateShadowRenderPass(DeviceEx device, VkFormat inDepthFormat = VkFormat.D32Sfloat)
	{
		// An Undefined initial layout with a Clear load discards the previous contents on every
		// pass, and the read-only final layout lets shaders sample the depth afterwards without a
		// separate transition.
		VkAttachmentDescription attachment = new VkAttachmentDescription()
		{
			Format = inDepthFormat,
			Samples = VkSampleCountFlags.Count1,
			LoadOp = VkAttachmentLoadOp.Clear,
			StoreOp = VkAttachmentStoreOp.Store,
			StencilLoadOp = VkAttachmentLoadOp.DontCare,
			StencilStoreOp = VkAttachmentStoreOp.DontCare,
			InitialLayout = VkImageLayout.Undefined,
			FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal,
			Flags = VkAttachmentDescriptionFlags.None
		};
		
		VkAttachmentReference depthAttachmentReference = new VkAttachmentReference 
		{
			Attachment = 0,
			Layout = VkImageLayout.DepthStencilAttachmentOptimal
		};
		VkSubpassDescription subpass = new VkSubpassDescription 
		{
			PipelineBindPoint = VkPipelineBindPoint.Graphics,
			ColorAttachmentCount = 0,
			DepthStencilAttachment = &depthAttachmentReference
		};
		// The first dependency holds depth-test writes until earlier fragment or compute shader
		// reads of the map finish. The second makes the finished depth writes visible to later
		// fragment and compute shader reads.
		VkSubpassDependency* dependencies = stackalloc VkSubpassDependency[2];
		dependencies[0] = new VkSubpassDependency 
		{
			SrcSubpass = VkSubpassIgnored.External,
			DstSubpass = 0,
			SrcStageMask = VkPipelineStageFlags.FragmentShader | VkPipelineStageFlags.ComputeShader,
			DstStageMask = VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests,
			SrcAccessMask = VkAccessFlags.ShaderRead,
			DstAccessMask = VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.DepthStencilAttachmentWrite,
			DependencyFlags = 0
		};
		dependencies[1] = new VkSubpassDependency 
		{
			SrcSubpass = 0,
			DstSubpass = VkSubpassIgnored.External,
			SrcStageMask = VkPipelineStageFlags.LateFragmentTests,
			DstStageMask = VkPipelineStageFlags.FragmentShader | VkPipelineStageFlags.ComputeShader,
			SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWrite,
			DstAccessMask = VkAccessFlags.ShaderRead,
			DependencyFlags = 0
		};

		VkRenderPassCreateInfo renderPassCreateInfo = new VkRenderPassCreateInfo 
		{
			AttachmentCount = 1,
			Attachments = &attachment,
			SubpassCount = 1,
			Subpasses = &subpass,
			DependencyCount = 2,
			Dependencies = dependencies
		};
		// The pointers to stack locals and stackalloc memory are valid only inside this method, so
		// the pass is created before it returns.
		return device.CreateRenderPass(ref renderPassCreateInfo);
	}

	unsafe void CreateTexture(VkFormat inDepthFormat, VkRenderPass inPass, out VkFramebuffer outFramebuffer)
	{
		// Sampled usage lets the view be bound as a texture after the pass, and one mip level and
		// one layer match the single-layer framebuffer.
		VkImageCreateInfo imageCreateInfo = new VkImageCreateInfo ()
		{
			ImageType = VkImageType.Type2D,
			Format = inDepthFormat,
			Extent = new VkExtent3D(Size, Size, 1),
			MipLevels = 1,
			ArrayLayers = 1,
			Samples = VkSampleCountFlags.Count1,
			Tiling = VkImageTiling.Optimal,
			Usage = VkImageUsageFlags.DepthStencilAttachment | VkImageUsageFlags.Sampled,
			InitialLayout = VkImageLayout.Undefined,
		};
		
		Image = _device.CreateImage(ref imageCreateInfo);
		_memory = _device.AllocateMemory(_device.PhysicalDevice, Image, VkMemoryPropertyFlags.DeviceLocal);
		_device.BindImageMemory(Image, _memory);
		
		VkImageViewCreateInfo imageViewCreateInfo = new VkImageViewCreateInfo 
		{
			Image = Image,
			ViewType = VkImageViewType.Type2D,
			Format = inDepthFormat,
			SubresourceRange = new VkImageSubresourceRange
			{
				AspectMask = VkImageAspectFlags.Depth,
				BaseMipLevel = 0,
				LevelCount = 1,
				BaseArrayLayer = 0,
				LayerCount = 1
			}
		};

		ImageView = _device.CreateImageView(ref imageViewCreateInfo);
		// Attachment 0 here is matched against the pass's single depth attachment, so the view's
		// format must equal the format the pass was created with.
		VkImageView* views = stackalloc VkImageView[] {ImageView};
		VkFramebufferCreateInfo outFramebufferCreateInfo = new ()
		{
			RenderPass = inPass,
			Height = Size,
			Width =  Size,
			Layers = 1,
			Flags = VkFramebufferCreateFlags.None,
			Attachments = views,
			AttachmentCount = 1
		};
		outFramebuffer = _device.CreateFramebuffer(ref outFramebufferCreateInfo);
	}

	public void Dispose()
	{
		// Objects are released in reverse order of creation, ending with the memory once the image
		// is gone; the render pass is left to its creator.
		_device.DestroyFramebuffer(_framebuffer);
		_device.DestroyImageView(ImageView);
		_device.DestroyImage(Image);
		_device.FreeMemory(_memory);
		_clearValues.Dispose();
		Viewports.Dispose();
		Scissors.Dispose();
	}
} 
