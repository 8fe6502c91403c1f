/*
 * Fixed 8-byte record pairing a cell's background color with its column number.
 */
namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct ImGuiTableCellData {
  [FieldOffset(0)] public uint BgColor; // Actual color
  [FieldOffset(4)] public short Column; // Column number
}
