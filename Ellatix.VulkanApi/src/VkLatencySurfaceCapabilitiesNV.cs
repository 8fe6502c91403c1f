/*
 * Native 32-byte layout holding a count and a pointer to VkPresentModeKHR values. The constructor
 * starts both at zero and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkLatencySurfaceCapabilitiesNV
{
    public unsafe VkLatencySurfaceCapabilitiesNV()
    {
        // Trivial fields.
        this.Next = default;
        this.PresentModeCount = default;
        this.PresentModes = default;

        this.sType = VkStructureType.LatencySurfaceCapabilitiesNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Bytes 20 to 23 are padding, so PresentModes aligns at 24.
    /// </summary>
    [FieldOffset(16)]
    public int PresentModeCount;

    [FieldOffset(24)]
    public unsafe VkPresentModeKHR* PresentModes;
}
