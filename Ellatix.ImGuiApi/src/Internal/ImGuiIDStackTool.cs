/*
 * Holds a frame number, a stack level, a query ID, a vector of per-level results, a copy flag with
 * a timestamp and a 16-byte text buffer, in 56 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiIDStackTool
{
    [NativeTypeName("int")]
    [FieldOffset(0)]
    public int LastActiveFrame;

    [NativeTypeName("int")]
    [FieldOffset(4)]
    public int StackLevel;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(8)]
    public ImGuiID QueryId;

    /// <summary>
    /// Results starts at 16, leaving 12 to 16 as padding.
    /// </summary>
    [FieldOffset(16)]
    public ImVector<ImGuiStackLevelInfo> Results;

    [NativeTypeName("bool")]
    [FieldOffset(32)]
    public Bool8 CopyToClipboardOnCtrlC;

    [FieldOffset(36)]
    public float CopyToClipboardLastTime;

    [FieldOffset(40)]
    public ImGuiTextBuffer ResultPathBuf;
}
