/*
 * Native 32-byte header that points to an array of VkLayerSettingEXT entries, with SettingCount
 * giving how many entries it holds. The constructor starts both at zero and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkLayerSettingsCreateInfoEXT
{
    public unsafe VkLayerSettingsCreateInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.SettingCount = default;
        this.Settings = default;

        this.sType = VkStructureType.LayerSettingsCreateInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int SettingCount;

    [FieldOffset(24)]
    public unsafe VkLayerSettingEXT* Settings;
}
