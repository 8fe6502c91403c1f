using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

/// <summary>
/// A single draw command list (generally one per window, conceptually you may see this as a dynamic "mesh" builder)
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 224)]
public struct ImDrawList
{
    /// <summary>
    /// Draw commands. Typically 1 command = 1 GPU draw call, unless the command is a callback.
    /// </summary>
    [FieldOffset(0)]
    public ImVector<ImDrawCmd> CmdBuffer;

    /// <summary>
    /// Index buffer. Each command consume ImDrawCmd::ElemCount of those.
    /// </summary>
    [FieldOffset(16)]
    public ImVector<ushort> IdxBuffer;

    /// <summary>
    /// Vertex buffer.
    /// </summary>
    [FieldOffset(32)]
    public ImVector<ImDrawVert> VtxBuffer;

    /// <summary>
    /// 4 bytes
    /// </summary>
    [FieldOffset(48)]
    public ImDrawListFlags Flags;

    /// <summary>
    /// Generally == VtxBuffer.Size unless we are past 64K vertices, in which case this gets reset to 0.
    /// </summary>
    [FieldOffset(52)]
    public uint _VtxCurrentIdx;

    /// <summary>
    /// Point to shared draw data (stored in ImGuiContext)
    /// </summary>
    [FieldOffset(56)]
    public ImDrawListSharedDataPtr _Data;

    /// <summary>
    /// Pointer to next vertex to write to.
    /// </summary>
    [FieldOffset(64)]
    public ImDrawVertPtr _VtxWritePtr;

    /// <summary>
    /// Pointer to next index to write to.
    /// </summary>
    [FieldOffset(72)]
    public Ptr<ushort> _IdxWritePtr;
    
    /// <summary>
    /// Current path building
    /// </summary>
    [FieldOffset(80)]
    public ImVector<float2> _Path;
    
    /// <summary>
    /// Template of active commands. Fields should match those of <see cref="CmdBuffer"/>.<see cref="ImVector{T}.Back"/>
    /// </summary>
    [FieldOffset(96)]
    public ImDrawCmdHeader _CmdHeader;

    /// <summary>
    /// 24 bytes
    /// </summary>
    [FieldOffset(136)]
    public ImDrawListSplitter _Splitter;

    /// <summary>
    /// Clip rectangle stack (with current ClipRect at the back).
    /// </summary>
    [FieldOffset(160)]
    public ImVector<float4> _ClipRectStack;

    /// <summary>
    /// Texture stack (with current TextureId at the back).
    /// </summary>
    [FieldOffset(176)]
    public ImVector<ImTextureRef> _TextureStack;
    
    /// <summary>
    /// Store callbacks arguments for draw command that have no UserCallback function pointer. Buffer size is stored in ImDrawCmd::UserCallbackDataSize.
    /// </summary>
    [FieldOffset(192)]
    public ImVector<byte> _CallbacksDataBuf;
    
    /// <summary>
    /// Scale of the anti-aliasing fringe.
    /// </summary>
    [FieldOffset(208)]
    public float _FringeScale;

    /// <summary>
    /// Pointer to owner window's name for debugging
    /// </summary>
    [FieldOffset(216)]
    public Ptr<byte> _OwnerName;
}

/// <summary>
/// Flags for <see cref="ImDrawList"/>.
/// </summary>
[Flags]
public enum ImDrawListFlags
{
    /// <summary>
    /// 0
    /// </summary>
    None = 0,
    /// <summary>
    /// 1 &lt;&lt; 0
    /// </summary>
    AntiAliasedLines = 1 << 0,
    /// <summary>
    /// 1 &lt;&lt; 1
    /// </summary>
    AntiAliasedLinesUseTex = 1 << 1,
    /// <summary>
    /// 1 &lt;&lt; 2
    /// </summary>
    AntiAliasedFill = 1 << 2,

    /// <summary>
    /// 1 &lt;&lt; 3
    /// </summary>
    AllowVtxOffset = 1 << 3,
}
