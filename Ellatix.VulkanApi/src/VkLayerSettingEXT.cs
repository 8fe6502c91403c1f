/*
 * Native 32-byte description of one setting. It holds two byte-string pointers, a type tag, a
 * count, and an untyped Values pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkLayerSettingEXT
{
    public unsafe VkLayerSettingEXT()
    {
        // Trivial fields.
        this.LayerName = default;
        this.SettingName = default;
        this.Type = default;
        this.ValueCount = default;
        this.Values = default;
    }

    [FieldOffset(0)]
    public unsafe byte* LayerName;

    [FieldOffset(8)]
    public unsafe byte* SettingName;

    [FieldOffset(16)]
    public VkLayerSettingTypeEXT Type;

    /// <summary>
    /// This packs against Type at 16 to 19, so Values starts at 24 with no padding.
    /// </summary>
    [FieldOffset(20)]
    public int ValueCount;

    [FieldOffset(24)]
    public unsafe void* Values;
}
