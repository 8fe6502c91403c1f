/*
 * Pairs a focus scope ID with a window ID in 8 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct ImGuiFocusScopeData
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID ID;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(4)]
    public ImGuiID WindowID;
}
