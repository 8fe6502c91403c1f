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

    public VkSwapchainKHR Swapchain;
    public VkPresentModeKHR PresentMode;
    protected readonly Queue Present;

    protected readonly VkSurfaceKHR Surface;
    protected VkSurfaceFormatKHR SurfaceFormat;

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

        // Rendered images must end in the present layout so the swapchain can show them.
        FinalLayout = VkImageLayout.PresentSrcKhr;

        // The surface must exist before Rebuild, which builds the swapchain against it.
        Glfw.CreateWindowSurface(instance.VkHandle, window, out ulong surface);
        Surface = new VkSurfaceKHR((nint)surface);

        Rebuild();
    }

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

    public override void PollEvents()
    {
        Glfw.PollEvents();
    }

    public override bool IsRunning()
    {
        return !Window.ShouldClose;
    }

    /// <summary>
    /// Presents the image acquired this frame once rendering has signalled its semaphore.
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
        // An out-of-date swapchain is reported as an exception here, so it is turned back into a
        // result and handled like a suboptimal one.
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

        // Both results mean the swapchain no longer matches the window, so it is rebuilt before
        // the next acquire.
        if (result == VkResult.ZError_OutOfDateKhr || result == VkResult.SuboptimalKhr)
        {
            Rebuild();
        }

        return result;
    }

    protected override int GetNextFrameIndex(out VkResult result)
    {
        // A timeout of -1 waits without limit; only the semaphore signals readiness, so no fence
        // is passed.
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
        // The swapchain is destroyed before the surface it was created from, and both before the
        // base tears down the device.
        Device.DestroySwapchainKHR(Swapchain);
        Instance.DestroySurfaceKHR(Surface);

        base.Dispose();
    }

    public delegate void RebuildCallback(WindowRenderContext context);

    public event RebuildCallback OnRebuild;

    /// <summary>
    /// Returns false with zero outputs when budget querying is off; otherwise true, even if no
    /// memory type matched, leaving both values zero.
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

        // Chaining the budget struct makes the same query fill per-heap usage and budget.
        VkPhysicalDeviceMemoryProperties2 memProps = new VkPhysicalDeviceMemoryProperties2
        {
            Next = &budgetProps
        };

        Instance.GetMemoryProperties2(Device.PhysicalDevice, ref memProps);

        for (int i = 0; i < memProps.MemoryProperties.MemoryTypeCount; ++i)
        {
            Span<VkMemoryType> spanMemoryTypes = memProps.MemoryProperties.MemoryTypes.AsSpan();
            // Only a type whose flags are exactly device-local matches; a type that also carries
            // host-visible or other bits is skipped.
            if (spanMemoryTypes[i].PropertyFlags == VkMemoryPropertyFlags.DeviceLocalBit)
            {
                Span<ByteSize64> heapUsages = budgetProps.HeapUsage.AsSpan();
                Span<VkMemoryType> memoryTypes = memProps.MemoryProperties.MemoryTypes.AsSpan();
                usage = heapUsages[(int)memoryTypes[i].HeapIndex];

                Span<ByteSize64> heapBudgets = budgetProps.HeapBudget.AsSpan();
                Span<VkMemoryType> memoryTypes2 = memProps.MemoryProperties.MemoryTypes.AsSpan();
                budget = heapBudgets[(int)memoryTypes2[i].HeapIndex];

                // The first matching type decides the heap; later types on other heaps are
                // ignored.
                break;
            }
        }

        currentUsage = usage;
        currentBudget = budget;

        return true;
    }
}
