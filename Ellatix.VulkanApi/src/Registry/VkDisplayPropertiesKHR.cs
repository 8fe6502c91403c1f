/*
 * Display description: a handle at 0, a byte pointer to a name at 8, two extents, a transform mask
 * and two Bool32 flags. The last flag ends at 44, and the size is padded to 48.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkDisplayPropertiesKHR
{
    [FieldOffset(0)] public VkDisplayKHR Display;
    [FieldOffset(8)] public unsafe byte* DisplayName;
    [FieldOffset(16)] public VkExtent2D PhysicalDimensions;
    [FieldOffset(24)] public VkExtent2D PhysicalResolution;
    [FieldOffset(32)] public VkSurfaceTransformFlagsKHR SupportedTransforms;
    [FieldOffset(36)] public Bool32 PlaneReorderPossible;
    [FieldOffset(40)] public Bool32 PersistentContent;
}
