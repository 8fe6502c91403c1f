/*
 * Records the sizes of eleven stacks as signed 16-bit values packed back to back in 22 bytes, with
 * no padding since every field is 2 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 22)]
public struct ImGuiErrorRecoveryState
{
    /// <summary>
    /// Each count is a short, so values range up to 32767.
    /// </summary>
    [NativeTypeName("short")]
    [FieldOffset(0)]
    public short SizeOfWindowStack;

    [NativeTypeName("short")]
    [FieldOffset(2)]
    public short SizeOfIDStack;

    [NativeTypeName("short")]
    [FieldOffset(4)]
    public short SizeOfTreeStack;

    [NativeTypeName("short")]
    [FieldOffset(6)]
    public short SizeOfColorStack;

    [NativeTypeName("short")]
    [FieldOffset(8)]
    public short SizeOfStyleVarStack;

    [NativeTypeName("short")]
    [FieldOffset(10)]
    public short SizeOfFontStack;

    [NativeTypeName("short")]
    [FieldOffset(12)]
    public short SizeOfFocusScopeStack;

    [NativeTypeName("short")]
    [FieldOffset(14)]
    public short SizeOfGroupStack;

    [NativeTypeName("short")]
    [FieldOffset(16)]
    public short SizeOfItemFlagsStack;

    [NativeTypeName("short")]
    [FieldOffset(18)]
    public short SizeOfBeginPopupStack;

    /// <summary>
    /// SizeOfDisabledStack at 20 is the last field, ending exactly at the declared 22 bytes.
    /// </summary>
    [NativeTypeName("short")]
    [FieldOffset(20)]
    public short SizeOfDisabledStack;
}
