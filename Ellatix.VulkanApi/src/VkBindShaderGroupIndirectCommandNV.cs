using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// A single four-byte index with no header.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct VkBindShaderGroupIndirectCommandNV
{
    /// <summary>UInt32.</summary>
    [FieldOffset(0)] public int GroupIndex;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkBindShaderGroupIndirectCommandNV()
    {
        // Zero selects the first group.
        GroupIndex = 0;
    }
}
