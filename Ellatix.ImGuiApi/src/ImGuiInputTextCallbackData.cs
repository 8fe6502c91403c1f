/*
 * Exposes text-input callback state at native 64-byte offsets, so a callback can read the event
 * and change the buffer, cursor and selection in place through the pointer it receives.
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

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct ImGuiInputTextCallbackData
{
    [FieldOffset(0)] public ImGuiContextPtr Ctx;
    [FieldOffset(8)] public ImGuiInputTextFlags EventFlag;
    [FieldOffset(12)] public ImGuiInputTextFlags Flags;
    [FieldOffset(16)] public nint UserData;
    [FieldOffset(24)] public uint EventChar;
    [FieldOffset(28)] public ImGuiKey EventKey;
    [FieldOffset(32)] public Ptr<byte> Buf;
    [FieldOffset(40)] public int BufTextLen;
    [FieldOffset(44)] public int BufSize;
    /// <summary>
    /// Bool8 keeps this flag one byte wide; bytes 49 to 51 pad CursorPos out to offset 52.
    /// </summary>
    [FieldOffset(48)] public Bool8 BufDirty;
    [FieldOffset(52)] public int CursorPos;
    [FieldOffset(56)] public int SelectionStart;
    [FieldOffset(60)] public int SelectionEnd;
}
