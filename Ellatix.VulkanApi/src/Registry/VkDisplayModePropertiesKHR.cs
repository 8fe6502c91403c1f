/*
 * An 8-byte mode handle followed by the 12-byte parameters, ending at 20 and padded to 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkDisplayModePropertiesKHR
{
    [FieldOffset(0)] public VkDisplayModeKHR DisplayMode;
    [FieldOffset(8)] public VkDisplayModeParametersKHR Parameters;
}
