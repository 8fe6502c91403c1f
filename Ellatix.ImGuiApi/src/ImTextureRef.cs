/*
 * Pairs a texture-data pointer at offset 0 with a texture ID at offset 8, in 16 bytes.
 */
namespace Ellatix.ImGuiApi;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImTextureRef
{
    [NativeTypeName("ImTextureData*")]
    [FieldOffset(0)]
    public ImTextureDataPtr _TexData;

    [NativeTypeName("ImTextureID")]
    [FieldOffset(8)]
    public ImTextureID _TexID;
}
