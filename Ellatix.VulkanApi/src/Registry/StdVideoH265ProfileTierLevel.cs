/*
 * 12-byte layout with the flags word at 0, the profile enum at 4 and the level enum at 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct StdVideoH265ProfileTierLevel
{
    [FieldOffset(0)] public StdVideoH265ProfileTierLevelFlags Flags;
    [FieldOffset(4)] public StdVideoH265ProfileIdc GeneralProfileIdc;
    [FieldOffset(8)] public StdVideoH265LevelIdc GeneralLevelIdc;
}
