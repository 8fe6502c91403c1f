/*
 * Holds two booleans and one signed count behind the tag and chain pointer. All three are 4 bytes,
 * packed at 16, 20 and 24, and the 32-byte size adds 4 bytes of trailing padding.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)32)]
public struct VkPhysicalDeviceMaintenance6Properties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 BlockTexelViewCompatibleMultipleLayers;

    /// <summary>
    /// The offsets leave each Bool32 a 4-byte slot, so this int sits between the two booleans with
    /// no padding. The constructor's literal 0 equals the int default.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(20)]
    public int MaxCombinedImageSamplerDescriptorCount;

    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public Bool32 FragmentShadingRateClampCombinerInputs;

    public unsafe VkPhysicalDeviceMaintenance6Properties()
    {
        Next = null;
        BlockTexelViewCompatibleMultipleLayers = default;
        MaxCombinedImageSamplerDescriptorCount = 0;
        FragmentShadingRateClampCombinerInputs = default;
        sType = VkStructureType.PhysicalDeviceMaintenance6Properties;
    }
}
