using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

// Legacy columns API (2020: prefer using Tables!)

/// Flags for ImGui::Columns() / BeginColumns()
[Flags]
public enum ImGuiOldColumnFlags
{
    None = 0,
    NoBorder = 1 << 0,   // Disable column dividers
    NoResize = 1 << 1,   // Disable resizing columns when clicking on the dividers
    NoPreserveWidths = 1 << 2,   // Disable column width preservation when adjusting columns
    NoForceWithinWindow = 1 << 3,   // Disable forcing columns to fit within window
    GrowParentContentsSize = 1 << 4,   // Restore pre-1.51 behavior of extending the parent window contents size but _without affecting the columns width at all_. Will eventually remove.
}

// Data for one column
// sizeof() == 28
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct ImGuiOldColumnData // sizeof() == 28
{
    /// <summary>
    /// With a 400-pixel columns span, OffsetNorm 0.25 places the column start 100 pixels from the
    /// left edge.
    /// </summary>
    [FieldOffset(0x00)] public float OffsetNorm;                   // Column start offset, normalized 0.0 (far left) -> 1.0 (far right)
    [FieldOffset(0x04)] public float OffsetNormBeforeResize;
    [FieldOffset(0x08)] public ImGuiOldColumnFlags Flags;                         // Not exposed
    /// <summary>
    /// ClipRect is a 16-byte floatRect ending at 0x1C, which gives the 28-byte size.
    /// </summary>
    [FieldOffset(0x0C)] public floatRect ClipRect;                       // Column clipping, for when scrolling is enabled
}

/// Data for a set of columns
// sizeof() == 136 on 64-bit
[StructLayout(LayoutKind.Explicit, Size = 136)]
public struct ImGuiOldColumns // Data for a set of columns
{
    [FieldOffset(0X00)] public ImGuiID ID;
    [FieldOffset(0X04)] public ImGuiOldColumnFlags Flags;                           // Not exposed
    [FieldOffset(0X08)] public Bool8 IsFirstFrame;
    [FieldOffset(0X09)] public Bool8 IsBeingResized;
    [FieldOffset(0X0C)] public int Current;
    [FieldOffset(0X10)] public int Count;
    /// <summary>
    /// OffMinX and OffMaxX are offsets, so add HostWorkRect.Min.x to get absolute positions.
    /// </summary>
    [FieldOffset(0X14)] public float OffMinX;                    // Offsets from HostWorkRect.Min.x
    [FieldOffset(0X18)] public float OffMaxX;
    [FieldOffset(0X1C)] public float LineMinY;
    [FieldOffset(0X20)] public float LineMaxY;
    [FieldOffset(0X24)] public float HostCursorPosY;                      // Backup of CursorPos at the time of BeginColumns()
    [FieldOffset(0X28)] public float HostCursorMaxPosX;                   // Backup of CursorMaxPos at the time of BeginColumns()
    [FieldOffset(0X2C)] public floatRect HostInitialClipRect;                  // Backup of ClipRect at the time of BeginColumns()
    [FieldOffset(0X3C)] public floatRect HostBackupClipRect;                   // Backup of ClipRect during PushColumnsBackground()/PopColumnsBackground()
    [FieldOffset(0X4C)] public floatRect HostBackupParentWorkRect;             // Backup of WorkRect at the time of BeginColumns()
    /// <summary>
    /// Columns starts at 0x60, not 0x5C: four padding bytes keep the vector 8-byte aligned.
    /// </summary>
    [FieldOffset(0X60)] public ImVector<ImGuiOldColumnData> Columns;
    /// <summary>
    /// Splitter fills 0x70 to 0x88, which yields the 136-byte total.
    /// </summary>
    [FieldOffset(0X70)] public ImDrawListSplitter Splitter;
}
