using Ellatix.Pointers;

namespace Ellatix.VulkanApi;

/// <summary>
/// The logical device and its function table. Creating it calls vkCreateDevice on the physical
/// device and loads every device-level entry point through vkGetDeviceProcAddr.
/// </summary>
public class Device : VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable>, IDisposable
{
    private VkDevice.FunctionTable _pInvoke;
    protected VkAllocator? _vkAllocator;

    public ref struct CreateInfo
    {
        /// <summary>Device extensions to enable.</summary>
        public HashSet<string> Extensions = [];

        /// <summary>Core features to enable; null enables none.</summary>
        public unsafe Ptr<VkPhysicalDeviceFeatures> Features = default;

        /// <summary>The queues to create, one entry per queue family.</summary>
        public ReadOnlySpan<VkDeviceQueueCreateInfo> QueueCreateInfos;

        /// <summary>Optional chain for VkDeviceCreateInfo.pNext.</summary>
        public unsafe Ptr Next = default;

        public VkAllocator? Allocator = null;

        public CreateInfo() { }
    }

    public unsafe Device(PhysicalDevice physicalDevice, CreateInfo createInfo)
    {
        PhysicalDevice = physicalDevice;
        _vkAllocator = createInfo.Allocator;

        var extensionNames = new byte[createInfo.Extensions.Count][];
        var n = 0;
        foreach (var name in createInfo.Extensions)
            extensionNames[n++] = Instance.Utf8Z(name);

        var extensionPtrs = stackalloc byte*[extensionNames.Length];
        var handles = new List<GCHandle>();
        try
        {
            for (var i = 0; i < extensionNames.Length; i++)
            {
                var h = GCHandle.Alloc(extensionNames[i], GCHandleType.Pinned);
                handles.Add(h);
                extensionPtrs[i] = (byte*)h.AddrOfPinnedObject();
            }

            fixed (VkDeviceQueueCreateInfo* pQueueCreateInfos = createInfo.QueueCreateInfos)
            {
                var deviceCreateInfo = new VkDeviceCreateInfo
                {
                    Next = createInfo.Next,
                    QueueCreateInfoCount = createInfo.QueueCreateInfos.Length,
                    QueueCreateInfos = pQueueCreateInfos,
                    EnabledExtensionCount = extensionNames.Length,
                    ppEnabledExtensionNames = extensionPtrs,
                    EnabledFeatures = createInfo.Features,
                };

                VkDevice device;
                var result = physicalDevice.PInvoke.vkCreateDevice!.Value.Invoke(physicalDevice.Handle, &deviceCreateInfo, (VkAllocationCallbacks*)_vkAllocator, &device);
                if (result != VkResult.Success)
                    throw new VkResultError(result, $"Vulkan call to vkCreateDevice failed with error: {result}");
                Handle = device;
            }
        }
        finally
        {
            foreach (var h in handles)
                h.Free();
        }

        FunctionTableLoader.Load(ref _pInvoke, Handle, physicalDevice.Instance);
    }

    /// <summary>
    /// The physical device this device was created on.
    /// </summary>
    public PhysicalDevice PhysicalDevice { get; }

    private VkDevice _handle;
    public VkDevice Handle { get => _handle; init => _handle = value; }
    public ref VkDevice.FunctionTable PInvoke => ref _pInvoke;

    /// <summary>
    /// A wrapper for the queue at the given family and index, which the device must have been
    /// created with.
    /// </summary>
    public Queue GetQueue(int family, int index)
    {
        var queue = new Queue(this, family, index);
        lock (_queues) _queues.Add(queue);
        return queue;
    }

    private readonly List<Queue> _queues = new();

    /// <summary>
    /// vkDeviceWaitIdle needs every queue of the device externally synchronized, so it holds the
    /// submit lock of each queue wrapper handed out.
    /// </summary>
    public void WaitIdle()
    {
        lock (_queues)
        {
            foreach (var queue in _queues) queue._lock.Enter();
            try { VkDeviceExtensions.WaitIdle(this); }
            finally { foreach (var queue in _queues) queue._lock.Exit(); }
        }
    }

    /// <summary>
    /// vkUpdateDescriptorSets with writes only.
    /// </summary>
    public void UpdateDescriptorSets(ReadOnlySpan<VkWriteDescriptorSet> descriptorWrites)
        => VkDeviceExtensions.UpdateDescriptorSets(this, descriptorWrites, default);

    /// <summary>
    /// Binds memory at offset 0.
    /// </summary>
    public void BindImageMemory(VkImage image, VkDeviceMemory memory)
        => VkDeviceExtensions.BindImageMemory(this, image, memory, default);

    public VkResult WaitForFences(VkFence fence, bool waitAll, nint timeout)
        => VkDeviceExtensions.WaitForFences(this, new ReadOnlySpan<VkFence>(in fence), waitAll, timeout);

    public virtual unsafe void Dispose()
    {
        if (Handle.IsNull())
            return;
        _pInvoke.vkDestroyDevice.Invoke(Handle, (VkAllocationCallbacks*)_vkAllocator);
        _handle = VkDevice.NullHandle;
        GC.SuppressFinalize(this);
    }

    public bool IsNull() => Handle.IsNull();

    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    public nint VkHandle => Handle.VkHandle;

    public static implicit operator VkDevice(Device device) => device.Handle;
}
