/*
 * Names a counter by block type, block instance and event ID, as three packed 4-byte fields
 * totalling 12 bytes with no sType header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing GPA performance counter.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkGpaPerfCounterAMD
{
    [FieldOffset(0)] public VkGpaPerfBlockAMD BlockType;
    [FieldOffset(4)] public int BlockInstance;
    [FieldOffset(8)] public int EventID;

    public VkGpaPerfCounterAMD()
    {
    }
}
