/*
 * Records an item ID, a frame number and two one-byte flags; the flags end at 10, and the size
 * rounds up to 12.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiDeactivatedItemData
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID ID;

    [FieldOffset(4)]
    public int ElapseFrame;

    [NativeTypeName("bool")]
    [FieldOffset(8)]
    public Bool8 HasBeenEditedBefore;

    [NativeTypeName("bool")]
    [FieldOffset(9)]
    public Bool8 IsAlive;
}
