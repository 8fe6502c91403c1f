/*
 * Pairs a byte size with three C string pointers for a name and print and scan formats, each field
 * 8 bytes apart across 32 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Pointers;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct ImGuiDataTypeInfo
{
    [NativeTypeName("size_t")]
    [FieldOffset(0)]
    public nuint Size;

    [NativeTypeName("const char *")]
    [FieldOffset(8)]
    public Ptr<byte> Name;

    [NativeTypeName("const char *")]
    [FieldOffset(16)]
    public Ptr<byte> PrintFmt;

    [NativeTypeName("const char *")]
    [FieldOffset(24)]
    public Ptr<byte> ScanFmt;
}
