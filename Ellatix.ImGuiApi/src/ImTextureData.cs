/*
 * Mirrors a native 88-byte texture record, pinning every field to an explicit offset so a pointer
 * into native memory can be read as this struct without conversion.
 */
namespace Ellatix.ImGuiApi;

using System.Runtime.InteropServices;
using Ellatix.Pointers;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct ImTextureData
{
    [FieldOffset(0)]
    public int UniqueID;

    [FieldOffset(4)]
    public ImTextureStatus Status;

    [FieldOffset(8)]
    public nint BackendUserData;

    [NativeTypeName("ImTextureID")]
    [FieldOffset(16)]
    public ImTextureID TexID;

    [FieldOffset(24)]
    public ImTextureFormat Format;

    [FieldOffset(28)]
    public int Width;

    [FieldOffset(32)]
    public int Height;

    [FieldOffset(36)]
    public int BytesPerPixel;

    [NativeTypeName("unsigned char*")]
    [FieldOffset(40)]
    public Ptr<byte> Pixels;

    [FieldOffset(48)]
    public ImTextureRect UsedRect;

    [FieldOffset(56)]
    public ImTextureRect UpdateRect;

    /// <summary>
    /// Updates is a 16-byte vector spanning offsets 64 to 80.
    /// </summary>
    [FieldOffset(64)]
    public ImVector<ImTextureRect> Updates;

    [FieldOffset(80)]
    public int UnusedFrames;

    [FieldOffset(84)]
    [NativeTypeName("unsigned short")]
    public ushort RefCount;

    /// <summary>
    /// The two one-byte flags at 86 and 87 fill the struct exactly to its declared 88 bytes.
    /// </summary>
    [FieldOffset(86)]
    [NativeTypeName("bool")]
    public Bool8 UseColors;

    [FieldOffset(87)]
    [NativeTypeName("bool")]
    public Bool8 WantDestroyNextFrame;
}
