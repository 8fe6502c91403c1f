using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// ReloadSelectionEnd ends at 0x74, so the 120-byte (0x78) size includes 4 trailing padding bytes,
/// and 0x1C to 0x1F pad TextSrc to 8-byte alignment. Offsets must match the native layout because
/// Stb and TextSrc are pointer fields. TextLen counts bytes, not characters: "é" is 2 UTF-8 bytes,
/// so TextLen becomes 2 while TextA.Size stays the buffer capacity.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
public struct ImGuiInputTextState
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiContextPtr Ctx; // parent UI context (cannot be null when active)
    /* 0x08 */ [FieldOffset(0x8)] public Ptr<ImStbTexteditState> Stb; // state for stb_textedit.h
    /* 0x10 */ [FieldOffset(0x10)] public ImGuiInputTextFlags Flags; // copy of InputText() flags. may be used to check if e.g. ImGuiInputTextFlags_Password is set.
    /* 0x14 */ [FieldOffset(0x14)] public ImGuiID ID; // widget id owning the text state
    /* 0x18 */ [FieldOffset(0x18)] public int TextLen; // UTF-8 length of the string in TextA (in bytes)
    /* 0x20 */ [FieldOffset(0x20)] public Ptr<byte> TextSrc; // Original text buffer that was passed to the widget. Only valid in the .want_reload_user_buf branch within InputText(). Do not access otherwise!
    /* 0x28 */ [FieldOffset(0x28)] public ImVector<byte> TextA; // main UTF8 buffer. TextA.Size is a buffer size! TextLen is the string length. TextA.Size == BufCapacity.
    /* 0x38 */ [FieldOffset(0x38)] public ImVector<byte> TextToRevertTo; // value to revert to when pressing Escape = backup of end-user buffer at the time of focus (in UTF-8, unaltered)
    /* 0x48 */ [FieldOffset(0x48)] public ImVector<byte> CallbackTextBackup; // temporary storage for callback to support automatic reconcile of undo-stack
    /* 0x58 */ [FieldOffset(0x58)] public int BufCapacity; // end-user buffer capacity
    /* 0x5C */ [FieldOffset(0x5C)] public float2 Scroll; // horizontal offset (managed manually) + vertical scrolling (pulled from child window's own Scroll.Y)
    /* 0x64 */ [FieldOffset(0x64)] public float CursorAnim; // timer for cursor blink, reset on every user action so the cursor reappears immediately
    /* 0x68 */ [FieldOffset(0x68)] public Bool8 CursorFollow; // set when we want scrolling to follow the current cursor position (not always!)
    /* 0x69 */ [FieldOffset(0x69)] public Bool8 SelectedAllMouseLock; // after a double-click to select all, we ignore further mouse drags to update selection
    /* 0x6A */ [FieldOffset(0x6A)] public Bool8 Edited; // edited this frame
    /* 0x6B */ [FieldOffset(0x6B)] public Bool8 WantReloadUserBuf; // force a reload of user buf so it may be modified externally. may be automatic in future version.
    /* 0x6C */ [FieldOffset(0x6C)] public int ReloadSelectionStart;
    /* 0x70 */ [FieldOffset(0x70)] public int ReloadSelectionEnd;
}
