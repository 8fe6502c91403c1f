/*
 * Holds a key, a down flag and an analog value; offsets 5 to 7 pad AnalogValue to 8.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiInputEventKey
{
    [NativeTypeName("ImGuiKey")]
    [FieldOffset(0)]
    public ImGuiKey Key;

    [NativeTypeName("bool")]
    [FieldOffset(4)]
    public Bool8 Down;

    [FieldOffset(8)]
    public float AnalogValue;
}
