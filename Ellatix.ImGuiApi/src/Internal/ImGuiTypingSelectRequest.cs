/*
 * 24-byte request block, embedded at byte 0 of ImGuiTypingSelectState. The 8-byte SearchBuffer
 * pointer comes before three single-byte fields at bytes 16 to 18.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct ImGuiTypingSelectRequest
{
    [FieldOffset(0)]  public ImGuiTypingSelectFlags Flags;            // Flags passed to GetTypingSelectRequest()
    [FieldOffset(4)]  public int SearchBufferLen;         // Size of SearchBuffer.
    [FieldOffset(8)]  public Ptr<byte> SearchBuffer;
    [FieldOffset(16)] public Bool8 SelectRequest;
    [FieldOffset(17)] public Bool8 SingleCharMode;
    [FieldOffset(18)] public sbyte SingleCharSize;
}
