/*
 * Carries a single one-byte focus flag, making the struct 1 byte.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 1)]
public struct ImGuiInputEventAppFocused
{
    [NativeTypeName("bool")]
    [FieldOffset(0)]
    public Bool8 Focused;
}
