using Ellatix.GlfwApi;
using Ellatix.Logging;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public partial class VulkanRenderer
{
    /// <summary>
    /// Creates the instance (with the extensions GLFW needs for a surface), picks a physical device
    /// (a discrete or integrated GPU first; a CPU device such as lavapipe is accepted), creates the
    /// device with the features the renderer uses where the device has them, and the window's
    /// render context.
    /// </summary>
    public unsafe VulkanRenderer(GlfwWindow window, RendererConfig config, Action onRebuildFrameResources,
        string applicationName = "Valdetor", int framesInFlight = 2)
    {
        Window = window;
        _config = config;
        _onRebuildFrameResources = onRebuildFrameResources;

        var instanceExtensions = new HashSet<string>();
        AddGlfwRequiredExtensions(instanceExtensions);
        // Debug names and labels are only used when the instance has debug utils.
        if (IsInstanceExtensionAvailable("VK_EXT_debug_utils"))
            instanceExtensions.Add("VK_EXT_debug_utils");
        VkInstance = Vulkan.CreateInstance(new Instance.CreateInfo
        {
            ApplicationName = applicationName,
            EngineName = "Valdetor",
            Extensions = instanceExtensions,
        });

        PhysicalDevice = PickPhysicalDevice(VkInstance);
        var properties = PhysicalDevice.GetProperties();
        Log.Info($"VulkanRenderer: using {Utf8.GetString(properties.DeviceName)} ({properties.DeviceType})");

        // Queues: one graphics queue, plus separate transfer and compute queues where the device
        // has spare ones.
        _graphicsInfo = new QueueInfo(VkQueueFlags.GraphicsBit);
        _transferInfo = new QueueInfo(VkQueueFlags.TransferBit);
        _computeInfo = new QueueInfo(VkQueueFlags.ComputeBit);
        var familyCount = PhysicalDevice.GetQueueFamilyProperties_Count();
        var families = new VkQueueFamilyProperties[familyCount];
        PhysicalDevice.GetQueueFamilyProperties_Write(families);
        var queuesPerFamily = new int[familyCount];
        for (var i = 0; i < familyCount; i++)
        {
            var family = new FamilyState { i = i };
            var queues = new FamilyQueues { queueCount = families[i].QueueCount, current = families[i], index = 0 };
            AssignQueue(ref _graphicsInfo, ref family, ref queues);
            AssignQueue(ref _transferInfo, ref family, ref queues);
            AssignQueue(ref _computeInfo, ref family, ref queues);
            queuesPerFamily[i] = queues.index;
        }

        var usedFamilies = queuesPerFamily.Count(n => n > 0);
        var queueCreateInfos = new VkDeviceQueueCreateInfo[usedFamilies];
        var priorities = stackalloc float[] { 1f, 1f, 1f };
        for (int i = 0, n = 0; i < familyCount; i++)
        {
            if (queuesPerFamily[i] == 0) continue;
            queueCreateInfos[n++] = new VkDeviceQueueCreateInfo
            {
                QueueFamilyIndex = i,
                QueueCount = queuesPerFamily[i],
                QueuePriorities = priorities,
            };
        }

        // Features: every core feature the device has, and of the newer ones those the renderer
        // uses. Descriptor indexing (update-after-bind, partially bound) is only enabled where the
        // device has it; a CPU device such as lavapipe has none.
        var vk13 = new VkPhysicalDeviceVulkan13Features();
        var drawParameters = new VkPhysicalDeviceShaderDrawParametersFeatures { Next = &vk13 };
        var descriptorIndexing = new VkPhysicalDeviceDescriptorIndexingFeatures { Next = &drawParameters };
        var scalarLayout = new VkPhysicalDeviceScalarBlockLayoutFeatures { Next = &descriptorIndexing };
        var features2 = new VkPhysicalDeviceFeatures2 { Next = &scalarLayout };
        PhysicalDevice.GetFeatures2(ref features2);
        PhysicalDeviceFeatures = features2.Features;
        // Only the two 1.3 features the renderer records (vkCmdBeginRendering, vkCmdPipelineBarrier2).
        vk13 = new VkPhysicalDeviceVulkan13Features
        {
            Next = vk13.Next,
            DynamicRendering = vk13.DynamicRendering,
            Synchronization2 = vk13.Synchronization2,
        };
        DescriptorIndexing = descriptorIndexing.DescriptorBindingPartiallyBound && descriptorIndexing.DescriptorBindingSampledImageUpdateAfterBind
                             && descriptorIndexing.DescriptorBindingStorageBufferUpdateAfterBind;

        var deviceExtensions = new HashSet<string> { "VK_KHR_swapchain" };
        var memoryBudget = PhysicalDevice.ExtensionNames.Contains("VK_EXT_memory_budget");
        if (memoryBudget)
            deviceExtensions.Add("VK_EXT_memory_budget");

        var coreFeatures = PhysicalDeviceFeatures;
        Device = PhysicalDevice.CreateDevice(new DeviceEx.CreateInfo
        {
            Extensions = deviceExtensions,
            Features = &coreFeatures,
            QueueCreateInfos = queueCreateInfos,
            Next = &scalarLayout,
        });

        Queues = new RendererQueues(_graphicsInfo.Resolve(Device), _transferInfo.Resolve(Device), _computeInfo.Resolve(Device));

        var context = new WindowRenderContext(VkInstance, Device, PhysicalDevice, window, Queues.Graphics.Queue,
            _config.ColorFormat, _config.DepthFormat, _config.PresentMode, _config.SampleCount, framesInFlight)
        {
            MemoryBudgetEnabled = memoryBudget,
        };
        RenderContext = context;
        // The swapchain may not have the requested format; the config follows what it took.
        _config.ColorFormat = context.ColorFormat;

        // The compositing pass clears colour and depth (and the resolve target when multisampled).
        DefaultClearValues.Add(new VkClearValue { Color = new VkClearColorValue { Float32 = new(0, 0, 0, 1) } });
        DefaultClearValues.Add(new VkClearValue { DepthStencil = new VkClearDepthStencilValue { Depth = 0, Stencil = 0 } });
        if (_config.SampleCount != VkSampleCountFlags.Bit1)
            DefaultClearValues.Add(new VkClearValue { Color = new VkClearColorValue { Float32 = new(0, 0, 0, 1) } });

        window.OnSize += OnResize;
        window.OnClose += OnWindowClose;

        if (!DescriptorIndexing)
        {
            var samplerInfo = Presets.Sampler.SamplerLinearClamped;
            FallbackSampler = Device.CreateSampler(ref samplerInfo, VkAllocator.Null);
        }
    }

    /// <summary>
    /// Whether the device has the descriptor indexing features (update-after-bind, partially bound
    /// bindings) that large texture and material sets use.
    /// </summary>
    public bool DescriptorIndexing { get; }

    /// <summary>
    /// Without descriptor indexing, the sampler written into every sampler slot of a set before
    /// the real ones (a slot never written breaks the draw on such devices). Null otherwise.
    /// </summary>
    public VkSampler FallbackSampler { get; }

    // Descriptor set flags that need descriptor indexing; none without it.
    public VkDescriptorPoolCreateFlags UpdateAfterBindPoolFlags => DescriptorIndexing ? VkDescriptorPoolCreateFlags.UpdateAfterBind : 0;
    public VkDescriptorSetLayoutCreateFlags UpdateAfterBindLayoutFlags => DescriptorIndexing ? VkDescriptorSetLayoutCreateFlags.UpdateAfterBindPool : 0;
    public VkDescriptorBindingFlags UpdateAfterBindBindingFlags => DescriptorIndexing ? VkDescriptorBindingFlags.UpdateAfterBind : 0;
    public VkDescriptorBindingFlags PartiallyBoundBindingFlags => DescriptorIndexing ? VkDescriptorBindingFlags.PartiallyBound : 0;

    /// <summary>
    /// The descriptor count a set binding may ask for. With descriptor indexing, what was asked;
    /// without it, at most half the device's per-stage limit for the type, since a pipeline binds
    /// the set together with others (lavapipe: 64 sampled images, 16 samplers, 16 storage buffers).
    /// </summary>
    public int FitDescriptorCount(VkDescriptorType type, int requested)
    {
        if (DescriptorIndexing)
            return requested;
        var limits = PhysicalDevice.GetProperties().Limits;
        var perStage = type switch
        {
            VkDescriptorType.SampledImage => limits.MaxPerStageDescriptorSampledImages,
            VkDescriptorType.Sampler => limits.MaxPerStageDescriptorSamplers,
            VkDescriptorType.StorageBuffer => limits.MaxPerStageDescriptorStorageBuffers,
            _ => 2 * requested,
        };
        return Math.Min(requested, perStage / 2);
    }

    /// <summary>
    /// The highest colour sample count up to the requested one that the device's framebuffers
    /// take (lavapipe: 4 of 8).
    /// </summary>
    public VkSampleCountFlags FitSampleCount(VkSampleCountFlags requested)
    {
        var supported = PhysicalDevice.GetProperties().Limits.FramebufferColorSampleCounts;
        var count = (int)requested;
        while (count > 1 && ((int)supported & count) == 0)
            count >>= 1;
        return (VkSampleCountFlags)Math.Max(count, 1);
    }

    /// <summary>
    /// Without descriptor indexing, writes FallbackSampler into sampler slots 0..count-1 of the
    /// binding; does nothing with it.
    /// </summary>
    public unsafe void FillSamplerSlots(VkDescriptorSet set, int binding, int count)
    {
        if (DescriptorIndexing)
            return;
        var infos = new VkDescriptorImageInfo[count];
        for (var i = 0; i < count; i++)
            infos[i] = new VkDescriptorImageInfo { Sampler = FallbackSampler };
        fixed (VkDescriptorImageInfo* pInfos = infos)
        {
            Device.UpdateDescriptorSets([new VkWriteDescriptorSet
            {
                DstSet = set,
                DstBinding = binding,
                DstArrayElement = 0,
                DescriptorType = VkDescriptorType.Sampler,
                DescriptorCount = count,
                ImageInfo = pInfos,
            }], []);
        }
    }

    private static unsafe bool IsInstanceExtensionAvailable(string name)
    {
        var count = Vulkan.EnumerateInstanceExtensionProperties_Count(default);
        var extensions = new VkExtensionProperties[count];
        Vulkan.EnumerateInstanceExtensionProperties_Write(default, extensions);
        foreach (var extension in extensions)
        {
            if (Utf8.GetString(extension.ExtensionName) == name)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Discrete GPU first, then integrated, virtual, and last a CPU device; only devices with a
    /// graphics queue and the swapchain extension count.
    /// </summary>
    private static PhysicalDevice PickPhysicalDevice(Instance instance)
    {
        static int Rank(VkPhysicalDeviceType type) => type switch
        {
            VkPhysicalDeviceType.DiscreteGpu => 0,
            VkPhysicalDeviceType.IntegratedGpu => 1,
            VkPhysicalDeviceType.VirtualGpu => 2,
            VkPhysicalDeviceType.Cpu => 3,
            _ => 4,
        };

        var candidates = instance.PhysicalDevices
            .Where(p => p.GetFirstQueueFamilyWithFlag(VkQueueFlags.GraphicsBit) >= 0 && p.ExtensionNames.Contains("VK_KHR_swapchain"))
            .OrderBy(p => Rank(p.GetProperties().DeviceType))
            .ToList();
        if (candidates.Count == 0)
            throw new Exception("No Vulkan device with graphics and presentation found");
        return candidates[0];
    }
}
