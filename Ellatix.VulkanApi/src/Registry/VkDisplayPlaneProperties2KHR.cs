/*
 * Tagged wrapper whose 16-byte inner plane properties start right after the header, giving 32
 * bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkDisplayPlaneProperties2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayPlanePropertiesKHR DisplayPlaneProperties;

    /// <summary>
    /// The constructor stamps the tag; structs made by default(...) do not run it.
    /// </summary>
    public VkDisplayPlaneProperties2KHR()
    {
        sType = VkStructureType.DisplayPlaneProperties2KHR;
    }
}
