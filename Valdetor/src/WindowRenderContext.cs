/*
 * Renders to a GLFW window through a Vulkan swapchain on top of RenderContext. The constructor
 * creates the window surface and calls Rebuild. Rebuild builds the swapchain, one frame resource
 * per swapchain image, the main render pass and, the first time only, the sync objects. Each
 * frame, GetNextFrameIndex acquires an image and signals ImageReadySemaphore. TrySubmitFrame
 * submits the command buffer waiting on it and signals RenderingFinishedSemaphore, and
 * PresentFrame presents once that is signalled. An out-of-date or suboptimal present rebuilds the
 * swapchain at once and is reported as NeedsResize.
 */
using Ellatix;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.Logging;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using DeviceEx = Ellatix.VulkanApi.Abstractions.DeviceEx;

namespace Valdetor;

public class WindowRenderContext : RenderContext
{
    public readonly GlfwWindow Window;

    /// <summary>
    /// Null until the first Rebuild. Each rebuild replaces it, handing the previous one to the
    /// create call as OldSwapchain.
    /// </summary>
    public VkSwapchainKHR Swapchain;
    /// <summary>
    /// Passed unchanged into the create info on every rebuild.
    /// </summary>
    public VkPresentModeKHR PresentMode;
    /// <summary>
    /// Same as Graphics when the single-queue constructor is used.
    /// </summary>
    protected readonly Queue Present;

    protected readonly VkSurfaceKHR Surface;
    /// <summary>
    /// Chosen in Rebuild from the formats the surface reports.
    /// </summary>
    protected VkSurfaceFormatKHR SurfaceFormat;

    /// <summary>
    /// While false, GetDeviceLocalMemoryUsage returns false without querying the device.
    /// </summary>
    public bool MemoryBudgetEnabled;

    public WindowRenderContext(
        Instance instance,
        DeviceEx device,
        PhysicalDevice physicalDevice,
        GlfwWindow window,
        Queue graphics,
        Queue present,
        VkFormat colorFormat,
        VkFormat depthFormat,
        VkPresentModeKHR requestedPresentMode,
        VkSampleCountFlags sampleCount,
        int numFramesInFlight = 2
    ) : base(instance, device, physicalDevice, graphics, colorFormat, depthFormat, sampleCount, numFramesInFlight)
    {
        Window = window;
        PresentMode = requestedPresentMode;
        Present = present;

        // Swapchain images have to be in PresentSrcKhr when presented.
        FinalLayout = VkImageLayout.PresentSrcKhr;

        // The surface has to exist before Rebuild, which reads its capabilities and formats.
        Glfw.CreateWindowSurface(instance.VkHandle, window, out ulong surface);
        Surface = new VkSurfaceKHR((nint)surface);

        Rebuild();
    }

    /// <summary>
    /// One queue serves both graphics and present, so Rebuild picks exclusive sharing.
    /// </summary>
    public WindowRenderContext(
        Instance instance,
        DeviceEx device,
        PhysicalDevice physicalDevice,
        GlfwWindow window,
        Queue queue,
        VkFormat colorFormat,
        VkFormat depthFormat,
        VkPresentModeKHR requestedPresentMode,
        VkSampleCountFlags sampleCount,
        int numFramesInFlight = 2
    ) : this(
        instance, device, physicalDevice, window, queue, queue,
        colorFormat, depthFormat, requestedPresentMode, sampleCount, numFramesInFlight
    ) {}

    /// <summary>
    /// (Re)creates the swapchain for the window's current size, then the per-image views, the
    /// main render pass, the framebuffers and, the first time, the per-frame sync objects. Waits
    /// for the device to go idle first, since the old images may still be in use.
    /// </summary>
    public override unsafe void Rebuild()
    {
        // Old swapchain, render pass and frame resources are destroyed below, so no work may still
        // be using them.
        Device.WaitIdle();

        var caps = PhysicalDevice.GetSurfaceCapabilitiesKHR(Surface);

        // Keep the requested colour format when the surface offers it; otherwise take the first.
        var formatCount = PhysicalDevice.GetSurfaceFormatsKHR_Count(Surface);
        var formats = new VkSurfaceFormatKHR[formatCount];
        PhysicalDevice.GetSurfaceFormatsKHR_Write(Surface, formats);
        // The first reported format is the fallback; if the surface reports none, this index
        // throws.
        SurfaceFormat = formats[0];
        foreach (var format in formats)
        {
            if (format.Format == ColorFormat)
            {
                SurfaceFormat = format;
                break;
            }
        }
        // ColorFormat now matches the swapchain images even when the requested format was not
        // offered.
        ColorFormat = SurfaceFormat.Format;

        // A current extent of 0xFFFFFFFF means the surface takes its size from the swapchain.
        if (caps.CurrentExtent.Width != -1)
        {
            Extent = caps.CurrentExtent;
        }
        else
        {
            // Clamps the framebuffer size to the surface limits: 5000x800 with a maximum width of
            // 4096 becomes 4096x800.
            var size = Window.FramebufferSize;
            Extent = new VkExtent2D(
                Math.Clamp(size.X, caps.MinImageExtent.Width, caps.MaxImageExtent.Width),
                Math.Clamp(size.Y, caps.MinImageExtent.Height, caps.MaxImageExtent.Height));
        }

        // At least three images, so acquiring never waits on the image being presented.
        var imageCount = Math.Max(caps.MinImageCount + 1, 3);
        // A MaxImageCount of 0 means no upper limit. With MinImageCount 2, max(3, 3) gives 3; with
        // MinImageCount 3 it gives 4, cut to 3 if MaxImageCount is 3.
        if (caps.MaxImageCount > 0)
            imageCount = Math.Min(imageCount, caps.MaxImageCount);

        // Read only when the two families differ; concurrent sharing then lets both queues use the
        // images without ownership transfers.
        var queueFamilies = stackalloc int[] { Graphics.Family, Present.Family };
        var sharedQueues = Graphics.Family != Present.Family;
        var oldSwapchain = Swapchain;
        var createInfo = new VkSwapchainCreateInfoKHR
        {
            Surface = Surface,
            MinImageCount = imageCount,
            ImageFormat = SurfaceFormat.Format,
            ImageColorSpace = SurfaceFormat.ColorSpace,
            ImageExtent = Extent,
            ImageArrayLayers = 1,
            ImageUsage = VkImageUsageFlags.ColorAttachment | VkImageUsageFlags.TransferDst | VkImageUsageFlags.TransferSrc,
            ImageSharingMode = sharedQueues ? VkSharingMode.Concurrent : VkSharingMode.Exclusive,
            QueueFamilyIndexCount = sharedQueues ? 2 : 0,
            QueueFamilyIndices = sharedQueues ? queueFamilies : null,
            PreTransform = caps.CurrentTransform,
            CompositeAlpha = VkCompositeAlphaFlagsKHR.OpaqueBitKHR,
            PresentMode = PresentMode,
            Clipped = true,
            OldSwapchain = oldSwapchain
        };
        VkSwapchainKHR swapchain;
        // Called through PInvoke with the raw create info; negative VkResult values are errors,
        // while positive status codes pass.
        var result = Device.PInvoke.vkCreateSwapchainKHR.Invoke(Device.Handle, &createInfo, null, &swapchain);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateSwapchainKHR failed with error: " + result);
        Swapchain = swapchain;

        // The old swapchain's frame resources and render pass go with it.
        if (!oldSwapchain.IsNull())
        {
            // Runs only after the new swapchain exists, since the old one had to be passed as
            // OldSwapchain; the frame resources are replaced just below.
            FrameResources.Dispose();
            Device.DestroyRenderPass(RenderPass);
            Device.DestroySwapchainKHR(oldSwapchain);
        }

        var swapImageCount = 0;
        // The first call reads the count and the second fills the array; ImageCount may exceed the
        // requested minimum.
        Device.GetSwapchainImagesKHR(Swapchain, ref swapImageCount, default);
        var images = new VkImage[swapImageCount];
        Device.GetSwapchainImagesKHR(Swapchain, ref swapImageCount, images);
        ImageCount = swapImageCount;

        var frames = new FrameResources[swapImageCount];
        for (var i = 0; i < swapImageCount; i++)
        {
            var viewInfo = new VkImageViewCreateInfo
            {
                Image = images[i],
                ViewType = VkImageViewType.Image2D,
                Format = SurfaceFormat.Format,
                SubresourceRange = new VkImageSubresourceRange
                {
                    AspectMask = VkImageAspectFlags.Color,
                    BaseMipLevel = 0,
                    LevelCount = 1,
                    BaseArrayLayer = 0,
                    LayerCount = 1
                }
            };
            // OwnsColorImage is false because the swapchain owns its images and destroys them with
            // itself; only the view belongs to the frame.
            frames[i] = new FrameResources(Device)
            {
                Allocator = null,
                FrameIndex = i,
                ColorImage = images[i],
                OwnsColorImage = false,
                ColorImageView = Device.CreateImageView(ref viewInfo)
            };
        }
        FrameResources = frames;

        // Built after ColorFormat is settled; the new frame resources are then set up with
        // GraphicsCommandPool.
        RenderPass = CreateMainRenderPass();
        InitializeFrameResources(GraphicsCommandPool);

        // Sync objects are created on the first build only and kept across rebuilds.
        if (AllSyncObjects.Length == 0)
            AllSyncObjects = CreateSyncObjects();

        // Viewport and scissor cover the whole new extent.
        Viewport.Value = new VkViewport
        {
            X = 0,
            Y = 0,
            Width = Extent.Width,
            Height = Extent.Height,
            MinDepth = 0,
            MaxDepth = 1
        };
        ScissorRect.Value = new VkRect2D(Extent);

        // Lets listeners recreate anything sized to the swapchain; nothing happens without
        // subscribers.
        OnRebuild?.Invoke(this);
    }

    /// <summary>
    /// Submits this frame's command buffer, waiting for the acquired image (plus the extra wait
    /// semaphores) and signalling rendering-finished (plus the extra signal semaphores), then
    /// presents. NeedsResize means the swapchain was rebuilt during present.
    /// </summary>
    public override FrameResult TrySubmitFrame(Span<VkSemaphore> additionalWaitSemaphores, Span<VkPipelineStageFlags> additionalWaitStages, Span<VkSemaphore> additionalSignalSemaphores)
    {
        // Each array has one slot in front for the context's own semaphore or stage, then the
        // caller's: two extra waits give three wait semaphores.
        Span<VkSemaphore> waitSemaphores = new VkSemaphore[1 + additionalWaitSemaphores.Length];
        Span<VkPipelineStageFlags> waitStages = new VkPipelineStageFlags[1 + additionalWaitStages.Length];
        Span<VkSemaphore> signalSemaphores = new VkSemaphore[1 + additionalSignalSemaphores.Length];
        waitSemaphores[0] = SyncObjects.ImageReadySemaphore;
        waitStages[0] = VkPipelineStageFlags.ColorAttachmentOutput;
        signalSemaphores[0] = SyncObjects.RenderingFinishedSemaphore;
        // Wait semaphores and stages pair up by index, so callers pass spans of equal length.
        additionalWaitSemaphores.CopyTo(waitSemaphores[1..]);
        additionalWaitStages.CopyTo(waitStages[1..]);
        additionalSignalSemaphores.CopyTo(signalSemaphores[1..]);

        // The fence is signalled when this command buffer finishes.
        Graphics.Submit(waitSemaphores, waitStages, [SyncObjects.CommandBuffer], signalSemaphores, SyncObjects.Fence);

        var result = PresentFrame();
        // Both results mean PresentFrame has already rebuilt the swapchain.
        return result == VkResult.ZError_OutOfDateKhr || result == VkResult.SuboptimalKhr
            ? FrameResult.NeedsResize
            : FrameResult.Success;
    }

    public override void PollEvents()
    {
        Glfw.PollEvents();
    }

    public override bool IsRunning()
    {
        return !Window.ShouldClose;
    }

    /// <summary>
    /// FrameIndex is the image index from the last acquire; presentation waits on
    /// RenderingFinishedSemaphore, which the submit signals.
    /// </summary>
    private unsafe VkResult PresentFrame()
    {
        VkSemaphore waitSemaphore = SyncObjects.RenderingFinishedSemaphore;
        VkSwapchainKHR swapchain = Swapchain;
        int imageIndex = FrameIndex;

        VkPresentInfoKHR info = new VkPresentInfoKHR
        {
            SwapchainCount = 1,
            Swapchains = &swapchain,
            WaitSemaphoreCount = 1,
            WaitSemaphores = &waitSemaphore,
            ImageIndices = &imageIndex
        };

        VkResult result;
        // An out-of-date swapchain can surface as a thrown VkResultError; it becomes a plain
        // result here, while any other error propagates.
        try
        {
            result = Present.PresentKHR(info);
        }
        catch (VkResultError e)
        {
            if (e.Result == VkResult.ZError_OutOfDateKhr)
            {
                result = VkResult.ZError_OutOfDateKhr;
            }
            else
            {
                throw;
            }
        }

        if (result == VkResult.ZError_OutOfDateKhr || result == VkResult.SuboptimalKhr)
        {
            // Rebuilds straight away, so the next acquire uses a swapchain of the current window
            // size.
            Rebuild();
        }

        return result;
    }

    protected override int GetNextFrameIndex(out VkResult result)
    {
        // Signals ImageReadySemaphore, which TrySubmitFrame makes the submit wait on; no fence is
        // passed. The result goes back to the caller through the out parameter.
        result = Device.AcquireNextImageKHR(
            Swapchain,
            -1,
            SyncObjects.ImageReadySemaphore,
            default(VkFence),
            out int nextIndex
        );
        return nextIndex;
    }

    public override void Dispose()
    {
        // The swapchain goes before the surface it was created on, then the base class frees the
        // rest.
        Device.DestroySwapchainKHR(Swapchain);
        Instance.DestroySurfaceKHR(Surface);

        base.Dispose();
    }

    public delegate void RebuildCallback(WindowRenderContext context);

    /// <summary>
    /// Raised at the end of each Rebuild; the constructor's first Rebuild runs before anyone can
    /// subscribe.
    /// </summary>
    public event RebuildCallback OnRebuild;

    /// <summary>
    /// Chains the budget structure into a memory properties query and takes the first memory type
    /// whose flags are exactly DeviceLocalBit. It reports usage and budget for that type's heap. If
    /// no type matches, both stay zero and the method still returns true.
    /// </summary>
    public unsafe bool GetDeviceLocalMemoryUsage(out ByteSize64 currentUsage, out ByteSize64 currentBudget)
    {
        currentUsage = default;
        currentBudget = default;

        if (!MemoryBudgetEnabled)
        {
            return false;
        }

        ByteSize64 usage = default;
        ByteSize64 budget = default;

        VkPhysicalDeviceMemoryBudgetPropertiesEXT budgetProps = new VkPhysicalDeviceMemoryBudgetPropertiesEXT();

        VkPhysicalDeviceMemoryProperties2 memProps = new VkPhysicalDeviceMemoryProperties2
        {
            Next = &budgetProps
        };

        Instance.GetMemoryProperties2(Device.PhysicalDevice, ref memProps);

        for (int i = 0; i < memProps.MemoryProperties.MemoryTypeCount; ++i)
        {
            Span<VkMemoryType> spanMemoryTypes = memProps.MemoryProperties.MemoryTypes.AsSpan();
            // Exact equality: a type flagged DeviceLocalBit | HostVisibleBit does not match.
            if (spanMemoryTypes[i].PropertyFlags == VkMemoryPropertyFlags.DeviceLocalBit)
            {
                Span<ByteSize64> heapUsages = budgetProps.HeapUsage.AsSpan();
                Span<VkMemoryType> memoryTypes = memProps.MemoryProperties.MemoryTypes.AsSpan();
                usage = heapUsages[memoryTypes[i].HeapIndex];

                Span<ByteSize64> heapBudgets = budgetProps.HeapBudget.AsSpan();
                budget = heapBudgets[memoryTypes[i].HeapIndex];

                break;
            }
        }

        currentUsage = usage;
        currentBudget = budget;

        return true;
    }
}
