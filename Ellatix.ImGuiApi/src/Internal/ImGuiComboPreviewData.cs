/*
 * Stores a preview rectangle with saved cursor positions, a saved line offset and a saved layout
 * type, packed into 48 bytes with no padding.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct ImGuiComboPreviewData
{
    [NativeTypeName("ImRect")]
    [FieldOffset(0)]
    public floatRect PreviewRect;

    [NativeTypeName("ImVec2")]
    [FieldOffset(16)]
    public float2 BackupCursorPos;

    [NativeTypeName("ImVec2")]
    [FieldOffset(24)]
    public float2 BackupCursorMaxPos;

    [NativeTypeName("ImVec2")]
    [FieldOffset(32)]
    public float2 BackupCursorPosPrevLine;

    [FieldOffset(40)]
    public float BackupPrevLineTextBaseOffset;

    /// <summary>
    /// BackupLayout takes the last 4 bytes, 44 to 48.
    /// </summary>
    [FieldOffset(44)]
    public ImGuiLayoutType BackupLayout;
}
