/*
 * Declares int-backed bit sets for the ImGui binding. Apart from None and MouseButtonMask, each
 * named value is a single bit, so values combine with bitwise OR and are tested with AND.
 */
using System;

namespace Ellatix.ImGuiApi
{
    [Flags]
    public enum ImFontAtlasFlags : int
    {
        None = 0,
        NoPowerOfTwoHeight = 1 << 0,
        NoMouseCursors = 1 << 1,
        NoBakedLines = 1 << 2,
    }

    [Flags]
    public enum ImFontFlags : int
    {
        None = 0,
        NoLoadError = 1 << 1,
        NoLoadGlyphs = 1 << 2,
        LockBakedSizes = 1 << 3,
    }

    [Flags]
    public enum ImGuiBackendFlags : int
    {
        None = 0,
        HasGamepad = 1 << 0,
        HasMouseCursors = 1 << 1,
        HasSetMousePos = 1 << 2,
        RendererHasVtxOffset = 1 << 3,
        RendererHasTextures = 1 << 4,
        /// <summary>
        /// Bits 5 through 9 are left unnamed, and numbering resumes at bit 10.
        /// </summary>
        PlatformHasViewports = 1 << 10,
        HasMouseHoveredViewport = 1 << 11,
        RendererHasViewports = 1 << 12,
    }

    [Flags]
    public enum ImGuiButtonFlags : int
    {
        None = 0,
        MouseButtonLeft = 1 << 0,
        MouseButtonRight = 1 << 1,
        MouseButtonMiddle = 1 << 2,
        /// <summary>
        /// Equals 7 (1 | 2 | 4), so ANDing with it keeps only the three mouse-button bits.
        /// </summary>
        MouseButtonMask = MouseButtonLeft | MouseButtonRight | MouseButtonMiddle,
        EnableNav = 1 << 3,
    }

    public enum ImGuiCond : int
    {
        None = 0,
        Always = 1 << 0,
        Once = 1 << 1,
        FirstUseEver = 1 << 2,
        Appearing = 1 << 3,
    }
}
