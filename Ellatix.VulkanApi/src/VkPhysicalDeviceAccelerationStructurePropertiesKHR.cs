/*
 * Reports acceleration structure limits. Three 8-byte maximum counts sit at offsets 16, 24 and 32,
 * followed by four 4-byte descriptor limits and a 4-byte alignment from offset 40 to 59. The 60
 * bytes round up to 64. In Vulkan a properties record like this is filled by the implementation
 * when queried.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_acceleration_structure
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=64)]
public unsafe struct VkPhysicalDeviceAccelerationStructurePropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxGeometryCount"/>
    [FieldOffset(16)] public nint MaxGeometryCount;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxInstanceCount"/>
    [FieldOffset(24)] public nint MaxInstanceCount;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxPrimitiveCount"/>
    [FieldOffset(32)] public nint MaxPrimitiveCount;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxPerStageDescriptorAccelerationStructures"/>
    [FieldOffset(40)] public int MaxPerStageDescriptorAccelerationStructures;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxPerStageDescriptorUpdateAfterBindAccelerationStructures"/>
    [FieldOffset(44)] public int MaxPerStageDescriptorUpdateAfterBindAccelerationStructures;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxDescriptorSetAccelerationStructures"/>
    [FieldOffset(48)] public int MaxDescriptorSetAccelerationStructures;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MaxDescriptorSetUpdateAfterBindAccelerationStructures"/>
    [FieldOffset(52)] public int MaxDescriptorSetUpdateAfterBindAccelerationStructures;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructurePropertiesKHR.MinAccelerationStructureScratchOffsetAlignment"/>
    [FieldOffset(56)] public int MinAccelerationStructureScratchOffsetAlignment;

    /// <summary>
    /// Every limit starts at zero, so reading these fields before the struct is filled gives zero
    /// rather than a real limit.
    /// </summary>
    public VkPhysicalDeviceAccelerationStructurePropertiesKHR()
    {
        Next = null;
        // The three maximum counts are nint and take 8 bytes each, which the offsets 16, 24 and 32
        // depend on.
        MaxGeometryCount = 0;
        MaxInstanceCount = 0;
        MaxPrimitiveCount = 0;
        MaxPerStageDescriptorAccelerationStructures = 0;
        MaxPerStageDescriptorUpdateAfterBindAccelerationStructures = 0;
        MaxDescriptorSetAccelerationStructures = 0;
        MaxDescriptorSetUpdateAfterBindAccelerationStructures = 0;
        MinAccelerationStructureScratchOffsetAlignment = 0;
        sType = VkStructureType.PhysicalDeviceAccelerationStructurePropertiesKHR;
    }
}
