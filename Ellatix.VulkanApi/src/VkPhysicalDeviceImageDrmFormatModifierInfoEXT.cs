/*
 * Fixed-layout input record that names a DRM format modifier, a sharing mode and a queue family
 * list for an image format query, tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceImageDrmFormatModifierInfoEXT" />
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceImageDrmFormatModifierInfoEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// In a 64-bit process this field occupies 8 bytes, from 16 to 24.
    /// </summary>
    [FieldOffset(16)]
    public nint DrmFormatModifier;

    [FieldOffset(24)]
    public VkSharingMode SharingMode;

    [FieldOffset(28)]
    public int QueueFamilyIndexCount;

    /// <summary>
    /// Points to QueueFamilyIndexCount indices; the struct holds only the address.
    /// </summary>
    [FieldOffset(32)]
    public unsafe int* QueueFamilyIndices;

    public VkPhysicalDeviceImageDrmFormatModifierInfoEXT() => sType = VkStructureType.PhysicalDeviceImageDrmFormatModifierInfoEXT;
}
