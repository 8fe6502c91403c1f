using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing GPA session creation information.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkGpaSessionCreateInfoAMD
{
    /// <summary>
    /// One 8-byte session handle after the header gives the 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkGpaSessionAMD SecondaryCopySource;

    public VkGpaSessionCreateInfoAMD()
    {
        sType = VkStructureType.GpaSessionCreateInfoAMD;
    }
}
