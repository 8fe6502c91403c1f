/*
 * Style variable index with one backup value, read as two ints or two floats from the same bytes.
 */
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiStyleMod {
  [FieldOffset(0)] public ImGuiStyleVar VarIdx;
  [FieldOffset(4)] public int2 BackupInt;
  [FieldOffset(4)] public float2 BackupFloat;
}
