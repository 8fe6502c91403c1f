/*
 * Lays out HDR metadata to match the native 64-byte struct: the header, four 8-byte color points
 * at 16 to 47, then four floats at 48 to 63.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkHdrMetadataEXT
{
    /// <summary>
    /// Only the constructor sets this field, so default(VkHdrMetadataEXT) and new array elements
    /// skip it and keep the zero value.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkXYColorEXT DisplayPrimaryRed;
    [FieldOffset(24)] public VkXYColorEXT DisplayPrimaryGreen;
    [FieldOffset(32)] public VkXYColorEXT DisplayPrimaryBlue;
    [FieldOffset(40)] public VkXYColorEXT WhitePoint;
    [FieldOffset(48)] public float MaxLuminance;
    [FieldOffset(52)] public float MinLuminance;
    [FieldOffset(56)] public float MaxContentLightLevel;
    [FieldOffset(60)] public float MaxFrameAverageLightLevel;

    public VkHdrMetadataEXT()
    {
        sType = VkStructureType.HdrMetadataEXT;
    }
}
