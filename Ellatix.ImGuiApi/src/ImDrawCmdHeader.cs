using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi;

/// <summary>
/// Hot data for ImDrawCmd. Keep size which is a multiple of 8 bytes. <c>= (ClipRect + TextureId + VtxOffset)</c>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct ImDrawCmdHeader
{
    /// <summary>
    /// 4 * 4
    /// </summary>
    [FieldOffset(0)]
    public float4 ClipRect;
    
    /// <summary>
    /// Reference to the texture in use (e.g. GPU pointer, reference to an opaque structure, etc.).
    /// </summary>
    [FieldOffset(16)]
    public ImTextureRef TexRef;
    
    /// <summary>
    /// Start offset for vertices.
    /// </summary>
    [FieldOffset(8 * 4)]
    public uint VtxOffset;
}
