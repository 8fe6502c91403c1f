/*
 * Holds one address-binding-report flag at offset 16, padded with 4 bytes to a 24-byte record.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_device_address_binding_report
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDeviceAddressBindingReportFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAddressBindingReportFeaturesEXT.ReportAddressBinding"/>
    [FieldOffset(16)] public Bool32 ReportAddressBinding;

    /// <summary>
    /// The flag starts at zero.
    /// </summary>
    public VkPhysicalDeviceAddressBindingReportFeaturesEXT()
    {
        Next = null;
        ReportAddressBinding = default;
        sType = VkStructureType.PhysicalDeviceAddressBindingReportFeaturesEXT;
    }
}
