using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// 56 bytes: SelectionUserData at 0x30 follows DistAxial directly, so there is no padding. RectRel
/// is window-relative, so it must be offset by the window position before it is compared with
/// screen-space rectangles.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiNavItemData
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiWindowPtr Window; // Init,Move    // Best candidate window (result->ItemWindow->RootWindowForNav == request->Window)
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiID ID; // Init,Move    // Best candidate item ID
    /* 0x0C */ [FieldOffset(0xc)] public ImGuiID FocusScopeId; // Init,Move    // Best candidate focus scope ID
    /* 0x10 */ [FieldOffset(0x10)] public floatRect RectRel; // Init,Move    // Best candidate bounding box in window relative space
    /* 0x20 */ [FieldOffset(0x20)] public ImGuiItemFlags ItemFlags; // ????,Move    // Best candidate item flags
    /* 0x24 */ [FieldOffset(0x24)] public float DistBox; //      Move    // Best candidate box distance to current NavId
    /* 0x28 */ [FieldOffset(0x28)] public float DistCenter; //      Move    // Best candidate center distance to current NavId
    /* 0x2C */ [FieldOffset(0x2C)] public float DistAxial; //      Move    // Best candidate axial distance to current NavId
    /* 0x30 */ [FieldOffset(0x30)] public ulong SelectionUserData; // ????,Init    // Best candidate SetNextItemSelectionUserData() value. Valid if ImGuiItemFlags_HasSelectionUserData is set.
}
