/*
 * Fixed 260-byte record made of a 256-byte inline name buffer plus a 4-byte version at offset 256.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExtensionProperties
[StructLayout(LayoutKind.Explicit, Size = 260)]
public struct VkExtensionProperties
{
    [FieldOffset(0)]
    public unsafe fixed byte ExtensionName[256];

    [FieldOffset(256)]
    public int SpecVersion = default;

    public VkExtensionProperties() { }
}
