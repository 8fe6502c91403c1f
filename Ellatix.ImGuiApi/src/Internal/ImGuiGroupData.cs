/*
 * Saves a window ID with cursor positions, indent, offsets, line size and several one-byte flags
 * in 56 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiGroupData
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID WindowID;

    /// <summary>
    /// The 2D vectors at 4, 12 and 20 follow the ID with no padding.
    /// </summary>
    [NativeTypeName("ImVec2")]
    [FieldOffset(4)]
    public float2 BackupCursorPos;

    [NativeTypeName("ImVec2")]
    [FieldOffset(12)]
    public float2 BackupCursorMaxPos;

    [NativeTypeName("ImVec2")]
    [FieldOffset(20)]
    public float2 BackupCursorPosPrevLine;

    [FieldOffset(28)]
    public float BackupIndent;

    [FieldOffset(32)]
    public float BackupGroupOffset;

    [NativeTypeName("ImVec2")]
    [FieldOffset(36)]
    public float2 BackupCurrLineSize;

    [FieldOffset(44)]
    public float BackupCurrLineTextBaseOffset;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(48)]
    public ImGuiID BackupActiveIdIsAlive;

    /// <summary>
    /// The four flags at 52 to 55 fill the last bytes, so the struct has no trailing padding.
    /// </summary>
    [NativeTypeName("bool")]
    [FieldOffset(52)]
    public Bool8 BackupDeactivatedIdIsAlive;

    [NativeTypeName("bool")]
    [FieldOffset(53)]
    public Bool8 BackupHoveredIdIsAlive;

    [NativeTypeName("bool")]
    [FieldOffset(54)]
    public Bool8 BackupIsSameLine;

    [NativeTypeName("bool")]
    [FieldOffset(55)]
    public Bool8 EmitItem;
}
