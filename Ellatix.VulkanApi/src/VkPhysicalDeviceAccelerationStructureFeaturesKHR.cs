/*
 * Lists five acceleration structure feature flags after the sType and Next header, as Bool32
 * values at offsets 16 through 32. That is 16 + 5 × 4 = 36 bytes, padded to 40.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_acceleration_structure
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=40)]
public unsafe struct VkPhysicalDeviceAccelerationStructureFeaturesKHR
{
    /// <summary>
    /// Only this constructor sets it, and only code in this library can see it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Points to the next structure in a chain. It starts as null, which ends the chain here.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructureFeaturesKHR.AccelerationStructure"/>
    [FieldOffset(16)] public Bool32 AccelerationStructure;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructureFeaturesKHR.AccelerationStructureCaptureReplay"/>
    [FieldOffset(20)] public Bool32 AccelerationStructureCaptureReplay;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructureFeaturesKHR.AccelerationStructureIndirectBuild"/>
    [FieldOffset(24)] public Bool32 AccelerationStructureIndirectBuild;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructureFeaturesKHR.AccelerationStructureHostCommands"/>
    [FieldOffset(28)] public Bool32 AccelerationStructureHostCommands;

    /// <inheritdoc cref="VkPhysicalDeviceAccelerationStructureFeaturesKHR.DescriptorBindingAccelerationStructureUpdateAfterBind"/>
    [FieldOffset(32)] public Bool32 DescriptorBindingAccelerationStructureUpdateAfterBind;

    /// <summary>
    /// Every flag starts at zero, which is false.
    /// </summary>
    public VkPhysicalDeviceAccelerationStructureFeaturesKHR()
    {
        Next = null;
        AccelerationStructure = default;
        AccelerationStructureCaptureReplay = default;
        AccelerationStructureIndirectBuild = default;
        AccelerationStructureHostCommands = default;
        DescriptorBindingAccelerationStructureUpdateAfterBind = default;
        sType = VkStructureType.PhysicalDeviceAccelerationStructureFeaturesKHR;
    }
}
