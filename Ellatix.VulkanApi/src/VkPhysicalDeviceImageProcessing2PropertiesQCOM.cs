/*
 * Fixed-layout record that reports the largest block match window, chained through Next and tagged
 * by its constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageProcessing2PropertiesQCOM" />
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceImageProcessing2PropertiesQCOM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// An 8-byte VkExtent2D at 16 fills the record exactly to 24.
    /// </summary>
    [FieldOffset(16)]
    public VkExtent2D MaxBlockMatchWindow;

    public VkPhysicalDeviceImageProcessing2PropertiesQCOM() => sType = VkStructureType.PhysicalDeviceImageProcessing2PropertiesQCOM;
}
