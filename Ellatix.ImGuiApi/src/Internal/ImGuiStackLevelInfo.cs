/*
 * Fixed 72-byte record for one stack level: an ID, query progress and success flags, a data type
 * and an inline 57-byte description.
 */
using CommunityToolkit.HighPerformance;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct ImGuiStackLevelInfo {
  [FieldOffset(0)] public ImGuiID ID;

  [FieldOffset(4)] public sbyte QueryFrameCount; // >= 1: Query in progress
  [FieldOffset(5)] public Bool8 QuerySuccess; // Previous query success
  [FieldOffset(8)] public ImGuiDataType DataType;

  [FieldOffset(12)] public fixed byte Desc[57]; // Recorded description
}
