/*
 * Fixed-layout Vulkan device group record with a count, an inline block of device handles and a
 * subset allocation flag, tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGroupProperties" />
[StructLayout(LayoutKind.Explicit, Size = 288)]
public struct VkPhysicalDeviceGroupProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int PhysicalDeviceCount;

    /// <summary>
    /// Occupies 256 bytes, from 24 to 280; only the first PhysicalDeviceCount handles in it are
    /// meaningful.
    /// </summary>
    [FieldOffset(24)]
    public VkPhysicalDevice_32 PhysicalDevices;

    [FieldOffset(280)]
    public Bool32 SubsetAllocation;

    public VkPhysicalDeviceGroupProperties() => sType = VkStructureType.PhysicalDeviceGroupProperties;
}
