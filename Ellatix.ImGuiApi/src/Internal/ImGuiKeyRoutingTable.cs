using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

// Routing table: maintain a desired owner for each possible key-chord (key + mods), and setup owner in NewFrame() when mods are matching.
// Stored in ImGuiContext.KeysRoutingTable (with a LastXXXFrame variable indicating when last value stored by SetKeyOwner() is valid)
// (this is sort of like a mini keyboard/shortcut routing system in particular as we always need a "next" value to handle 'fallback' routing, which tends to leak everywhere)
// - Using 1 byte for IndexFromKey[] (ImGuiKey_NamedKey_COUNT = 154). Could expand to U16 if needed.
// - We up to 16 entries (ImGuiKey_Mod_Mask_ = 0xF000) per mod combination. Could be 15 but this is convenient.
// This is a simplified version of a hash table, because we can afford it.
// sizeof() = 0x158
// @[Internal]
// Routing table: maintain a desired owner for each possible key-chord (key + mods), and setup owner in NewFrame() when mods are matching.
// Stored in ImGuiContext.KeysRoutingTable (with a LastXXXFrame variable indicating when last value stored by SetKeyOwner() is valid)
// (this is sort of like a mini keyboard/shortcut routing system in particular as we always need a "next" value to handle 'fallback' routing, which tends to leak everywhere)
// - Using 1 byte for IndexFromKey[] (ImGuiKey_NamedKey_COUNT = 154). Could expand to U16 if needed.
// - We up to 16 entries (ImGuiKey_Mod_Mask_ = 0xF000) per mod combination. Could be 15 but this is convenient.
// This is a simplified version of a hash table, because we can afford it.
// sizeof() = 0x158
[StructLayout(LayoutKind.Explicit, Size = 344)]
public struct ImGuiKeyRoutingTable
{
    /* 0x00 */ [FieldOffset(0x0)] public InlineArrays.short_155 Index; // Index of first entry in Entries[]
    /* 0x138 */ [FieldOffset(0x138)] public ImVector<ImGuiKeyRoutingData> Entries;
    /* 0x148 */ [FieldOffset(0x148)] public ImVector<ImGuiKeyRoutingData> EntriesNext; // Double-buffer to avoid reallocation (could use a shared buffer)
}
