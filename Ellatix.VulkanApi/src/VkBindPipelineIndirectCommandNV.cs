using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Only an eight-byte device address; no type tag or chain pointer.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkBindPipelineIndirectCommandNV
{
    [FieldOffset(0)] public VkDeviceAddress PipelineAddress;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindPipelineIndirectCommandNV()
    {
        // A zero address means no pipeline is given.
        PipelineAddress = default(VkDeviceAddress);
    }
}
