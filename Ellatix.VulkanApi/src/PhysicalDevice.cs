/*
 * Wraps a Vulkan physical device that belongs to an Instance and borrows that instance's function
 * table. Extension names arrive as UTF-8 byte arrays and are decoded into a string set the first
 * time ExtensionNames is read. The queue family and memory type lookups query the device again on
 * every call and pick the first or best matching index.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Strings;
using CommunityToolkit.HighPerformance.Buffers;
using Utf8 = Ellatix.Strings.Utf8;

namespace Ellatix.VulkanApi;

public partial class PhysicalDevice : VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable>
{
    /// <summary>
    /// Null until ExtensionNames first runs. After that the same set is returned on every read, so
    /// edits a caller makes to it are seen by SupportsExtension(string).
    /// </summary>
    private HashSet<string>?   _extensionNames;
    private byte[][]? 		   _extensionNamesUtf8;
    
    /// <summary>
    /// Instance the physical device belongs to.
    /// </summary>
    public Instance Instance { get; }

    /// <summary>
    /// Device extensions.
    /// </summary>
    public HashSet<string> ExtensionNames
    {
        get
        {
            if (_extensionNames == null)
            {
                var utf8Extensions = ExtensionNamesUtf8;
                _extensionNames = new HashSet<string>(utf8Extensions.Length);
                foreach (var extensionNameBytes in utf8Extensions)
                    _extensionNames.Add(Utf8.GetString(extensionNameBytes));
            }

            return _extensionNames;
        }
    }

    internal PhysicalDevice(Instance inInstance, VkPhysicalDevice inHandle)
	{
        Handle     = inHandle;
		Instance = inInstance;
	}

	/// <summary>
	/// Attempts to find a queue family index that supports the required <see cref="VkQueueFlags"/>.
	/// </summary>
	public unsafe int GetFirstQueueFamilyWithFlag(VkQueueFlags flag)
	{
        // Two-step query: the count sizes a pooled buffer, then the family properties are written
        // into it.
        var queueCount = this.GetQueueFamilyProperties_Count();

		// SpanOwner rents from a shared pool and returns the buffer when the using block ends,
		// including on the early return.
		using (var span = SpanOwner<VkQueueFamilyProperties>.Allocate(queueCount))
		{
			this.GetQueueFamilyProperties_Write(span.Span);
			for (var familyIndex = 0; familyIndex < span.Length; ++familyIndex)
			{
				// HasFlag needs every bit of flag, so a combined flag only matches families that
				// offer all of its bits. The lowest index wins, and -1 means none matched.
				if (span.Span[familyIndex].QueueFlags.HasFlag(flag))
					return familyIndex;
			}

			return -1;
		}
	}

    /// <summary>
    /// Finds the index of a memory type allowed by the filter that has all required properties.
    /// </summary>
    /// <exception cref="Exception"></exception>
    public unsafe int FindMemoryType(int memoryTypeFilter, VkMemoryPropertyFlags requiredProperties)
    {
        var memProps = this.GetMemoryProperties();

        // Bit i of memoryTypeFilter allows type i. For example, a filter of 0b0101 lets only types
        // 0 and 2 be checked.
        for (var i = 0; i < memProps.MemoryTypeCount; i++)
        {
            var           supported = 1 << i;
            var isSupported = (memoryTypeFilter & supported) != 0;

            if (isSupported)
            {
                var memoryFlags = memProps.MemoryTypes[i].PropertyFlags;
                // Extra flags on the type are allowed. An empty requiredProperties matches the
                // first allowed type.
                var supportsRequiredFlags = (memoryFlags & requiredProperties) == requiredProperties;

                if (supportsRequiredFlags)
                {
                    return i;
                }
            }
        }

        // Reached when no allowed type has every required flag, which includes a filter of zero.
        throw new Exception("failed to find suitable memory type!");
    }
    
    /// <summary>
    /// Picks an allowed type that has all required flags. It returns the first type that also has
    /// every preferred flag; otherwise it takes the one with the most preferred flags, the earliest
    /// on ties because the comparison is strict.
    /// </summary>
    public unsafe int FindMemoryType(int memoryTypeFilter, VkMemoryPropertyFlags requiredProperties, VkMemoryPropertyFlags preferredProperties)
    {
        var memProps = this.GetMemoryProperties();

        var memoryTypeCount = memProps.MemoryTypeCount;
        var chosenMemoryType = -1;
        // Starting at -1 lets a qualifying type with no preferred flags still be chosen.
        var bestPreferredFlagCount = -1;

        for (var i = 0; i < memoryTypeCount; i++)
        {
            var memoryTypeBit  = 1 << i;
            if ((memoryTypeFilter & memoryTypeBit) == 0)
                continue;

            var memoryFlags    = memProps.MemoryTypes[i].PropertyFlags;
            var hasRequired    = (memoryFlags & requiredProperties) == requiredProperties;
            if (!hasRequired)
                continue;

            var preferredMatched = memoryFlags & preferredProperties;
            if (preferredMatched == preferredProperties)
            {
                return i;
            }
            else
            {
                // Example: with preferred A|B|C, a type that has A and C counts 2 and replaces an
                // earlier type that had only B.
                var preferredFlagCount = BitOperations.PopCount((ulong) (int)preferredMatched);
                if (preferredFlagCount > bestPreferredFlagCount)
                {
                    chosenMemoryType = i;
                    bestPreferredFlagCount = preferredFlagCount;
                }
            }
        }

        // Still -1 only when no allowed type had all required flags.
        if (chosenMemoryType == -1)
        {
            throw new Exception("failed to find suitable memory type!");
        }

        return chosenMemoryType;
    }

    /// <summary>
    /// Check if the physical device supports a given extension (VK_KHR_SWAPCHAIN_EXTENSION_NAME)
    /// </summary>
    public bool SupportsExtension(ReadOnlySpan<byte> utf8Name)
    {
        // Linear scan comparing whole byte sequences, so length and case must match exactly. The
        // string set is not built.
        foreach (var extensionName in ExtensionNamesUtf8)
        {
            if (utf8Name.SequenceEqual(extensionName))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Check if the physical device supports a given extension (VK_KHR_SWAPCHAIN_EXTENSION_NAME)
    /// </summary>
    public bool SupportsExtension(string extension)
        => ExtensionNames.Contains(extension);

    public Device CreateDevice(Device.CreateInfo createInfo)
        => new Device(this, createInfo);
    
    public VkPhysicalDevice Handle { get; init; }
    /// <summary>
    /// Returns the instance's table by reference, so every physical device of that instance reads
    /// the same table.
    /// </summary>
    public ref VkInstance.FunctionTable PInvoke 
        => ref Instance.PInvoke;
    
    public bool IsNull()
        => Handle.IsNull();
    
    // IVulkanHandle implementation
    public VkObjectType VkObjectType => Handle.VkObjectType;
    public nint VkHandle => Handle.VkHandle;
    
    public static implicit operator VkPhysicalDevice(PhysicalDevice physicalDevice) 
        => physicalDevice.Handle;
}
