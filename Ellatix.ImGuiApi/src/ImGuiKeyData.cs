/*
 * Holds per-key state in a 16-byte native layout: a one-byte Down flag, then three floats at
 * offsets 4, 8 and 12, with bytes 1 to 3 as padding.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

using Ellatix.Pointers;
using Ellatix.Numerics;
using Ellatix.ImGuiApi.Internal;
using Ellatix.ImGuiApi.InlineArrays;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiKeyData
{
    [FieldOffset(0)] public Bool8 Down;
    [FieldOffset(4)] public float DownDuration;
    [FieldOffset(8)] public float DownDurationPrev;
    [FieldOffset(12)] public float AnalogValue;
}
