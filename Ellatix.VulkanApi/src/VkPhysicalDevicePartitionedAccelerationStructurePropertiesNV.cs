/*
 * Receives the largest partition count the device allows for partitioned acceleration structures,
 * stored as a 32-bit int at offset 16 in a 24-byte record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePartitionedAccelerationStructurePropertiesNV.adoc">VkPhysicalDevicePartitionedAccelerationStructurePropertiesNV.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePartitionedAccelerationStructurePropertiesNV.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePartitionedAccelerationStructurePropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Zero until a properties query writes it, so read it only after the struct has been through
    /// such a query.
    /// </summary>
    [FieldOffset(16)] public int MaxPartitionCount;

    public VkPhysicalDevicePartitionedAccelerationStructurePropertiesNV()
    {
        Next = null;
        MaxPartitionCount = 0;
        sType = VkStructureType.PhysicalDevicePartitionedAccelerationStructurePropertiesNV;
    }
}
