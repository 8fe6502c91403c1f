/*
 * Creates and owns a Vulkan instance and its function table. The constructor turns the requested
 * extension and layer names into zero-terminated UTF-8 byte arrays, pins them, and points a
 * VkInstanceCreateInfo at them. It then calls Vulkan.CreateInstanceInternal and frees the pins
 * whether or not creation succeeded. Only after the handle exists does it load the instance-level
 * entry points. The instance keeps its own copy of the extension set for IsExtensionEnabled,
 * builds the PhysicalDevice wrappers on the first read and reuses them, and passes the same
 * allocator to both create and destroy.
 */
using Ellatix.Pointers;

namespace Ellatix.VulkanApi;

/// <summary>
/// The Vulkan instance and its function table. Creating it loads every instance-level entry point
/// through vkGetInstanceProcAddr; entry points the loader does not know stay null.
/// </summary>
public class Instance : VulkanHandleWrapper<VkInstance, VkInstance.FunctionTable>, IDisposable
{
    /// <summary>
    /// Stays default until FunctionTableLoader.Load runs at the end of the constructor, and Dispose
    /// resets it to default, so no entry point is reachable after destruction.
    /// </summary>
    private VkInstance.FunctionTable _pInvoke;
    private readonly VkAllocator? _vkAllocator;
    /// <summary>
    /// Holds a copy of the caller's set, so changing the set passed in CreateInfo later does not
    /// change what IsExtensionEnabled reports.
    /// </summary>
    private readonly HashSet<string> _extensions;
    /// <summary>
    /// Null until PhysicalDevices is first read; after that it is reused for the life of the
    /// instance.
    /// </summary>
    private PhysicalDevice[]? _physicalDevices;

    public ref struct CreateInfo
    {
        /// <summary>Instance extensions to enable.</summary>
        public HashSet<string> Extensions = [];

        /// <summary>Instance layers to enable.</summary>
        public HashSet<string> Layers = [];

        public VkInstanceCreateFlags Flags = VkInstanceCreateFlags.None;

        public string? ApplicationName = null;
        public int ApplicationVersion = 0;
        public string? EngineName = null;
        public int EngineVersion = 0;

        /// <summary>Highest Vulkan version the application uses.</summary>
        public int ApiVersion = Vulkan.MakeApiVersion(0, 1, 3, 0);

        /// <summary>Optional chain for VkInstanceCreateInfo.pNext.</summary>
        public unsafe Ptr Next = default;

        public VkAllocator? Allocator = null;

        public CreateInfo() { }
    }

    internal unsafe Instance(CreateInfo createInfo)
    {
        _vkAllocator = createInfo.Allocator;
        // Taking the copy here, before any native call, means it exists even if creation later
        // throws.
        _extensions = new HashSet<string>(createInfo.Extensions);

        var extensionNames = ToUtf8(createInfo.Extensions);
        var layerNames = ToUtf8(createInfo.Layers);
        // A null name stays a null array, and fixed on a null array gives a null pointer, so the
        // field reaches Vulkan as null rather than as an empty string.
        var appName = createInfo.ApplicationName is null ? null : Utf8Z(createInfo.ApplicationName);
        var engineName = createInfo.EngineName is null ? null : Utf8Z(createInfo.EngineName);

        // These pointer tables live in this stack frame and stay valid through the create call
        // below; with zero names they have length zero and the matching counts are 0.
        var extensionPtrs = stackalloc byte*[extensionNames.Length];
        var layerPtrs = stackalloc byte*[layerNames.Length];
        // Each byte array is pinned so the collector cannot move it while Vulkan reads the raw
        // addresses stored in the tables.
        var handles = new List<GCHandle>();
        try
        {
            for (var i = 0; i < extensionNames.Length; i++)
            {
                var h = GCHandle.Alloc(extensionNames[i], GCHandleType.Pinned);
                handles.Add(h);
                extensionPtrs[i] = (byte*)h.AddrOfPinnedObject();
            }

            for (var i = 0; i < layerNames.Length; i++)
            {
                var h = GCHandle.Alloc(layerNames[i], GCHandleType.Pinned);
                handles.Add(h);
                layerPtrs[i] = (byte*)h.AddrOfPinnedObject();
            }

            fixed (byte* pAppName = appName)
            fixed (byte* pEngineName = engineName)
            {
                var appInfo = new VkApplicationInfo
                {
                    ApplicationName = pAppName,
                    ApplicationVersion = createInfo.ApplicationVersion,
                    EngineName = pEngineName,
                    EngineVersion = createInfo.EngineVersion,
                    ApiVersion = createInfo.ApiVersion,
                };

                // appInfo is a local whose address is taken, so the create info that points to it
                // must be used inside this block.
                var instanceCreateInfo = new VkInstanceCreateInfo
                {
                    Next = createInfo.Next,
                    Flags = createInfo.Flags,
                    ApplicationInfo = &appInfo,
                    EnabledLayerCount = layerNames.Length,
                    ppEnabledLayerNames = layerPtrs,
                    EnabledExtensionCount = extensionNames.Length,
                    ppEnabledExtensionNames = extensionPtrs,
                };

                // Runs inside both fixed blocks and before the finally, so every string pointer is
                // still pinned during creation.
                Handle = Vulkan.CreateInstanceInternal(in instanceCreateInfo, _vkAllocator);
            }
        }
        finally
        {
            // Frees every pin on both success and failure; an Alloc that throws adds no handle, so
            // only pins that were made are freed.
            foreach (var h in handles)
                h.Free();
        }

        // Reached only if creation did not throw, so the loader always receives a real handle.
        FunctionTableLoader.Load(ref _pInvoke, Handle);
    }

    /// <summary>
    /// The order of the result follows the set's enumeration, and each name appears once because
    /// the source is a set.
    /// </summary>
    private static byte[][] ToUtf8(HashSet<string> names)
    {
        var result = new byte[names.Count][];
        var i = 0;
        foreach (var name in names)
            result[i++] = Utf8Z(name);
        return result;
    }

    /// <summary>
    /// The array is one byte longer than the encoded text and starts zeroed, so the last byte stays
    /// 0 as the terminator; for "abc" the count is 3, the array has 4 bytes, and it ends as 97, 98,
    /// 99, 0.
    /// </summary>
    internal static byte[] Utf8Z(string s)
    {
        var bytes = new byte[Encoding.UTF8.GetByteCount(s) + 1];
        Encoding.UTF8.GetBytes(s, bytes);
        return bytes;
    }

    private VkInstance _handle;
    public VkInstance Handle { get => _handle; init => _handle = value; }
    public ref VkInstance.FunctionTable PInvoke => ref _pInvoke;

    /// <summary>
    /// Whether the extension was requested when the instance was created.
    /// </summary>
    public bool IsExtensionEnabled(string extension) => _extensions.Contains(extension);

    /// <summary>
    /// The physical devices of this instance, enumerated once.
    /// </summary>
    public IReadOnlyList<PhysicalDevice> PhysicalDevices
    {
        get
        {
            if (_physicalDevices == null)
            {
                // Uses a two-step enumeration: first it asks for the count, then it fills an array
                // of that size with handles.
                var count = this.EnumeratePhysicalDevicesInternal_Count();
                var handles = new VkPhysicalDevice[count];
                this.EnumeratePhysicalDevicesInternal_Write(handles);
                // Each handle is wrapped once and cached, so every later read returns the same
                // PhysicalDevice objects.
                _physicalDevices = new PhysicalDevice[count];
                for (var i = 0; i < count; i++)
                    _physicalDevices[i] = new PhysicalDevice(this, handles[i]);
            }

            return _physicalDevices;
        }
    }

    /// <summary>
    /// Passes this instance's allocator, which matches the callbacks it was created with.
    /// </summary>
    public unsafe void DestroySurfaceKHR(VkSurfaceKHR surface)
        => _pInvoke.vkDestroySurfaceKHR!.Value.Invoke(Handle, surface, (VkAllocationCallbacks*)_vkAllocator);

    public unsafe void GetMemoryProperties2(VkPhysicalDevice physicalDevice, ref VkPhysicalDeviceMemoryProperties2 memoryProperties)
    {
        // Pins the caller's struct so that whatever Vulkan writes through the pointer lands
        // directly in the ref argument.
        fixed (VkPhysicalDeviceMemoryProperties2* p = &memoryProperties)
            _pInvoke.vkGetPhysicalDeviceMemoryProperties2!.Value.Invoke(physicalDevice, p);
    }

    /// <summary>
    /// Safe to call again: after the first call the handle is null and the method returns at once.
    /// </summary>
    public unsafe void Dispose()
    {
        if (Handle.IsNull())
            return;
        _pInvoke.vkDestroyInstance!.Value.Invoke(Handle, (VkAllocationCallbacks*)_vkAllocator);
        _pInvoke = default;
        _handle = VkInstance.NullHandle;
        GC.SuppressFinalize(this);
    }

    public bool IsNull() => Handle.IsNull();

    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    public nint VkHandle => Handle.VkHandle;

    public static implicit operator VkInstance(Instance instance) => instance.Handle;
}
