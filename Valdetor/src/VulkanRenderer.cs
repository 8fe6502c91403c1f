/*
 * Owns the Vulkan instance, physical device, logical device, window and render context, and
 * coordinates when frame resources are rebuilt. The SampleCountFlags and PresentMode setters,
 * QueueRebuild, QueueResize and OnResize only raise the _rebuild or _resize flags.
 * CheckFrameResourcesNeedRebuild turns raised flags into a RebuildFrameResources call, which waits
 * for the device, rebuilds the render context, runs the rebuild callback and clears both flags.
 * ChangeConfig instead rebuilds the context at once. The nested structs support queue selection,
 * with AssignQueue handing out queue indices from one family at a time.
 */
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public partial class VulkanRenderer : IDisposable
{
    /// <summary>
    /// Invoked on every RebuildFrameResources call, including direct calls where neither flag was
    /// set.
    /// </summary>
    private readonly Action _onRebuildFrameResources;

    public readonly NativeList<VkClearValue>
        DefaultClearValues = new();

    public readonly RendererQueues Queues;
    public readonly IRenderContext RenderContext;
    public readonly GlfwWindow Window;

    private QueueInfo _computeInfo;
    private QueueInfo _graphicsInfo;
    private QueueInfo _transferInfo;

    private bool _rebuild;
    private bool _resize;


    private RendererConfig _config;
    public readonly VkPhysicalDeviceFeatures PhysicalDeviceFeatures;
    public bool WindowClosed;

    public RendererConfig Config => _config;

    public VkFormat ColorFormat => _config.ColorFormat;
    public VkFormat DepthFormat => _config.DepthFormat;

    /// <summary>
    /// Adds Glfw required extensions
    /// </summary>
    public static void AddGlfwRequiredExtensions(HashSet<string> extensions)
    {
        unsafe
        {
            var glfwExts = Glfw.GetRequiredInstanceExtensions(out var glfwExtsCount);
            // Reserves room for every Glfw name up front; names already in the set are not added
            // twice, so the final count can be lower than the reserved capacity.
            extensions.EnsureCapacity(extensions.Count + (int)glfwExtsCount);

            for (var i = 0; i < glfwExtsCount; i++)
                extensions.Add(Utf8.GetString(glfwExts[i]));
        }
    }

    public VkSampleCountFlags SampleCountFlags
    {
        get => _config.SampleCount;
        set
        {
            // A request is ignored unless it is nonzero, differs from the current count and is
            // present in the device's FramebufferColorSampleCounts. For example, on a device
            // reporting Count1Bit|Count4Bit, assigning Count8Bit leaves the config and both flags
            // unchanged.
            if (value != 0 && _config.SampleCount != value &&
                VkInstanceExtensions.GetProperties(PhysicalDevice).Limits.FramebufferColorSampleCounts
                    .HasFlag(value))
            {
                _config.SampleCount = value;
                _resize = true;
                _rebuild = true;
            }
        }
    }

    public VkPresentModeKHR PresentMode
    {
        get => _config.PresentMode;
        set
        {
            if (_config.PresentMode != value)
            {
                _config.PresentMode = value;
                _resize = true;
                _rebuild = true;
            }
        }
    }

    public Instance VkInstance { get; }
    public PhysicalDevice PhysicalDevice { get; }
    public DeviceEx Device { get; }

    /// <summary>
    /// The render context goes first, then the device, then the instance, because a Vulkan device
    /// must be destroyed before the instance it was created from.
    /// </summary>
    public void Dispose()
    {
        RenderContext.Dispose();
        Device.Dispose();
        VkInstance.Dispose();
    }

    /// <summary>
    /// Uses RendererConfig's == so an identical config does nothing. The cast requires
    /// RenderContext to be a WindowRenderContext. The sample count is applied as given, without the
    /// device check done by the SampleCountFlags setter.
    /// </summary>
    public void ChangeConfig(RendererConfig config)
    {
        if (_config == config)
            return;

        _config = config;

        var ctx = (WindowRenderContext)RenderContext;
        ctx.ColorFormat = config.ColorFormat;
        ctx.DepthFormat = config.DepthFormat;
        ctx.PresentMode = config.PresentMode;
        ctx.SampleCount = config.SampleCount;
        ctx.Rebuild();
    }

    /// <summary>
    /// Queue rebuild of frame resources in the next RebuildFrameResources call
    /// </summary>
    public void QueueRebuild()
    {
        _rebuild = true;
    }

    /// <summary>
    /// Queue resize of frame resources in the next RebuildFrameResources call
    /// </summary>
    public void QueueResize()
    {
        _resize = true;
    }

    private void OnResize(GlfwWindow window, int2 xy)
    {
        _resize = true;
    }

    public void RebuildFrameResources()
    {
        // Waiting for the device to go idle keeps in-flight work from using resources that are
        // about to be replaced.
        VkDeviceExtensions.WaitIdle(Device);

        if (_rebuild || _resize)
            RenderContext.Rebuild();

        _onRebuildFrameResources();

        // Both flags are cleared only after the callback, so a rebuild or resize requested inside
        // the callback is cleared as well.
        _rebuild = false;
        _resize = false;
    }

    public void CheckFrameResourcesNeedRebuild()
    {
        if (_rebuild || _resize)
            RebuildFrameResources();
    }

    private void OnWindowClose(GlfwWindow window) => WindowClosed = true;

    /// <summary>
    /// Allows to easily write renderer configuration
    /// </summary>
    public struct RendererConfig
    {
        public VkFormat ColorFormat = VkFormat.B8G8R8A8Unorm;
        public VkFormat DepthFormat = VkFormat.D32Sfloat;

        /// <summary>
        /// Presentation mode to use.
        /// </summary>
        public VkPresentModeKHR PresentMode = VkPresentModeKHR.Fifo;

        public VkSampleCountFlags SampleCount = VkSampleCountFlags.Count1Bit;
        public ImGuiConfigFlags AdditionalImguiFlags = ImGuiConfigFlags.None;

        public RendererConfig()
        {
        }

        /// <summary>
        /// Compares the same five fields that GetHashCode combines, so equal configs always hash
        /// alike.
        /// </summary>
        public static bool operator ==(RendererConfig left, RendererConfig right)
        {
            return left.ColorFormat == right.ColorFormat && left.DepthFormat == right.DepthFormat &&
                   left.PresentMode == right.PresentMode && left.SampleCount == right.SampleCount &&
                   left.AdditionalImguiFlags == right.AdditionalImguiFlags;
        }

        public static bool operator !=(RendererConfig left, RendererConfig right)
        {
            return !(left == right);
        }

        public override bool Equals(object? obj)
        {
            return obj is RendererConfig other && this == other;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ColorFormat, DepthFormat, PresentMode, SampleCount, AdditionalImguiFlags);
        }
    }

    public struct QueueInfo(VkQueueFlags flags)
    {
        public VkQueueFlags Flags = flags;

        public Queue Queue = null!;
        /// <summary>
        /// Family and Index stay at -1 until AssignQueue fills them, and Found needs both.
        /// </summary>
        public int Family = -1;
        public int Index = -1;

        public bool Found => Family != -1 && Index != -1;

        public QueueInfo? Resolve(DeviceEx device)
        {
            if (!Found) return null;

            return new()
            {
                Queue = device.GetQueue(Family, Index),
                Family = Family,
                Index = Index
            };
        }

        /// <summary>
        /// Gives Queue, which is unset until Resolve has fetched it from the device.
        /// </summary>
        public static implicit operator Queue(QueueInfo inInfo)
        {
            return inInfo.Queue;
        }
    }

    public readonly struct RendererQueues(QueueInfo? graphics, QueueInfo? transfer, QueueInfo? compute)
    {
        /// <summary>
        /// A null graphics queue throws at construction; transfer and compute may stay null.
        /// </summary>
        public readonly QueueInfo Graphics = graphics ?? throw new Exception("No graphics available");
        public readonly QueueInfo? Transfer = transfer;

        public readonly QueueInfo? Compute = compute;
    }

    private struct FamilyState
    {
        public int i;
    }

    private struct FamilyQueues
    {
        public int queueCount;
        public VkQueueFamilyProperties current;
        public int index;
    }

    /// <summary>
    /// Fills info from temporary info given available queue family
    /// </summary>
    private static void AssignQueue(ref QueueInfo info, ref FamilyState family, ref FamilyQueues queues)
    {
        // Any shared flag bit is enough for a match. For example, if a family has queueCount 2 and
        // index 0, graphics gets Index 0, and a matching transfer gets Index 1 and leaves
        // queueCount at 0. A later compute then finds no queues left in that family.
        if (info.Found) return;

        if (queues.queueCount == 0) return;

        if ((queues.current.QueueFlags & info.Flags) == 0) return;

        info.Family = family.i;
        info.Index = queues.index++;
        queues.queueCount--;
    }
}
