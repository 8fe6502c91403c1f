/*
 * Abstract base for a Vulkan renderer that owns the per-frame objects a subclass needs to draw
 * into presentable images. The constructor creates a resettable graphics command pool and fixed
 * viewport and dynamic-state create-info blocks that pipelines can reuse. A subclass is expected
 * to set Extent, ImageCount, FinalLayout and FrameResources (with ColorImageView filled), create
 * RenderPass with CreateMainRenderPass, fill AllSyncObjects from CreateSyncObjects, and then call
 * InitializeFrameResources, which needs RenderPass for its framebuffers. Each frame,
 * TryAcquireNextFrame moves to the next sync slot, waits on its fence, asks the subclass's
 * GetNextFrameIndex for an image index, and hands back that image's resources with the slot's
 * command buffer.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix;
using Ellatix.Memory;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public abstract class RenderContext : IRenderContext
{
    public Instance Instance { get; }
    public DeviceEx Device { get; }
    public PhysicalDevice PhysicalDevice { get; }

    public int ImageCount { get; protected set; }

    public int FramesInFlight { get; }
    public VkExtent2D Extent;
    public VkRenderPass RenderPass;
    /// <summary>
    /// Index of the sync slot in use; it starts at 0, so the first acquire moves to slot 1, or
    /// stays on 0 when there is a single slot.
    /// </summary>
    private int SyncObjectsIndex;
    /// <summary>
    /// Image index from the latest call to GetNextFrameIndex; -1 until the first acquire.
    /// </summary>
    public int FrameIndex = -1;
    public VkFormat DepthFormat;
    public VkFormat ColorFormat;
    public VkImageLayout FinalLayout;
    public VkSampleCountFlags SampleCount;
    /// <summary>
    /// Sync slot chosen by SyncObjectsIndex; reading it while AllSyncObjects is still empty throws
    /// IndexOutOfRangeException.
    /// </summary>
    protected SyncObjects SyncObjects => AllSyncObjects[SyncObjectsIndex];
    protected SyncObjects[] AllSyncObjects = [];
    public readonly Queue Graphics;
    public FrameResources[] FrameResources { get; protected set; }

    /// <summary>
    /// Viewport and scissor start zeroed; ViewportState below is built from these owners with a
    /// count of one each.
    /// </summary>
    protected PtrOwner<VkViewport> Viewport = new(new VkViewport());
    protected PtrOwner<VkRect2D> ScissorRect = new(new VkRect2D());
    protected PtrOwner<VkPipelineViewportStateCreateInfo> ViewportState;
    /// <summary>
    /// Marks viewport and scissor as dynamic, so pipelines built with it take those values from
    /// commands recorded at draw time, not from the values baked in.
    /// </summary>
    protected PtrOwner<VkPipelineDynamicStateCreateInfo> DynamicState;

    protected unsafe VkDynamicState* DynamicStatesArray;
    protected VkCommandPool GraphicsCommandPool;

    public unsafe RenderContext(
        Instance instance,
        DeviceEx device,
        PhysicalDevice physicalDevice,
        Queue graphics,
        VkFormat colorFormat,
        VkFormat depthFormat,
        VkSampleCountFlags sampleCount,
        int numFramesInFlight
    )
    {
        Instance = instance;
         Device = device;
        PhysicalDevice = physicalDevice;
        ColorFormat = colorFormat;
        DepthFormat = depthFormat;
        SampleCount = sampleCount;
        Graphics = graphics;
        FrameResources = [];
        FramesInFlight = numFramesInFlight;

        // ResettableCommandBuffer lets each command buffer from this pool be reset on its own, so
        // the per-slot buffers from CreateSyncObjects can be re-recorded each frame.
        var poolInfo = new VkCommandPoolCreateInfo
        {
            QueueFamilyIndex = Graphics.Family,
            Flags = VkCommandPoolCreateFlags.ResettableCommandBuffer
        };
        GraphicsCommandPool = device.CreateCommandPool(ref poolInfo);

        ViewportState = new PtrOwner<VkPipelineViewportStateCreateInfo>(
            new VkPipelineViewportStateCreateInfo
            {
                ViewportCount = 1,
                Viewports = Viewport,
                ScissorCount = 1,
                Scissors = ScissorRect
            }
        );
        // Native two-entry array holding Viewport then Scissor; DynamicState reads it through a
        // pointer, so its count of 2 must match the entries written here.
        this.DynamicStatesArray = (VkDynamicState*)NativeMemory.Alloc(2, sizeof(int));
        *DynamicStatesArray = VkDynamicState.Viewport;
        *(DynamicStatesArray + 1) = VkDynamicState.Scissor;

        DynamicState = new PtrOwner<VkPipelineDynamicStateCreateInfo>(
            new VkPipelineDynamicStateCreateInfo
            {
                DynamicStateCount = 2,
                DynamicStates = DynamicStatesArray
            }
        );
    }

    /// <summary>
    /// Destroys the command pool first, which per Vulkan also frees the command buffers allocated
    /// from it, then disposes the per-image and per-slot objects and the render pass.
    /// </summary>
    public virtual void Dispose()
    {
        Device.DestroyCommandPool(GraphicsCommandPool);
        FrameResources.Dispose();
        AllSyncObjects.Dispose();
        Device.DestroyRenderPass(RenderPass);
    }

    public abstract void Rebuild();
    public abstract void PollEvents();
    public abstract bool IsRunning();
    /// <summary>
    /// Subclass submits the recorded frame; the extra spans are added to the wait and signal lists
    /// of that submission.
    /// </summary>
    public abstract FrameResult TrySubmitFrame(Span<VkSemaphore> additionalWaitSemaphores, Span<VkPipelineStageFlags> additionalWaitStages, Span<VkSemaphore> additionalSignalSemaphores);


    public DeviceEx GetDevice() => Device;
    public VkRenderPass GetRenderPass() => RenderPass;



    public VkCommandPool GetCommandPool() => GraphicsCommandPool;


    /// <summary>
    /// Submits with no extra wait or signal semaphores.
    /// </summary>
    public FrameResult TrySubmitFrame()
    {
        return TrySubmitFrame([], [], []);
    }
    public VkExtent2D GetExtent() => Extent;
    /// <summary>
    /// frameIndex is an image index such as FrameIndex, not a sync slot index.
    /// </summary>
    public VkFramebuffer GetFramebuffer(int frameIndex) => FrameResources[frameIndex].Framebuffer;

    public FrameResources GetFrame(int frameIndex) => FrameResources[frameIndex];

    public FrameAcquireResult TryAcquireNextFrame()
    {
        // Rotates through slots, e.g. with 3 slots the index runs 1, 2, 0, 1. AllSyncObjects must
        // be filled before the first call, since a length of 0 makes the modulo throw
        // DivideByZeroException.
        SyncObjectsIndex = (SyncObjectsIndex + 1) % AllSyncObjects.Length;
        var fence = SyncObjects.Fence;
        // Wait until the GPU has finished the work last submitted with this slot. The wait has no
        // timeout (-1). Fences start signalled, so the first pass through each slot does not block.
        var device = Device; device.WaitForFences(new ReadOnlySpan<VkFence>(in fence), true, -1);
        var result = VkResult.Success;
        // FrameIndex is overwritten even when the result is not Success.
        FrameIndex = GetNextFrameIndex(out result);

        if (result is VkResult.Success)
        {
            // Reset only for a frame that will be submitted: a skipped frame leaves the fence
            // signalled, so the next wait on this slot does not block forever.
            device.ResetFences(new ReadOnlySpan<VkFence>(in fence));
            return new FrameAcquireResult()
            {
                Result = FrameResult.Success,
                Value = new AcquiredFrame(FrameResources[FrameIndex], SyncObjects.CommandBuffer)
            };
        }

        // Out-of-date or suboptimal images make the subclass rebuild, and the caller gets
        // NeedsResize with no frame and should skip drawing this time.
        if (result is VkResult.ErrorOutOfDateKhr or VkResult.SuboptimalKhr)
        {
            Rebuild();
            return new FrameAcquireResult()
            {
                Result = FrameResult.NeedsResize,
                Value = default
            };
        }

        // Any other result code reaching here is treated as a programming error.
        throw new NotImplementedException($"Unexpected result {result} from TryAcquireNextFrame(), expected Vulkan API to throw for this result.");
    }


    protected abstract int GetNextFrameIndex(out VkResult result);

    protected unsafe VkRenderPass CreateMainRenderPass()
    {
        // Any count other than one sample adds a single-sample resolve attachment and a second
        // dependency.
        var multisampling = SampleCount != VkSampleCountFlags.Bit1;

        var colorAttachment = new VkAttachmentDescription
        {
            Format = ColorFormat,
            Samples = SampleCount,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = FinalLayout,
        };

        // With multisampling the resolve attachment receives the final image and FinalLayout, so
        // the multisampled colour need not be stored and stays in ColorAttachmentOptimal.
        if (multisampling)
        {
            colorAttachment.StoreOp = VkAttachmentStoreOp.DontCare;
            colorAttachment.FinalLayout = VkImageLayout.ColorAttachmentOptimal;
        }

        // Depth ends in DepthStencilReadOnlyOptimal so it can be read after the pass; it is only
        // attached when DepthFormat is not Undefined.
        var depthAttachment = new VkAttachmentDescription
        {
            Format = DepthFormat,
            Samples = SampleCount,
            LoadOp = VkAttachmentLoadOp.Clear,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal
        };

        var colorAttachmentResolve = new VkAttachmentDescription
        {
            Format = ColorFormat,
            Samples = VkSampleCountFlags.Bit1,
            LoadOp = VkAttachmentLoadOp.DontCare,
            StoreOp = VkAttachmentStoreOp.Store,
            StencilLoadOp = VkAttachmentLoadOp.DontCare,
            StencilStoreOp = VkAttachmentStoreOp.DontCare,
            InitialLayout = VkImageLayout.Undefined,
            FinalLayout = FinalLayout
        };

        // The multisampled case also waits for earlier depth writes before this pass's depth
        // tests, and lets colour be read as well as written.
        VkSubpassDependency colorDependency;
        VkSubpassDependency? imageGeomDependency = null;
        if (multisampling)
        {
            colorDependency = new VkSubpassDependency
            {
                SrcSubpass = VulkanConstants.Subpass.External,
                DstSubpass = 0,
                SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutput,
                DstStageMask = VkPipelineStageFlags.ColorAttachmentOutput,
                SrcAccessMask = 0,
                DstAccessMask = VkAccessFlags.ColorAttachmentRead | VkAccessFlags.ColorAttachmentWrite,
                DependencyFlags = 0
            };
            imageGeomDependency = new VkSubpassDependency
            {
                SrcSubpass = VulkanConstants.Subpass.External,
                DstSubpass = 0,
                SrcStageMask = VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests,
                DstStageMask = VkPipelineStageFlags.EarlyFragmentTests | VkPipelineStageFlags.LateFragmentTests,
                SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWrite,
                DstAccessMask = VkAccessFlags.DepthStencilAttachmentRead | VkAccessFlags.DepthStencilAttachmentWrite,
                DependencyFlags = 0
            };
        }
        else
        {
            colorDependency = new VkSubpassDependency
            {
                SrcSubpass = VulkanConstants.Subpass.External,
                DstSubpass = 0,
                SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutput,
                DstStageMask = VkPipelineStageFlags.ColorAttachmentOutput,
                SrcAccessMask = 0,
                DstAccessMask = VkAccessFlags.ColorAttachmentWrite,
                DependencyFlags = 0
            };
        }

        // Starts with all three descriptions but is rewritten below in compact order, so
        // attachment indices have no gaps. E.g. multisampling with no depth gives colour at 0 and
        // resolve at 1, count 2; no multisampling with depth gives colour 0, depth 1.
        var attachments = stackalloc VkAttachmentDescription[] { colorAttachment, depthAttachment, colorAttachmentResolve };
        var attachmentRefs = stackalloc VkAttachmentReference[3];
        var attachmentRefCount = 0;
        var subpass = new VkSubpassDescription
        {
            PipelineBindPoint = VkPipelineBindPoint.Graphics,
            ColorAttachmentCount = 1
        };
        attachments[attachmentRefCount] = colorAttachment;
        attachmentRefs[attachmentRefCount] = new VkAttachmentReference
        {
            Attachment = attachmentRefCount,
            Layout = VkImageLayout.ColorAttachmentOptimal
        };
        // Points into stack memory; it stays valid because CreateRenderPass is called before this
        // method returns.
        subpass.ColorAttachments = &attachmentRefs[attachmentRefCount];
        attachmentRefCount++;

        if (DepthFormat != VkFormat.Undefined)
        {
            attachments[attachmentRefCount] = depthAttachment;
            attachmentRefs[attachmentRefCount] = new VkAttachmentReference
            {
                Attachment = attachmentRefCount,
                Layout = VkImageLayout.DepthStencilAttachmentOptimal
            };
            subpass.DepthStencilAttachment = &attachmentRefs[attachmentRefCount];
            attachmentRefCount++;
        }

        if (multisampling)
        {
            // Resolve comes last, matching InitializeFrameResources, which puts the swapchain
            // colour view last in the framebuffer when multisampling.
            attachments[attachmentRefCount] = colorAttachmentResolve;
            attachmentRefs[attachmentRefCount] = new VkAttachmentReference
            {
                Attachment = attachmentRefCount,
                Layout = VkImageLayout.ColorAttachmentOptimal
            };
            subpass.ResolveAttachments = &attachmentRefs[attachmentRefCount];
            attachmentRefCount++;
        }

        // Without multisampling the second entry is a default struct, but DependencyCount of 1
        // leaves it out.
        var dependencies = stackalloc VkSubpassDependency[]
        {
            colorDependency, imageGeomDependency.GetValueOrDefault()
        };
        var createInfo = new VkRenderPassCreateInfo
        {
            AttachmentCount = attachmentRefCount,
            Attachments = attachments,
            SubpassCount = 1,
            Subpasses = &subpass,
            DependencyCount = multisampling ? 2 : 1,
            Dependencies = dependencies
        };
        return Device.CreateRenderPass(ref createInfo);
    }

    /// <summary>
    /// Needs ImageCount, Extent, RenderPass and at least ImageCount entries in FrameResources with
    /// ColorImageView set. It records every image's layout transitions into one one-time command
    /// buffer, then submits it once and blocks until the GPU finishes.
    /// </summary>
    protected unsafe void InitializeFrameResources(VkCommandPool commandPool)
    {
        //Prepare Command Buffer
        var commandBuffer = Device.AllocateCommandBuffer(new VkCommandBufferAllocateInfo
        {
            CommandPool = commandPool,
            Level = VkCommandBufferLevel.Primary
        });
        commandBuffer.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
        var extent3d = new VkExtent3D(Extent.Width, Extent.Height, 1);
        var imagesRange = new VkImageSubresourceRange
        {
            AspectMask = VkImageAspectFlags.Color,
            BaseMipLevel = 0,
            LevelCount = 1,
            BaseArrayLayer = 0,
            LayerCount = 1
        };
        // Same single-level, single-layer range but for the depth aspect, used for the depth view
        // and its barrier.
        var depthRange = imagesRange with { AspectMask = VkImageAspectFlags.Depth };
        // Room for at most three views: multisampled colour, depth and swapchain colour.
        var attachments = stackalloc VkImageView[3];
        var imageInfo = new VkImageCreateInfo();
        // frameData gets its new images, memory, views and framebuffer assigned for each image
        // index from 0 to ImageCount - 1.
        for (var i = 0; i < ImageCount; i++)
        {
            var frameData = FrameResources[i];

            //Create the Multisampling attachment image.
            if (SampleCount > VkSampleCountFlags.Bit1)
            {
                imageInfo = new VkImageCreateInfo
                {
                    Flags = VkImageCreateFlags.None,
                    ImageType = VkImageType.Image2D,
                    Format = ColorFormat,
                    Extent = extent3d,
                    MipLevels = 1,
                    ArrayLayers = 1,
                    Samples = SampleCount,
                    Tiling = VkImageTiling.Optimal,
                    Usage = VkImageUsageFlags.Sampled | VkImageUsageFlags.ColorAttachment | VkImageUsageFlags.TransferDst,
                    SharingMode = VkSharingMode.Exclusive,
                    InitialLayout = VkImageLayout.Undefined
                };
                frameData.MultisampledImage = Device.CreateImage(ref imageInfo);
                // Each image gets its own device-local allocation, bound at offset zero.
                frameData.MultisampledImageMemory = Device.AllocateMemory(PhysicalDevice,
                    frameData.MultisampledImage, VkMemoryPropertyFlags.DeviceLocal);
                Device.BindImageMemory(frameData.MultisampledImage, frameData.MultisampledImageMemory,
                    ByteSize.Zero);

                var viewInfo = new VkImageViewCreateInfo
                {
                    Image = frameData.MultisampledImage,
                    ViewType = VkImageViewType.Image2D,
                    Format = ColorFormat,
                    SubresourceRange = imagesRange
                };
                frameData.MultisampledImageView = Device.CreateImageView(ref viewInfo);
                //Set the layout for the image
                commandBuffer.PipelineBarrier(
                    VkPipelineStageFlags.TopOfPipe,
                    VkPipelineStageFlags.FragmentShader,
                    0,
                    [],
                    [],
                    [new VkImageMemoryBarrier
                    {
                        SrcAccessMask = VkAccessFlags.None,
                        DstAccessMask = VkAccessFlags.TransferWrite,
                        OldLayout = VkImageLayout.Undefined,
                        NewLayout = VkImageLayout.TransferDstOptimal,
                        SrcQueueFamilyIndex = VulkanConstants.QueueFamily.Ignored,
                        DstQueueFamilyIndex = VulkanConstants.QueueFamily.Ignored,
                        Image = frameData.MultisampledImage,
                        SubresourceRange = imagesRange,
                    }]);
            }

            //Depth Attachment.
            if (DepthFormat != VkFormat.Undefined)
            {
                imageInfo = new VkImageCreateInfo
                {
                    Flags = VkImageCreateFlags.None,
                    ImageType = VkImageType.Image2D,
                    Format = DepthFormat,
                    Extent = extent3d,
                    MipLevels = 1,
                    ArrayLayers = 1,
                    Samples = SampleCount,
                    Tiling = VkImageTiling.Optimal,
                    Usage = VkImageUsageFlags.DepthStencilAttachment | VkImageUsageFlags.Sampled,
                    SharingMode = VkSharingMode.Exclusive,
                    InitialLayout = VkImageLayout.Undefined
                };
                frameData.DepthImage = Device.CreateImage(ref imageInfo);
                frameData.DepthImageMemory = Device.AllocateMemory(PhysicalDevice, frameData.DepthImage,
                    VkMemoryPropertyFlags.DeviceLocal);
                Device.BindImageMemory(frameData.DepthImage, frameData.DepthImageMemory, ByteSize.Zero);

                var viewInfo = new VkImageViewCreateInfo
                {
                    Image = frameData.DepthImage,
                    ViewType = VkImageViewType.Image2D,
                    Format = DepthFormat,
                    SubresourceRange = depthRange
                };
                frameData.DepthImageView = Device.CreateImageView(ref viewInfo);

                // Moves the depth image from Undefined to ShaderReadOnlyOptimal in the same
                // recorded batch.
                commandBuffer.PipelineBarrier(
                    VkPipelineStageFlags.TopOfPipe,
                    VkPipelineStageFlags.FragmentShader,
                    0,
                    [],
                    [],
                    [new VkImageMemoryBarrier
                    {
                        SrcAccessMask = VkAccessFlags.None,
                        DstAccessMask = VkAccessFlags.ShaderRead,
                        OldLayout = VkImageLayout.Undefined,
                        NewLayout = VkImageLayout.ShaderReadOnlyOptimal,
                        SrcQueueFamilyIndex = VulkanConstants.QueueFamily.Ignored,
                        DstQueueFamilyIndex = VulkanConstants.QueueFamily.Ignored,
                        Image = frameData.DepthImage,
                        SubresourceRange = depthRange,
                    }]
                );
            }

            //Create framebuffers for the session.
            var attachmentCount = 0;

            // Order must match the attachment indices from CreateMainRenderPass: multisampled
            // colour, then depth if any, then the swapchain colour as resolve target; without
            // multisampling, colour then depth.
            if (SampleCount > VkSampleCountFlags.Bit1)
            {
                attachments[attachmentCount++] = frameData.MultisampledImageView;

                if (DepthFormat != VkFormat.Undefined)
                    attachments[attachmentCount++] = frameData.DepthImageView;
                attachments[attachmentCount++] = frameData.ColorImageView;
            }
            else
            {
                attachments[attachmentCount++] = frameData.ColorImageView;

                if (DepthFormat != VkFormat.Undefined)
                    attachments[attachmentCount++] = frameData.DepthImageView;
            }

            // Each framebuffer is sized to the current Extent with one layer, so a size change
            // needs new framebuffers from another call.
            var framebufferInfo = new VkFramebufferCreateInfo
            {
                RenderPass = RenderPass,
                AttachmentCount = attachmentCount,
                Attachments = attachments,
                Width = Extent.Width,
                Height = Extent.Height,
                Layers = 1,
            };
            frameData.Framebuffer = Device.CreateFramebuffer(ref framebufferInfo);
        }

        //Submit + Finish!
        commandBuffer.End();
        // Created unsignalled, so the wait below blocks until this submission finishes, with no
        // timeout (-1); the fence is then destroyed.
        var taskCompleteFence = Device.CreateFence(VkFenceCreateFlags.None);
        Graphics.Submit(waitSemaphores: [], waitDstStageMask: [], signalSemaphores: [],
            commandBuffers: [commandBuffer],
            fence: taskCompleteFence);

        Device.WaitForFence(taskCompleteFence, -1);
        Device.DestroyFence(taskCompleteFence);
    }

    /// <summary>
    /// Builds one slot per frame in flight; the caller stores the returned array in AllSyncObjects,
    /// which TryAcquireNextFrame and Dispose use.
    /// </summary>
    protected SyncObjects[] CreateSyncObjects()
    {
        var result = new SyncObjects[FramesInFlight];
        var commandBuffers = new CommandBuffer[FramesInFlight];
        // Allocates all FramesInFlight primary buffers from the resettable pool in one call; slot
        // i takes buffer i.
        Device.AllocateCommandBuffers(
            new VkCommandBufferAllocateInfo
            {
                CommandPool = GraphicsCommandPool,
                Level = VkCommandBufferLevel.Primary,
            },
            commandBuffers
        );

        for (var i = 0; i < FramesInFlight; i++)
        {
            var imageReadyInfo = new VkSemaphoreCreateInfo();
            var renderingFinishedInfo = new VkSemaphoreCreateInfo();
            // Created signalled, so a slot never submitted yet does not block the fence wait in
            // TryAcquireNextFrame.
            var fenceInfo = new VkFenceCreateInfo()
            {
                Flags = VkFenceCreateFlags.Signaled
            };
            // Each slot has its own image-ready and rendering-finished semaphores, so frames in
            // flight do not share signals.
            var sync = new SyncObjects(Device)
            {
                Allocator = null,
                ImageReadySemaphore = Device.CreateSemaphore(ref imageReadyInfo),
                RenderingFinishedSemaphore = Device.CreateSemaphore(ref renderingFinishedInfo),
                Fence = Device.CreateFence(ref fenceInfo),
                CommandBuffer = commandBuffers[i]
            };
            result[i] = sync;
        }

        return result;
    }
    /// <summary>
    /// Viewport state built from the Viewport and ScissorRect owners, for use in pipeline creation.
    /// </summary>
    public PtrOwner<VkPipelineViewportStateCreateInfo> GetViewportState() => ViewportState;
    /// <summary>
    /// Dynamic-state info naming viewport and scissor, so pipelines using it need those set on the
    /// command buffer before drawing.
    /// </summary>
    public PtrOwner<VkPipelineDynamicStateCreateInfo> GetDynamicStateInfo() => DynamicState;
}
