/*
 * 44-byte layout. Seven ints fill bytes 0 to 27, two seven-byte arrays fill 28 to 41, and two
 * trailing bytes pad the size to 44.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 44)]
public partial struct StdVideoH265DecPicBufMgr
{
    [FieldOffset(0)] public unsafe fixed int MaxLatencyIncreasePlus1[7];
    [FieldOffset(28)] public unsafe fixed byte MaxDecPicBufferingMinus1[7];
    [FieldOffset(35)] public unsafe fixed byte MaxNumReorderPics[7];
}
