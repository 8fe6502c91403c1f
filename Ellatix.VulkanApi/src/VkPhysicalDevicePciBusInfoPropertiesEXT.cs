/*
 * Holds the PCI domain, bus, device and function numbers of a physical device as four consecutive
 * ints that exactly fill bytes 16 to 31, so the 32-byte layout has no padding. All start at zero,
 * which is also a valid bus address, so zero alone does not show that the query ran.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePCIBusInfoPropertiesEXT.adoc">VkPhysicalDevicePCIBusInfoPropertiesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePCIBusInfoPropertiesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDevicePciBusInfoPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)]
    public int PciDomain;
    [FieldOffset(20)]
    public int PciBus;
    [FieldOffset(24)]
    public int PciDevice;
    [FieldOffset(28)]
    public int PciFunction;

    public VkPhysicalDevicePciBusInfoPropertiesEXT()
    {
        Next = null;
        PciDomain = 0;
        PciBus = 0;
        PciDevice = 0;
        PciFunction = 0;
        sType = VkStructureType.PhysicalDevicePciBusInfoPropertiesEXT;
    }
}
