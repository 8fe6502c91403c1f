using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Read a value field only when its bit in HasFlags is set, for example Width only with HasWidth. A
/// zero value cannot signal absence, because 0 is a valid SelectionUserData. StorageId ends at
/// 0x34, so the 56-byte size includes trailing padding, and 0x0C to 0x0F pad the 8-byte
/// SelectionUserData.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiNextItemData
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiNextItemDataFlags HasFlags; // Mask of field that are valid
    /* 0x04 */ [FieldOffset(0x4)] public ImGuiItemFlags ItemFlags; // Currently only tested/used for ImGuiItemFlags_AllowOverlap and ImGuiItemFlags_HasSelectionUserData. When specifying ImGuiItemFlags_HasSelectionUserData caller needs to ALSO submit SelectionUserData.
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiID FocusScopeId; // Set by SetNextItemSelectionUserData()
    /* 0x10 */ [FieldOffset(0x10)] public ulong SelectionUserData; // Set by SetNextItemSelectionUserData() (note that NULL/0 is available as a valid value, we use flags to indicate a value is stored)
    /* 0x18 */ [FieldOffset(0x18)] public float Width; // Set by SetNextItemWidth()
    /* 0x1C */ [FieldOffset(0x1C)] public ImGuiKeyChord Shortcut; // Set by SetNextItemShortcut()
    /* 0x20 */ [FieldOffset(0x20)] public ImGuiInputFlags ShortcutFlags; // Set by SetNextItemShortcut()
    /* 0x24 */ [FieldOffset(0x24)] public Bool8 OpenVal; // Set by SetNextItemOpen()
    /* 0x25 */ [FieldOffset(0x25)] public byte OpenCond; // Set by SetNextItemOpen()
    /* 0x26 */ [FieldOffset(0x26)] public ImGuiDataTypeStorage RefVal; // Not exposed yet, for ImGuiInputTextFlags_ParseEmptyAsRefVal
    /* 0x30 */ [FieldOffset(0x30)] public ImGuiID StorageId; // Set by SetNextItemStorageID()
}
