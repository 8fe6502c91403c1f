using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// [Internal] Storage for overriding key owner/routing system. Allows setting SetKeyOwner() AFTER a call to Shortcut() or SetShortcutRouting().
/// This is currently only used internally by ImGuiMultiSelect, enabling CTRL+A, Delete, arrows, etc. for selection.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiKeyOwnerData // Storage for overriding key owner/routing system. Allows setting SetKeyOwner() AFTER a call to Shortcut() or SetShortcutRouting().
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiID OwnerCurr;
    /* 0x04 */ [FieldOffset(0x4)] public ImGuiID OwnerNext;
    /* 0x08 */ [FieldOffset(0x8)] public Bool8 LockThisFrame; // Reading this key requires explicit owner id (until end of frame). Set by ImGuiInputFlags_LockThisFrame.
    /* 0x09 */ [FieldOffset(0x9)] public Bool8 LockUntilRelease; // Reading this key requires explicit owner id (until key is released). Set by ImGuiInputFlags_LockUntilRelease. When this is true LockThisFrame is always true as well.
}
