using System.Runtime.InteropServices;
using Ellatix.Pointers;
using InlineArrays = Ellatix.ImGuiApi.Internal.InlineArrays;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>Localization entry format for insertion with ImGui::LocalizeRegisterEntries()</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiLocEntry
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiLocKey Key;
    /* 0x08 */ [FieldOffset(0x8)] public Ptr<byte> Text;
}
