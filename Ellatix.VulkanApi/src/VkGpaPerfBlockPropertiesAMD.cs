/*
 * Holds seven 4-byte fields packed back to back into exactly 28 bytes, with no sType or Next
 * header.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure containing properties of a GPA performance block.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct VkGpaPerfBlockPropertiesAMD
{
    [FieldOffset(0)] public VkGpaPerfBlockAMD BlockType;
    [FieldOffset(4)] public VkFlags Flags;
    [FieldOffset(8)] public int InstanceCount;
    [FieldOffset(12)] public int MaxEventID;
    [FieldOffset(16)] public int MaxGlobalOnlyCounters;
    [FieldOffset(20)] public int MaxGlobalSharedCounters;
    [FieldOffset(24)] public int MaxStreamingCounters;

    /// <summary>
    /// The empty constructor leaves every field at zero.
    /// </summary>
    public VkGpaPerfBlockPropertiesAMD()
    {
    }
}
