/*
 * Receives five flags about how pipeline binaries and the driver's internal cache behave, laid out
 * 4 bytes apart from 16 to 32 with 4 bytes of tail padding to reach 40. The constructor clears
 * them all, so a freshly made record reports no cache support until a query fills it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineBinaryPropertiesKHR.adoc">VkPhysicalDevicePipelineBinaryPropertiesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineBinaryPropertiesKHR.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDevicePipelineBinaryPropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PipelineBinaryInternalCache;
    [FieldOffset(20)] public Bool32 PipelineBinaryInternalCacheControl;
    [FieldOffset(24)] public Bool32 PipelineBinaryPrefersInternalCache;
    [FieldOffset(28)] public Bool32 PipelineBinaryPrecompiledInternalCache;
    [FieldOffset(32)] public Bool32 PipelineBinaryCompressedData;

    /// <summary>
    /// The tag is set after the fields, but the order has no effect here because nothing in the
    /// constructor reads them.
    /// </summary>
    public VkPhysicalDevicePipelineBinaryPropertiesKHR()
    {
        Next = null;
        PipelineBinaryInternalCache = default;
        PipelineBinaryInternalCacheControl = default;
        PipelineBinaryPrefersInternalCache = default;
        PipelineBinaryPrecompiledInternalCache = default;
        PipelineBinaryCompressedData = default;
        sType = VkStructureType.PhysicalDevicePipelineBinaryPropertiesKHR;
    }
}
