/*
 * Explicit 120-byte record holding a window pointer, then backup fields.
 */
using System.Runtime.InteropServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 30)]
public struct ImGuiWindowStackData
{
    [FieldOffset(0)] public ImGuiWindowPtr Window;
    [FieldOffset(8)] public ImGuiLastItemData ParentLastItemDataBackup;
    /// <summary>
    /// Offset 8 + 16 ints + 4 floats = 8 + 64 + 16 = 88, directly after the bytes of
    /// ParentLastItemDataBackup.
    /// </summary>
    [FieldOffset(8 + (sizeof(int) * 16) + (sizeof(float) * 4))] public ImGuiErrorRecoveryState StackSizesInBegin;
    [FieldOffset(110)] public Bool8 DisabledOverrideReenable;
    [FieldOffset(112)] public float DisabledOverrideReenableAlphaBackup;
}
