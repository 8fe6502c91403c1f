using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

/// <summary>
/// All draw data to render a Dear ImGui frame.<br/>
/// (Info: Here we instead refer to a Dear ImGui context, but this instance is generally associated 1:1 with the Dear
/// ImGui context. This is merely the way it is currently exposed).<br/>
/// (Important: Dear ImGui <b>may</b> create multiple instances of ImDrawData, e.g. when using
/// platform windows/viewports. Calling ImGui::GetDrawData() will return a pointer valid for the anchor viewport. See
/// 'Recap: Viewport and Multi-Monitor Support' for details. For basic advanced use of multiple viewports, see
/// 'Multi-Viewport, Updating Platform Windows Manually' comments.)
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct ImDrawData
{
    /// <summary>
    /// Only valid after Render() is called and before the next NewFrame() is called.
    /// </summary>
    [FieldOffset(0)]
    public Bool8 Valid;
    
    /// <summary>
    /// Number of ImDrawList* to render.
    /// </summary>
    [FieldOffset(4)]
    public int CmdListsCount;

    /// <summary>
    /// For convenience, sum of all ran in <see cref="CmdLists"/>
    /// </summary>
    [FieldOffset(8)]
    public int TotalIdxCount;

    /// <summary>
    /// For convenience, sum of all ran in <see cref="CmdLists"/>
    /// </summary>
    [FieldOffset(12)]
    public int TotalVtxCount;

    /// <summary>
    /// Array of ImDrawList* to render. The ImDrawLists are owned by ImGuiContext and only pointed to from here.
    /// </summary>
    [FieldOffset(16)]
    public ImVector<ImDrawListPtr> CmdLists;

    /// <summary>
    /// Top-left position of the viewport to render (== top-left of the orthogonal projection matrix to use) (== GetMainViewport()->Pos for the main viewport, == (0.0) in most single-viewport applications).
    /// </summary>
    [FieldOffset(32)]
    public float2 DisplayPos;
    
    /// <summary>
    /// Size of the viewport to render (== GetMainViewport()->Size for the main viewport, == io.DisplaySize in most single-viewport applications).
    /// </summary>
    [FieldOffset(40)]
    public float2 DisplaySize;

    /// <summary>
    /// Amount of pixels for each unit of DisplaySize. Based on io.DisplayFramebufferScale. Generally (1,1) on normal display, (2,2) on OSX with Retina display.
    /// </summary>
    [FieldOffset(48)]
    public float2 FramebufferScale;

    /// <summary>
    /// Viewport carrying the ImDrawData instance, might be of use to the renderer (generally not).
    /// </summary>
    [FieldOffset(56)]
    public ImGuiViewportPtr OwnerViewport;

    /// <summary>
    /// (Shared) Texture list. Generally (always) == &<see cref="ImGuiPlatformIOPtr.Textures"/> unless
    /// executing out-of-band RenderCallback functions (e.g. for rendering to a secondary viewport).
    /// </summary>
    [FieldOffset(64)]
    public Ptr<ImVector<ImTextureDataPtr>> Textures;
}

/// <summary>
/// [Internal]
/// </summary>
[InlineArray(2)]
public struct ImDrawDataBuilderLayers
{
    /// <summary>
    /// With InlineArray(2) this one field becomes two consecutive pointers; adding fields would
    /// break that layout.
    /// </summary>
    public Ptr<ImVector<ImDrawListPtr>> Value;
}
