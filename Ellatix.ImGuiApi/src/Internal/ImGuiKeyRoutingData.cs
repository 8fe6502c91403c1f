using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

// Routing table entry (sizeof() == 16 bytes)
// @[Internal]
// Routing table entry (sizeof() == 16 bytes)
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiKeyRoutingData
{
    /* 0x00 */ [FieldOffset(0x0)] public short NextEntryIndex;          // Next entry index (cold data)
    /* 0x02 */ [FieldOffset(0x2)] public ushort Mods;                   // Technically we'd only need 4-bits and ImGuiKey has enough room so we could store the count and genuinely packed up to 5 entries in the union..
    /* 0x04 */ [FieldOffset(0x4)] public byte RoutingCurrScore;         // [DEBUG] For debug display
    /* 0x05 */ [FieldOffset(0x5)] public byte RoutingNextScore;         // [DEBUG] For debug display
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiID RoutingCurr;
    /* 0x0C */ [FieldOffset(0xc)] public ImGuiID RoutingNext;
}
