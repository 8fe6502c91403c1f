using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// [Internal] Storage for popups, stored in ImGuiContext. One per popup/modal/menu/tooltip stack depth.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiPopupData
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiID PopupId; // Set on OpenPopup()
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiWindowPtr Window; // Resolved on BeginPopup() - may stay unresolved if user never calls OpenPopup()
    /* 0x10 */ [FieldOffset(0x10)] public ImGuiWindowPtr RestoreNavWindow; // Set on OpenPopup(), a NavWindow that will be restored on popup close
    /* 0x18 */ [FieldOffset(0x18)] public int ParentNavLayer; // Resolved on BeginPopup(). Actually a ImGuiNavLayer type (declared later), left int to allow the structure to be defined early.
    /* 0x1C */ [FieldOffset(0x1c)] public int OpenFrameCount; // Set on OpenPopup()
    /* 0x20 */ [FieldOffset(0x20)] public ImGuiID OpenParentId; // Set on OpenPopup(), we need this to differentiate multiple menu sets from each others (e.g. inside menu bar vs loose menu items)
    /* 0x24 */ [FieldOffset(0x24)] public float2 OpenPopupPos; // Set on OpenPopup(), preferred popup position (typically == OpenMousePos when using mouse)
    /* 0x2C */ [FieldOffset(0x2c)] public float2 OpenMousePos; // Set on OpenPopup(), copy of mouse position at the time of opening popup
}
