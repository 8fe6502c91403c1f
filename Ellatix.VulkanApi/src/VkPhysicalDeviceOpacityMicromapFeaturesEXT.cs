/*
 * Holds three micromap feature flags in the native layout, with the tag at 0, the chain pointer at
 * 8 and the flags at 16, 20 and 24. The 32-byte size leaves four bytes of tail padding, so
 * elements in an array stay 8-byte aligned.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceOpacityMicromapFeaturesEXT.adoc">VkPhysicalDeviceOpacityMicromapFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceOpacityMicromapFeaturesEXT.adoc[]
/// </para>
/// </remarks>
/// <seealso cref="VkPhysicalDeviceOpacityMicromapFeaturesKHR"/>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceOpacityMicromapFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 Micromap;
    [FieldOffset(20)] public Bool32 MicromapCaptureReplay;
    [FieldOffset(24)] public Bool32 MicromapHostCommands;

    /// <summary>
    /// All flags start at their default, so the caller turns on only the ones it wants before
    /// passing the struct on.
    /// </summary>
    public VkPhysicalDeviceOpacityMicromapFeaturesEXT()
    {
        Next = null;
        Micromap = default;
        MicromapCaptureReplay = default;
        MicromapHostCommands = default;
        sType = VkStructureType.PhysicalDeviceOpacityMicromapFeaturesEXT;
    }
}
