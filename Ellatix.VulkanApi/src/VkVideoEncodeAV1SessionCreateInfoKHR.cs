/*
 * Optional AV1 encode session setting, where MaxLevel is applied only when UseMaxLevel is true.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1SessionCreateInfoKHR
{
    /// <summary>
    /// Create with new() rather than default so that sType is set.
    /// </summary>
    public VkVideoEncodeAV1SessionCreateInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1SessionCreateInfoKHR;
    public void* Next;
    public Bool32 UseMaxLevel;
    public StdVideoAV1Level MaxLevel;
}
