/*
 * Describes a rectangle in four unsigned 16-bit fields packed into 8 bytes with no padding.
 */
namespace Ellatix.ImGuiApi;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct ImTextureRect
{
    [FieldOffset(0)]
    [NativeTypeName("unsigned short")]
    public ushort x;

    [FieldOffset(2)]
    [NativeTypeName("unsigned short")]
    public ushort y;

    /// <summary>
    /// Width and height are ushort, so each is at most 65535.
    /// </summary>
    [FieldOffset(4)]
    [NativeTypeName("unsigned short")]
    public ushort w;

    [FieldOffset(6)]
    [NativeTypeName("unsigned short")]
    public ushort h;
}
