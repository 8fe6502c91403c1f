/*
 * Defines blittable structs whose explicit layouts fix each field's byte offset and each struct's
 * total size, so a value can be read or written in place over memory with the same layout.
 * Addresses are held as nint, Ptr<T> or handle types, and inline buffers as fixed arrays or
 * inline-array types. Bool8 fields take one byte each. Several structs leave gaps so that the next
 * field starts at an aligned offset. Any edit to a field must keep every later offset and the
 * declared Size consistent, or all following fields are read from the wrong bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.InlineArrays;
using Ellatix.ImGuiApi.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// 44 bytes: a shared 32-bit word at offset 0, nine floats packed at 4 through 39, and PackId
    /// at 40 through 43.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 44)]
    public struct ImFontGlyph
    {
        /// <summary>
        /// Colored, Visible, SourceIdx and Codepoint all start at offset 0, so they name the same
        /// four bytes. Each one reads the whole word, and a store through any of them overwrites
        /// the other three.
        /// </summary>
        [FieldOffset(0)]
        public uint Colored;

        [FieldOffset(0)]
        public uint Visible;

        [FieldOffset(0)]
        public uint SourceIdx;

        [FieldOffset(0)]
        public uint Codepoint;

        [FieldOffset(4)]
        public float AdvanceX;

        /// <summary>
        /// The eight floats from 8 through 39 follow each other with no padding.
        /// </summary>
        [FieldOffset(8)]
        public float X0;

        [FieldOffset(12)]
        public float Y0;

        [FieldOffset(16)]
        public float X1;

        [FieldOffset(20)]
        public float Y1;

        [FieldOffset(24)]
        public float U0;

        [FieldOffset(28)]
        public float V0;

        [FieldOffset(32)]
        public float U1;

        [FieldOffset(36)]
        public float V1;

        [FieldOffset(40)]
        public int PackId;
    }

    /// <summary>
    /// The two ints fill bytes 0 through 7, so the vector starts at 8 and takes the remaining 16 of
    /// the 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct ImDrawListSplitter
    {
        [FieldOffset(0)]
        public int _Current;

        [FieldOffset(4)]
        public int _Count;

        [FieldOffset(8)]
        public ImVector<ImDrawChannel> _Channels;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct ImFontGlyphRangesBuilder
    {
        /// <summary>
        /// The vector fills the whole 16-byte struct, so this builder has exactly the layout of one
        /// ImVector&lt;uint&gt;.
        /// </summary>
        [FieldOffset(0)]
        public ImVector<uint> UsedChars;
    }

    [StructLayout(LayoutKind.Explicit, Size = 152)]
    public struct ImFontConfig
    {
        /// <summary>
        /// A 40-byte fixed buffer stored inline, so FontData starts directly at 40. Elements of a
        /// fixed buffer can be reached only in an unsafe context.
        /// </summary>
        [FieldOffset(0)]
        public unsafe fixed byte Name[40];

        /// <summary>
        /// An nint holds only an address, so copying the config copies the address and not the
        /// bytes it refers to.
        /// </summary>
        [FieldOffset(40)]
        public nint FontData;

        [FieldOffset(48)]
        public int FontDataSize;

        /// <summary>
        /// The four Bool8 flags take the consecutive single bytes 52 through 55.
        /// </summary>
        [FieldOffset(52)]
        public Bool8 FontDataOwnedByAtlas;

        [FieldOffset(53)]
        public Bool8 MergeMode;

        [FieldOffset(54)]
        public Bool8 PixelSnapH;

        [FieldOffset(55)]
        public Bool8 PixelSnapV;

        /// <summary>
        /// OversampleH and OversampleV are signed bytes at 56 and 57. Bytes 58 and 59 hold nothing,
        /// so EllipsisChar starts at 60.
        /// </summary>
        [FieldOffset(56)]
        public sbyte OversampleH;

        [FieldOffset(57)]
        public sbyte OversampleV;

        [FieldOffset(60)]
        public uint EllipsisChar;

        [FieldOffset(64)]
        public float SizePixels;

        /// <summary>
        /// Bytes 68 through 71 hold no field, which places this pointer at 72, a multiple of 8.
        /// </summary>
        [FieldOffset(72)]
        public Ptr<uint> GlyphRanges;

        [FieldOffset(80)]
        public Ptr<uint> GlyphExcludeRanges;

        [FieldOffset(88)]
        public float2 GlyphOffset;

        [FieldOffset(96)]
        public float GlyphMinAdvanceX;

        [FieldOffset(100)]
        public float GlyphMaxAdvanceX;

        [FieldOffset(104)]
        public float GlyphExtraAdvanceX;

        [FieldOffset(108)]
        public uint FontNo;

        [FieldOffset(112)]
        public uint FontLoaderFlags;

        [FieldOffset(116)]
        public float RasterizerMultiply;

        [FieldOffset(120)]
        public float RasterizerDensity;

        /// <summary>
        /// ImFontFlags is int-backed, so it fills bytes 124 through 127 and DstFont starts on the
        /// 8-byte boundary at 128.
        /// </summary>
        [FieldOffset(124)]
        public ImFontFlags Flags;

        [FieldOffset(128)]
        public ImFontPtr DstFont;

        [FieldOffset(136)]
        public Ptr<ImFontLoader> FontLoader;

        /// <summary>
        /// This last 8-byte field ends at 152, the declared Size.
        /// </summary>
        [FieldOffset(144)]
        public nint FontLoaderData;
    }

    /// <summary>
    /// 736 bytes in total, of which TexUvLines alone takes 528 (offsets 136 to 664).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 736)]
    public struct ImFontAtlas
    {
        [FieldOffset(0)]
        public ImFontAtlasFlags Flags;

        [FieldOffset(4)]
        public ImTextureFormat TexDesiredFormat;

        [FieldOffset(8)]
        public int TexGlyphPadding;

        [FieldOffset(12)]
        public int TexMinWidth;

        [FieldOffset(16)]
        public int TexMinHeight;

        [FieldOffset(20)]
        public int TexMaxWidth;

        [FieldOffset(24)]
        public int TexMaxHeight;

        /// <summary>
        /// Bytes 28 through 31 are left empty, so this address starts at 32.
        /// </summary>
        [FieldOffset(32)]
        public nint UserData;

        [FieldOffset(40)]
        public ImTextureRef TexRef;

        [FieldOffset(56)]
        public ImTextureDataPtr TexData;

        [FieldOffset(64)]
        public ImVector<ImTextureDataPtr> TexList;

        /// <summary>
        /// Locked, RendererHasTextures, TexIsBuilt and TexPixelsUseColors pack byte by byte into 80
        /// through 83, and TexUvScale follows directly at 84.
        /// </summary>
        [FieldOffset(80)]
        public Bool8 Locked;

        [FieldOffset(81)]
        public Bool8 RendererHasTextures;

        [FieldOffset(82)]
        public Bool8 TexIsBuilt;

        [FieldOffset(83)]
        public Bool8 TexPixelsUseColors;

        [FieldOffset(84)]
        public float2 TexUvScale;

        [FieldOffset(92)]
        public float2 TexUvWhitePixel;

        /// <summary>
        /// Bytes 100 through 103 after TexUvWhitePixel hold nothing, so Fonts starts at 104.
        /// </summary>
        [FieldOffset(104)]
        public ImVector<ImFontPtr> Fonts;

        [FieldOffset(120)]
        public ImVector<ImFontConfig> Sources;

        [FieldOffset(136)]
        public float4_33 TexUvLines;

        /// <summary>
        /// The two int counters come directly after TexUvLines, at 664 and 668, ahead of the vector
        /// at 672.
        /// </summary>
        [FieldOffset(664)]
        public int TexNextUniqueID;

        [FieldOffset(668)]
        public int FontNextUniqueID;

        [FieldOffset(672)]
        public ImVector<ImDrawListSharedDataPtr> DrawListSharedDatas;

        [FieldOffset(688)]
        public ImFontAtlasBuilderPtr Builder;

        [FieldOffset(696)]
        public Ptr<ImFontLoader> FontLoader;

        [FieldOffset(704)]
        public Ptr<byte> FontLoaderName;

        [FieldOffset(712)]
        public nint FontLoaderData;

        [FieldOffset(720)]
        public uint FontLoaderFlags;

        [FieldOffset(724)]
        public int RefCount;

        /// <summary>
        /// Fills the last 8 bytes, 728 through 735.
        /// </summary>
        [FieldOffset(728)]
        public ImGuiContextPtr OwnerContext;
    }

    /// <summary>
    /// 248 bytes: an 80-byte pack state, then vectors, int counters, sizes, flags, a pool, a
    /// storage map and rect ids.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 248)]
    public struct ImFontAtlasBuilder
    {
        /// <summary>
        /// PackContext occupies bytes 0 through 79 as a single block, so PackNodes starts at 80.
        /// </summary>
        [FieldOffset(0)]
        public stbrp_context_opaque PackContext;

        [FieldOffset(80)]
        public ImVector<stbrp_node> PackNodes;

        [FieldOffset(96)]
        public ImVector<ImTextureRect> Rects;

        [FieldOffset(112)]
        public ImVector<ImFontAtlasRectEntry> RectsIndex;

        [FieldOffset(128)]
        public ImVector<byte> TempBuffer;

        /// <summary>
        /// Six int counters fill bytes 144 through 167 with no gaps.
        /// </summary>
        [FieldOffset(144)]
        public int RectsIndexFreeListStart;

        [FieldOffset(148)]
        public int RectsPackedCount;

        [FieldOffset(152)]
        public int RectsPackedSurface;

        [FieldOffset(156)]
        public int RectsDiscardedCount;

        [FieldOffset(160)]
        public int RectsDiscardedSurface;

        [FieldOffset(164)]
        public int FrameCount;

        /// <summary>
        /// The two int2 values at 168 and 176 are 8 bytes each and end at 184.
        /// </summary>
        [FieldOffset(168)]
        public int2 MaxRectSize;

        [FieldOffset(176)]
        public int2 MaxRectBounds;

        /// <summary>
        /// LockDisableResize and PreloadedAllGlyphsRanges are single bytes at 184 and 185. Bytes
        /// 186 through 191 are left empty so that BakedPool starts at 192.
        /// </summary>
        [FieldOffset(184)]
        public Bool8 LockDisableResize;

        [FieldOffset(185)]
        public Bool8 PreloadedAllGlyphsRanges;

        /// <summary>
        /// BakedPool spans bytes 192 through 215, 24 bytes, and BakedMap follows at 216.
        /// </summary>
        [FieldOffset(192)]
        public ImStableVector<ImFontBaked> BakedPool;

        [FieldOffset(216)]
        public ImGuiStorage BakedMap;

        [FieldOffset(232)]
        public int BakedDiscardedCount;

        /// <summary>
        /// BakedDiscardedCount and the two rect ids are spaced 4 bytes apart, at 232, 236 and 240.
        /// </summary>
        [FieldOffset(236)]
        public ImFontAtlasRectId PackIdMouseCursors;

        [FieldOffset(240)]
        public ImFontAtlasRectId PackIdLinesTexData;
    }

    /// <summary>
    /// x, y, w and h are ushorts packed into bytes 0 through 7, so each one is limited to 0 through
    /// 65535. The two float2 values fill bytes 8 through 23.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct ImFontAtlasRect
    {
        [FieldOffset(0)]
        public ushort x;

        [FieldOffset(2)]
        public ushort y;

        [FieldOffset(4)]
        public ushort w;

        [FieldOffset(6)]
        public ushort h;

        [FieldOffset(8)]
        public float2 uv0;

        [FieldOffset(16)]
        public float2 uv1;
    }

    [StructLayout(LayoutKind.Explicit, Size = 96)]
    public struct ImFont
    {
        [FieldOffset(0)]
        public ImFontBakedPtr LastBaked;

        [FieldOffset(8)]
        public ImFontAtlasPtr ContainerAtlas;

        [FieldOffset(16)]
        public ImFontFlags Flags;

        [FieldOffset(20)]
        public float CurrentRasterizerDensity;

        [FieldOffset(24)]
        public ImGuiID FontId;

        [FieldOffset(28)]
        public float LegacySize;

        [FieldOffset(32)]
        public ImVector<ImFontConfigPtr> Sources;

        [FieldOffset(48)]
        public uint EllipsisChar;

        [FieldOffset(52)]
        public uint FallbackChar;

        /// <summary>
        /// Used8kPagesMap spans the 17 bytes from 56 to 72, and EllipsisAutoBake takes byte 73.
        /// Bytes 74 through 79 are left empty so that RemapPairs starts at 80.
        /// </summary>
        [FieldOffset(56)]
        public byte_17 Used8kPagesMap;

        [FieldOffset(73)]
        public Bool8 EllipsisAutoBake;

        [FieldOffset(80)]
        public ImGuiStorage RemapPairs;
    }

    [StructLayout(LayoutKind.Explicit, Size = 104)]
    public struct ImFontBaked
    {
        /// <summary>
        /// IndexAdvanceX, IndexLookup and Glyphs are 16-byte vectors at 0, 32 and 48. Bytes 28
        /// through 31, after RasterizerDensity, hold no field.
        /// </summary>
        [FieldOffset(0)]
        public ImVector<float> IndexAdvanceX;

        [FieldOffset(16)]
        public float FallbackAdvanceX;

        [FieldOffset(20)]
        public float Size;

        [FieldOffset(24)]
        public float RasterizerDensity;

        [FieldOffset(32)]
        public ImVector<ushort> IndexLookup;

        [FieldOffset(48)]
        public ImVector<ImFontGlyph> Glyphs;

        [FieldOffset(64)]
        public int FallbackGlyphIndex;

        [FieldOffset(68)]
        public float Ascent;

        [FieldOffset(72)]
        public float Descent;

        [FieldOffset(76)]
        public uint MetricsTotalSurface;

        /// <summary>
        /// WantDestroy, LoadNoFallback and LoadNoRenderOnLayout share offset 79, so all three read
        /// and write the same four bytes.
        /// </summary>
        [FieldOffset(79)]
        public uint WantDestroy;

        [FieldOffset(79)]
        public uint LoadNoFallback;

        [FieldOffset(79)]
        public uint LoadNoRenderOnLayout;

        [FieldOffset(80)]
        public int LastUsedFrame;

        [FieldOffset(84)]
        public ImGuiID BakedId;

        [FieldOffset(88)]
        public ImFontPtr ContainerFont;

        [FieldOffset(96)]
        public nint FontLoaderDatas;
    }

    /// <summary>
    /// 80 bytes: Name at 0, eight nint slots from 8 through 64, and a nuint at 72.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct ImFontLoader
    {
        [FieldOffset(0)]
        public Ptr<byte> Name;

        /// <summary>
        /// Each callback slot is a bare nint address with no signature attached, so code that
        /// invokes a slot must already know the signature it expects.
        /// </summary>
        [FieldOffset(8)]
        public nint LoaderInit;

        [FieldOffset(16)]
        public nint LoaderShutdown;

        [FieldOffset(24)]
        public nint FontSrcInit;

        [FieldOffset(32)]
        public nint FontSrcDestroy;

        [FieldOffset(40)]
        public nint FontSrcContainsGlyph;

        [FieldOffset(48)]
        public nint FontBakedInit;

        [FieldOffset(56)]
        public nint FontBakedDestroy;

        [FieldOffset(64)]
        public nint FontBakedLoadGlyph;

        [FieldOffset(72)]
        public nuint FontBakedSrcLoaderDataSize;
    }

    /// <summary>
    /// 20 bytes with no padding: two float2 values at 0 and 8 and a 32-bit col at 16. Vertices
    /// stored in an array therefore sit 20 bytes apart.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct ImDrawVert
    {
        [FieldOffset(0)]
        public float2 pos;

        [FieldOffset(8)]
        public float2 uv;

        [FieldOffset(16)]
        public uint col;
    }
}
