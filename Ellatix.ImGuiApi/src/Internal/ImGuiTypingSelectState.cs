using System.Runtime.InteropServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

// ImGuiTypingSelectState: Storage for GetTypingSelectRequest()

[StructLayout(LayoutKind.Explicit, Size = 104)]
public unsafe struct ImGuiTypingSelectState
{
    /// <summary>
    /// The 24-byte request occupies bytes 0 to 24. The inline search buffer follows immediately
    /// after it.
    /// </summary>
    [FieldOffset(0)] public ImGuiTypingSelectRequest Request;             // User-facing data
    /// <summary>
    /// Inline 64-byte buffer at bytes 24 to 88; later offsets are written as 64 + 24 and onward to
    /// match this.
    /// </summary>
    [FieldOffset(24)] public fixed byte SearchBuffer[64];
    [FieldOffset(64*1+24)] public ImGuiID FocusScope;
    [FieldOffset(64*1+28)] public int LastRequestFrame;
    [FieldOffset(64*1+32)] public float LastRequestTime;
    /// <summary>
    /// Byte 100. The struct size of 104 leaves 3 bytes of trailing padding.
    /// </summary>
    [FieldOffset(64*1+36)] public Bool8 SingleCharModeLock;              // After a certain single char repeat count we enforce single char lock (e.g. lock after aaaxxx)
}
