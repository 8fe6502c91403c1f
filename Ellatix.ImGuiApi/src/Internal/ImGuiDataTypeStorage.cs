/*
 * Reserves 8 raw bytes as an inline byte array.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.Internal.InlineArrays;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct ImGuiDataTypeStorage
{
    [FieldOffset(0)]
    public byte_8 Data;
}
