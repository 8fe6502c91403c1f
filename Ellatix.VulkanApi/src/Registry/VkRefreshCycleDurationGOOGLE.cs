/*
 * An 8-byte block holding one pointer-sized refresh duration at offset 0.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkRefreshCycleDurationGOOGLE
{
    [FieldOffset(0)] public nint RefreshDuration;
}
