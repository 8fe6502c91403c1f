/*
 * Mirrors a 1276-byte native style block of sizes, paddings, alignments, flags and a color table,
 * each pinned to a byte offset. Because every field carries an explicit FieldOffset, changing a
 * field's type or inserting a field means recomputing every later offset and the Size. If that is
 * not done, fields overlap or the struct no longer matches native memory. Scalars take 4 bytes and
 * each float2 takes 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 1276)]
public unsafe struct ImGuiStyle
{
    /// <summary>
    /// FontSizeBase, FontScaleMain and FontScaleDpi fill the first 12 bytes as three 4-byte floats.
    /// </summary>
    [FieldOffset(0)] // ImGuiStyle
    public float FontSizeBase;

    [FieldOffset(4)] // ImGuiStyle
    public float FontScaleMain;

    [FieldOffset(8)] // ImGuiStyle
    public float FontScaleDpi;

    [FieldOffset(12)] // ImGuiStyle
    public float Alpha;

    [FieldOffset(16)] // ImGuiStyle
    public float DisabledAlpha;

    /// <summary>
    /// WindowPadding is an 8-byte float2, so 20 + 8 = 28 puts WindowRounding directly after it with
    /// no gap.
    /// </summary>
    [FieldOffset(20)] // ImGuiStyle
    public float2 WindowPadding;

    [FieldOffset(28)] // ImGuiStyle
    public float WindowRounding;

    [FieldOffset(32)] // ImGuiStyle
    public float WindowBorderSize;

    [FieldOffset(36)] // ImGuiStyle
    public float WindowBorderHoverPadding;

    [FieldOffset(40)] // ImGuiStyle
    public float2 WindowMinSize;

    [FieldOffset(48)] // ImGuiStyle
    public float2 WindowTitleAlign;

    /// <summary>
    /// ImGuiDir takes 4 bytes here, between the float2 that ends at 56 and ChildRounding at 60.
    /// </summary>
    [FieldOffset(56)] // ImGuiStyle
    public ImGuiDir WindowMenuButtonPosition;

    [FieldOffset(60)] // ImGuiStyle
    public float ChildRounding;

    [FieldOffset(64)] // ImGuiStyle
    public float ChildBorderSize;

    [FieldOffset(68)] // ImGuiStyle
    public float PopupRounding;

    [FieldOffset(72)] // ImGuiStyle
    public float PopupBorderSize;

    [FieldOffset(76)] // ImGuiStyle
    public float2 FramePadding;

    [FieldOffset(84)] // ImGuiStyle
    public float FrameRounding;

    [FieldOffset(88)] // ImGuiStyle
    public float FrameBorderSize;

    [FieldOffset(92)] // ImGuiStyle
    public float2 ItemSpacing;

    [FieldOffset(100)] // ImGuiStyle
    public float2 ItemInnerSpacing;

    [FieldOffset(108)] // ImGuiStyle
    public float2 CellPadding;

    [FieldOffset(116)] // ImGuiStyle
    public float2 TouchExtraPadding;

    [FieldOffset(124)] // ImGuiStyle
    public float IndentSpacing;

    [FieldOffset(128)] // ImGuiStyle
    public float ColumnsMinSpacing;

    [FieldOffset(132)] // ImGuiStyle
    public float ScrollbarSize;

    [FieldOffset(136)] // ImGuiStyle
    public float ScrollbarRounding;

    [FieldOffset(140)] // ImGuiStyle
    public float GrabMinSize;

    [FieldOffset(144)] // ImGuiStyle
    public float GrabRounding;

    [FieldOffset(148)] // ImGuiStyle
    public float LogSliderDeadzone;

    [FieldOffset(152)] // ImGuiStyle
    public float ImageBorderSize;

    [FieldOffset(156)] // ImGuiStyle
    public float TabRounding;

    [FieldOffset(160)] // ImGuiStyle
    public float TabBorderSize;

    [FieldOffset(164)] // ImGuiStyle
    public float TabMinWidthBase;

    [FieldOffset(168)] // ImGuiStyle
    public float TabMinWidthShrink;

    [FieldOffset(172)] // ImGuiStyle
    public float TabCloseButtonMinWidthSelected;

    [FieldOffset(176)] // ImGuiStyle
    public float TabCloseButtonMinWidthUnselected;

    [FieldOffset(180)] // ImGuiStyle
    public float TabBarBorderSize;

    [FieldOffset(184)] // ImGuiStyle
    public float TabBarOverlineSize;

    [FieldOffset(188)] // ImGuiStyle
    public float TableAngledHeadersAngle;

    /// <summary>
    /// This float2 at 192 ends at 200, where TreeLinesFlags starts.
    /// </summary>
    [FieldOffset(192)] // ImGuiStyle
    public float2 TableAngledHeadersTextAlign;

    [FieldOffset(200)] // ImGuiStyle
    public ImGuiTreeNodeFlags TreeLinesFlags;

    [FieldOffset(204)] // ImGuiStyle
    public float TreeLinesSize;

    [FieldOffset(208)] // ImGuiStyle
    public float TreeLinesRounding;

    /// <summary>
    /// ColorButtonPosition is a second 4-byte ImGuiDir slot, like WindowMenuButtonPosition.
    /// </summary>
    [FieldOffset(212)] // ImGuiStyle
    public ImGuiDir ColorButtonPosition;

    [FieldOffset(216)] // ImGuiStyle
    public float2 ButtonTextAlign;

    [FieldOffset(224)] // ImGuiStyle
    public float2 SelectableTextAlign;

    [FieldOffset(232)] // ImGuiStyle
    public float SeparatorTextBorderSize;

    [FieldOffset(236)] // ImGuiStyle
    public float2 SeparatorTextAlign;

    [FieldOffset(244)] // ImGuiStyle
    public float2 SeparatorTextPadding;

    /// <summary>
    /// DisplayWindowPadding and DisplaySafeAreaPadding are consecutive float2 values covering bytes
    /// 252 to 267.
    /// </summary>
    [FieldOffset(252)] // ImGuiStyle
    public float2 DisplayWindowPadding;

    [FieldOffset(260)] // ImGuiStyle
    public float2 DisplaySafeAreaPadding;

    [FieldOffset(268)] // ImGuiStyle
    public float DockingSeparatorSize;

    [FieldOffset(272)] // ImGuiStyle
    public float MouseCursorScale;

    /// <summary>
    /// Three one-byte Bool8 flags fill bytes 276 to 278. Byte 279 is padding, so
    /// CurveTessellationTol starts on a 4-byte boundary at 280.
    /// </summary>
    [FieldOffset(276)] // ImGuiStyle
    public Bool8 AntiAliasedLines;

    [FieldOffset(277)] // ImGuiStyle
    public Bool8 AntiAliasedLinesUseTex;

    [FieldOffset(278)] // ImGuiStyle
    public Bool8 AntiAliasedFill;

    [FieldOffset(280)] // ImGuiStyle
    public float CurveTessellationTol;

    [FieldOffset(284)] // ImGuiStyle
    public float CircleTessellationMaxError;

    /// <summary>
    /// Colors holds 60 float4 entries of 16 bytes each: 60 × 16 = 960, and 288 + 960 = 1248, which
    /// is where HoverStationaryDelay begins.
    /// </summary>
    [FieldOffset(288)] // ImGuiStyle
    public InlineArrays.float4_60 Colors;

    [FieldOffset(1248)] // ImGuiStyle
    public float HoverStationaryDelay;

    [FieldOffset(1252)] // ImGuiStyle
    public float HoverDelayShort;

    [FieldOffset(1256)] // ImGuiStyle
    public float HoverDelayNormal;

    /// <summary>
    /// The two ImGuiHoveredFlags values take 4 bytes each, at 1260 and 1264.
    /// </summary>
    [FieldOffset(1260)] // ImGuiStyle
    public ImGuiHoveredFlags HoverFlagsForTooltipMouse;

    [FieldOffset(1264)] // ImGuiStyle
    public ImGuiHoveredFlags HoverFlagsForTooltipNav;

    /// <summary>
    /// _NextFrameFontSizeBase ends at 1272 + 4 = 1276, the declared Size. There is no trailing
    /// padding because no member needs 8-byte alignment.
    /// </summary>
    [FieldOffset(1268)] // ImGuiStyle
    public float _MainScale;

    [FieldOffset(1272)] // ImGuiStyle
    public float _NextFrameFontSizeBase;
}
