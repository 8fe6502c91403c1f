/*
 * Exposes native Dear ImGui structures to C# through thin value-type handles and a few structs
 * with explicit layouts. Each *Ptr struct wraps one raw native pointer, converts implicitly to and
 * from that pointer, and reports null through IsNull. Some of them add ref-returning properties or
 * fixed-length spans that read and write the native fields in place instead of copying them.
 * ImDrawCmd and ImGuiListClipper use explicit byte offsets so their managed layout matches the
 * native one field for field. ImDrawCmd.GetTexID resolves a texture in managed code, while
 * ImTextureRefExtensions.GetTexID passes the same lookup to the native library through P/Invoke.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

/// <summary>
/// Extension methods on ImTextureRefPtr. The one method here does no managed work and returns
/// whatever the native call yields.
/// </summary>
public static class ImTextureRefExtensions
{
    /// <summary>
    /// Retrieves internal ID needed for rendering for OpenGL or DirectX automatically trying to read from <see cref="ImTextureData.TexID"/>.
    /// <para>When using explicit graphics API: we encourage backends to read from <see cref="ImTextureRef._TexData"/>
    /// to get texture identifier. This is because Dear ImGui v1.92.X prefers communicating information through <see cref="ImTextureData"/>
    /// instead of raw <see cref="ImTextureID"/> values so it makes sense to encode it there.</para>
    /// </summary>
    public static unsafe ImTextureID GetTexID(this ImTextureRefPtr target)
    {
        // The target is handed straight to the P/Invoke entry point with no null check, so a null
        // wrapper reaches native code unchanged.
        return ImGui.PInvoke.ImTextureRef_GetTexID(target);
    }
}

/// <summary>
/// Handle to a native ImDrawChannel. It owns nothing and frees nothing, so the native memory must
/// stay alive for as long as the handle is used.
/// </summary>
public struct ImDrawChannelPtr : INullable
{
    /// <summary>
    /// The only state is a raw pointer. Copying the struct copies the address, and every copy
    /// refers to the same native object.
    /// </summary>
    private unsafe ImDrawChannel* _ptr;
    /// <summary>
    /// Stores the pointer without checking it; null is accepted here and only detected later
    /// through IsNull.
    /// </summary>
    public unsafe ImDrawChannelPtr(ImDrawChannel* ptr) => _ptr = ptr;
    public unsafe ImDrawChannel* Ptr { get => _ptr; }
    /// <summary>
    /// Compares the address to null and nothing more, so a non-null pointer to freed memory still
    /// reports false.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;
    /// <summary>
    /// Lets native pointers returned by interop calls be assigned to the wrapper type without a
    /// cast.
    /// </summary>
    public static unsafe implicit operator ImDrawChannelPtr(ImDrawChannel* ptr) => new(ptr);
    /// <summary>
    /// Converts back so the wrapper can be passed wherever a raw ImDrawChannel* is expected.
    /// </summary>
    public static unsafe implicit operator ImDrawChannel*(ImDrawChannelPtr wrapper) => wrapper.Ptr;
}

#pragma warning disable
/// <summary>
/// Mirrors the native draw command byte for byte in 72 bytes at fixed offsets, so no field may be
/// reordered or resized without updating both the offsets and Size. ClipRect fills bytes 0 to 15
/// and TexRef gets the 16 bytes up to 32. Bytes 44 to 47 carry no field, which leaves UserCallback
/// aligned at 48. The two nint fields at 48 and 56 each take 8 bytes, so the last int ends exactly
/// at 72.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Size=72)]
public struct ImDrawCmd
{
    /// <summary> 4 * sizeof(float)  // Clipping rectangle(x1, y1, x2, y2). Subtract ImDrawData->DisplayPos to get clipping rectangle in "viewport" coordinates</summary>
    [System.Runtime.InteropServices.FieldOffset(0)]
    public Ellatix.Numerics.float4 ClipRect;
    /// <summary>
    /// GetTexID below reads this texture reference. It holds either a pointer to texture data or a
    /// raw ID, and they are checked in that order.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffset(16)]
    public ImTextureRef TexRef;
    /// <summary> Start offset in vertex buffer. ImGuiBackendFlags_RendererHasVtxOffset: always 0, otherwise may be >0 to support meshes larger than 64K vertices with 16-bit indices.</summary>
    [System.Runtime.InteropServices.FieldOffset(32)]
    public uint VtxOffset;
    /// <summary> Start offset in index buffer.</summary>
    [System.Runtime.InteropServices.FieldOffset(36)]
    public uint IdxOffset;
    /// <summary> Number of indices (multiple of 3) to be rendered as triangles. Vertices are stored in the callee ImDrawList's vtx_buffer[] array, indices in idx_buffer[].</summary>
    [System.Runtime.InteropServices.FieldOffset(40)]
    public uint ElemCount;
    /// <summary> If != NULL, call the function instead of rendering the vertices. clip_rect and texture_id will be set normally.</summary>
    [System.Runtime.InteropServices.FieldOffset(48)]
    public unsafe nint UserCallback;
    /// <summary> Callback user data (when UserCallback != NULL). If called AddCallback() with size == 0, this is a copy of the AddCallback() argument. If called AddCallback() with size >0, this is pointing to a buffer where data is stored.</summary>
    [System.Runtime.InteropServices.FieldOffset(56)]
    public nint UserCallbackData;
    /// <summary> Size of callback user data when using storage, otherwise 0.</summary>
    [System.Runtime.InteropServices.FieldOffset(64)]
    public int UserCallbackDataSize;

    /// <summary> Offset of callback user data when using storage, otherwise 0.</summary>
    [System.Runtime.InteropServices.FieldOffset(68)]
    public int UserCallbackDataOffset;

    /// <summary>
    /// Resolves the texture to bind for this command. When TexRef points at texture data, the ID
    /// comes from that data and must already be set; otherwise the raw ID held in TexRef is
    /// returned. For example, a command built with only a raw ID and null texture data takes the
    /// else branch and returns that ID without any assertion.
    /// </summary>
    public ImTextureID GetTexID()
    {
        // Whenever the texture-data pointer is non-null it takes precedence, and _TexID is not
        // consulted even if it holds a value.
        if (TexRef._TexData.IsNotNull())
        {
            // Read through the texture-data pointer on every call, so the result reflects any
            // later change the backend makes to that data.
            ImTextureID tex_id = TexRef._TexData.TexID;
            // An ID equal to ImTextureID.Invalid means the data exists but has no backend texture
            // yet. The check and message go to ImGui.Assert, and the following return is reached
            // only if that call returns.
            ImGui.Assert(tex_id != ImTextureID.Invalid, "ImDrawCmd is referring to ImTextureData that wasn't uploaded to graphics system. Backend must call ImTextureData::SetTexID() after handling ImTextureStatus_WantCreate request!");
            return tex_id;
        }
        else
        {
            // With no texture data, the raw ID stored directly in the reference is returned
            // without any validation.
            return TexRef._TexID;
        }
    }
}

/// <summary>
/// Handle for a native ImDrawCmd. Ptr gives the managed struct above with the same layout, so
/// GetTexID can be called as Ptr-&gt;GetTexID().
/// </summary>
public struct ImDrawCmdPtr : INullable
{
    private unsafe ImDrawCmd* _ptr;
    public unsafe ImDrawCmdPtr(ImDrawCmd* ptr) => _ptr = ptr;
    public unsafe ImDrawCmd* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawCmdPtr(ImDrawCmd* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawCmd*(ImDrawCmdPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Same wrapper pattern, but with no field accessors, so the header can only be reached through
/// Ptr.
/// </summary>
public struct ImDrawCmdHeaderPtr : INullable
{
    private unsafe ImDrawCmdHeader* _ptr;
    public unsafe ImDrawCmdHeaderPtr(ImDrawCmdHeader* ptr) => _ptr = ptr;
    public unsafe ImDrawCmdHeader* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawCmdHeaderPtr(ImDrawCmdHeader* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawCmdHeader*(ImDrawCmdHeaderPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Handle to the draw data. Its ref properties return references into native memory, so assigning
/// through them writes the native fields directly. Reading any of them dereferences the pointer, so
/// check IsNull first.
/// </summary>
public struct ImDrawDataPtr : INullable
{
    private unsafe ImDrawData* _ptr;
    public unsafe ImDrawDataPtr(ImDrawData* ptr) => _ptr = ptr;
    public unsafe ImDrawData* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawDataPtr(ImDrawData* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawData*(ImDrawDataPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// This count and CmdLists are read separately from native memory and are not checked against
    /// each other here.
    /// </summary>
    public unsafe ref int CmdListsCount => ref _ptr->CmdListsCount;
    public unsafe ref int TotalIdxCount => ref _ptr->TotalIdxCount;
    public unsafe ref int TotalVtxCount => ref _ptr->TotalVtxCount;
    /// <summary>
    /// Vector of draw-list handles. Each element is an ImDrawListPtr whose CmdBuffer, IdxBuffer and
    /// VtxBuffer hold the commands and geometry.
    /// </summary>
    public unsafe ref ImVector<ImDrawListPtr> CmdLists => ref _ptr->CmdLists;
    /// <summary>
    /// This is the offset that the ImDrawCmd clip rectangle comment says to subtract. With
    /// DisplayPos (100,50), a ClipRect starting at (110,60) starts at (10,10) in viewport
    /// coordinates.
    /// </summary>
    public unsafe ref float2 DisplayPos => ref _ptr->DisplayPos;
    public unsafe ref float2 DisplaySize => ref _ptr->DisplaySize;
    public unsafe ref float2 FramebufferScale => ref _ptr->FramebufferScale;
    /// <summary>
    /// Unlike ImGuiPlatformIOPtr.Textures, which is the vector itself, this field holds a pointer
    /// to a vector. The reference returned is to that pointer, and the vector lies elsewhere in
    /// native memory.
    /// </summary>
    public unsafe ref Ptr<ImVector<ImTextureDataPtr>> Textures => ref _ptr->Textures;
}

/// <summary>
/// Handle to a native draw list that exposes its three buffers by reference. Each command in
/// CmdBuffer selects its part of IdxBuffer and VtxBuffer through IdxOffset, VtxOffset and
/// ElemCount.
/// </summary>
public struct ImDrawListPtr : INullable
{
    private unsafe ImDrawList* _ptr;
    public unsafe ImDrawListPtr(ImDrawList* ptr) => _ptr = ptr;
    public unsafe ImDrawList* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawListPtr(ImDrawList* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawList*(ImDrawListPtr wrapper) => wrapper.Ptr;
    public unsafe ref ImVector<ImDrawCmd> CmdBuffer => ref _ptr->CmdBuffer;
    /// <summary>
    /// Indices are ushort, so one index reaches at most vertex 65535, counted from the command's
    /// VtxOffset.
    /// </summary>
    public unsafe ref ImVector<ushort> IdxBuffer => ref _ptr->IdxBuffer;
    public unsafe ref ImVector<ImDrawVert> VtxBuffer => ref _ptr->VtxBuffer;
}

/// <summary>
/// Pointer-only wrapper; the splitter's fields are reached through Ptr.
/// </summary>
public struct ImDrawListSplitterPtr : INullable
{
    private unsafe ImDrawListSplitter* _ptr;
    public unsafe ImDrawListSplitterPtr(ImDrawListSplitter* ptr) => _ptr = ptr;
    public unsafe ImDrawListSplitter* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawListSplitterPtr(ImDrawListSplitter* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawListSplitter*(ImDrawListSplitterPtr wrapper) => wrapper.Ptr;
}

public struct ImDrawVertPtr : INullable
{
    private unsafe ImDrawVert* _ptr;
    public unsafe ImDrawVertPtr(ImDrawVert* ptr) => _ptr = ptr;
    public unsafe ImDrawVert* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImDrawVertPtr(ImDrawVert* ptr) => new(ptr);
    public static unsafe implicit operator ImDrawVert*(ImDrawVertPtr wrapper) => wrapper.Ptr;
}

public struct ImFontPtr : INullable
{
    private unsafe ImFont* _ptr;
    public unsafe ImFontPtr(ImFont* ptr) => _ptr = ptr;
    public unsafe ImFont* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontPtr(ImFont* ptr) => new(ptr);
    public static unsafe implicit operator ImFont*(ImFontPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// ImGuiIOPtr.Fonts hands out a reference to this handle as it is stored inside the native IO
/// struct.
/// </summary>
public struct ImFontAtlasPtr : INullable
{
    private unsafe ImFontAtlas* _ptr;
    public unsafe ImFontAtlasPtr(ImFontAtlas* ptr) => _ptr = ptr;
    public unsafe ImFontAtlas* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontAtlasPtr(ImFontAtlas* ptr) => new(ptr);
    public static unsafe implicit operator ImFontAtlas*(ImFontAtlasPtr wrapper) => wrapper.Ptr;
}

public struct ImFontAtlasBuilderPtr : INullable
{
    private unsafe ImFontAtlasBuilder* _ptr;
    public unsafe ImFontAtlasBuilderPtr(ImFontAtlasBuilder* ptr) => _ptr = ptr;
    public unsafe ImFontAtlasBuilder* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontAtlasBuilderPtr(ImFontAtlasBuilder* ptr) => new(ptr);
    public static unsafe implicit operator ImFontAtlasBuilder*(ImFontAtlasBuilderPtr wrapper) => wrapper.Ptr;
}

public struct ImFontAtlasRectPtr : INullable
{
    private unsafe ImFontAtlasRect* _ptr;
    public unsafe ImFontAtlasRectPtr(ImFontAtlasRect* ptr) => _ptr = ptr;
    public unsafe ImFontAtlasRect* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontAtlasRectPtr(ImFontAtlasRect* ptr) => new(ptr);
    public static unsafe implicit operator ImFontAtlasRect*(ImFontAtlasRectPtr wrapper) => wrapper.Ptr;
}

public struct ImFontBakedPtr : INullable
{
    private unsafe ImFontBaked* _ptr;
    public unsafe ImFontBakedPtr(ImFontBaked* ptr) => _ptr = ptr;
    public unsafe ImFontBaked* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontBakedPtr(ImFontBaked* ptr) => new(ptr);
    public static unsafe implicit operator ImFontBaked*(ImFontBakedPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Font configuration handle that also exposes the fixed name buffer as a span.
/// </summary>
public struct ImFontConfigPtr : INullable
{
    private unsafe ImFontConfig* _ptr;
    public unsafe ImFontConfigPtr(ImFontConfig* ptr) => _ptr = ptr;
    public unsafe ImFontConfig* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontConfigPtr(ImFontConfig* ptr) => new(ptr);
    public static unsafe implicit operator ImFontConfig*(ImFontConfigPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// Each get builds a new span over the 40-byte fixed buffer starting at Name[0]. Writes go
    /// straight into native memory, and the span is valid only while the native config lives. The
    /// length 40 is written in code and must match the size of the native array.
    /// </summary>
    public unsafe System.Span<byte> Name { get => MemoryMarshal.CreateSpan(ref _ptr->Name[0], 40); }
}

public struct ImFontGlyphPtr : INullable
{
    private unsafe ImFontGlyph* _ptr;
    public unsafe ImFontGlyphPtr(ImFontGlyph* ptr) => _ptr = ptr;
    public unsafe ImFontGlyph* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontGlyphPtr(ImFontGlyph* ptr) => new(ptr);
    public static unsafe implicit operator ImFontGlyph*(ImFontGlyphPtr wrapper) => wrapper.Ptr;
}

public struct ImFontGlyphRangesBuilderPtr : INullable
{
    private unsafe ImFontGlyphRangesBuilder* _ptr;
    public unsafe ImFontGlyphRangesBuilderPtr(ImFontGlyphRangesBuilder* ptr) => _ptr = ptr;
    public unsafe ImFontGlyphRangesBuilder* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontGlyphRangesBuilderPtr(ImFontGlyphRangesBuilder* ptr) => new(ptr);
    public static unsafe implicit operator ImFontGlyphRangesBuilder*(ImFontGlyphRangesBuilderPtr wrapper) => wrapper.Ptr;
}

public struct ImFontLoaderPtr : INullable
{
    private unsafe ImFontLoader* _ptr;
    public unsafe ImFontLoaderPtr(ImFontLoader* ptr) => _ptr = ptr;
    public unsafe ImFontLoader* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImFontLoaderPtr(ImFontLoader* ptr) => new(ptr);
    public static unsafe implicit operator ImFontLoader*(ImFontLoaderPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Context handle that exposes four fixed-size native arrays as spans, each built the same way over
/// its first element.
/// </summary>
public struct ImGuiContextPtr : INullable
{
    private unsafe ImGuiContext* _ptr;
    public unsafe ImGuiContextPtr(ImGuiContext* ptr) => _ptr = ptr;
    public unsafe ImGuiContext* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiContextPtr(ImGuiContext* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiContext*(ImGuiContextPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// 16 bytes each for the context name and the local drag-and-drop payload buffer.
    /// </summary>
    public unsafe System.Span<byte> ContextName { get => MemoryMarshal.CreateSpan(ref _ptr->ContextName[0], 16); }
    public unsafe System.Span<byte> DragDropPayloadBufLocal { get => MemoryMarshal.CreateSpan(ref _ptr->DragDropPayloadBufLocal[0], 16); }
    /// <summary>
    /// 60 floats. The span covers the whole array; nothing here tracks which slot is the current
    /// one.
    /// </summary>
    public unsafe System.Span<float> FramerateSecPerFrame { get => MemoryMarshal.CreateSpan(ref _ptr->FramerateSecPerFrame[0], 60); }
    /// <summary>
    /// 64-byte buffer. A span obtained here aliases the native memory, so later native writes
    /// change what the span shows.
    /// </summary>
    public unsafe System.Span<byte> TempKeychordName { get => MemoryMarshal.CreateSpan(ref _ptr->TempKeychordName[0], 64); }
}

public struct ImGuiInputTextCallbackDataPtr : INullable
{
    private unsafe ImGuiInputTextCallbackData* _ptr;
    public unsafe ImGuiInputTextCallbackDataPtr(ImGuiInputTextCallbackData* ptr) => _ptr = ptr;
    public unsafe ImGuiInputTextCallbackData* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiInputTextCallbackDataPtr(ImGuiInputTextCallbackData* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiInputTextCallbackData*(ImGuiInputTextCallbackDataPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// IO handle with ref accessors for configuration, display, timing, backend and mouse fields, and
/// spans over the fixed mouse arrays.
/// </summary>
public struct ImGuiIOPtr : INullable
{
    private unsafe ImGuiIO* _ptr;
    public unsafe ImGuiIOPtr(ImGuiIO* ptr) => _ptr = ptr;
    public unsafe ImGuiIO* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiIOPtr(ImGuiIO* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiIO*(ImGuiIOPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// Returned by reference, so flags can be combined in place, for example io.ConfigFlags |=
    /// flag, without going through Ptr.
    /// </summary>
    public unsafe ref ImGuiConfigFlags ConfigFlags => ref _ptr->ConfigFlags;
    public unsafe ref ImGuiBackendFlags BackendFlags => ref _ptr->BackendFlags;
    public unsafe ref float2 DisplaySize => ref _ptr->DisplaySize;
    public unsafe ref float2 DisplayFramebufferScale => ref _ptr->DisplayFramebufferScale;
    public unsafe ref float DeltaTime => ref _ptr->DeltaTime;
    /// <summary>
    /// Reference to the atlas handle stored in IO. Assigning a new ImFontAtlasPtr replaces the
    /// native pointer field itself.
    /// </summary>
    public unsafe ref ImFontAtlasPtr Fonts => ref _ptr->Fonts;
    public unsafe ref Bool8 MouseDrawCursor => ref _ptr->MouseDrawCursor;
    public unsafe ref float MouseDragThreshold => ref _ptr->MouseDragThreshold;
    /// <summary>
    /// Ptr&lt;byte&gt; refers to the name pointer, not to the characters. Assigning it stores only
    /// an address, so the bytes it points to must outlive every native use of them.
    /// </summary>
    public unsafe ref Ptr<byte> BackendPlatformName => ref _ptr->BackendPlatformName;
    public unsafe ref Ptr<byte> BackendRendererName => ref _ptr->BackendRendererName;
    /// <summary>
    /// Pointer-sized slots for backend state; nothing in this code reads or frees what they hold.
    /// </summary>
    public unsafe ref nint BackendPlatformUserData => ref _ptr->BackendPlatformUserData;
    public unsafe ref nint BackendRendererUserData => ref _ptr->BackendRendererUserData;
    public unsafe ref Bool8 WantSetMousePos => ref _ptr->WantSetMousePos;
    public unsafe ref float2 MousePos => ref _ptr->MousePos;
    /// <summary>
    /// Every mouse array below has five entries. Indexing past 4 throws from the span's bounds
    /// check instead of reading beyond the native array.
    /// </summary>
    public unsafe System.Span<Bool8> MouseDown { get => MemoryMarshal.CreateSpan(ref _ptr->MouseDown[0], 5); }
    public unsafe ref float MouseWheel => ref _ptr->MouseWheel;
    public unsafe System.Span<Bool8> MouseReleased { get => MemoryMarshal.CreateSpan(ref _ptr->MouseReleased[0], 5); }
    /// <summary>
    /// Click and release times are double, while the duration spans below them are float.
    /// </summary>
    public unsafe System.Span<double> MouseClickedTime { get => MemoryMarshal.CreateSpan(ref _ptr->MouseClickedTime[0], 5); }
    public unsafe System.Span<double> MouseReleasedTime { get => MemoryMarshal.CreateSpan(ref _ptr->MouseReleasedTime[0], 5); }
    public unsafe System.Span<float> MouseDownDuration { get => MemoryMarshal.CreateSpan(ref _ptr->MouseDownDuration[0], 5); }
    public unsafe System.Span<float> MouseDownDurationPrev { get => MemoryMarshal.CreateSpan(ref _ptr->MouseDownDurationPrev[0], 5); }
    public unsafe System.Span<float> MouseDragMaxDistanceSqr { get => MemoryMarshal.CreateSpan(ref _ptr->MouseDragMaxDistanceSqr[0], 5); }
}

public struct ImGuiKeyDataPtr : INullable
{
    private unsafe ImGuiKeyData* _ptr;
    public unsafe ImGuiKeyDataPtr(ImGuiKeyData* ptr) => _ptr = ptr;
    public unsafe ImGuiKeyData* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiKeyDataPtr(ImGuiKeyData* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiKeyData*(ImGuiKeyDataPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Mirrors the native list clipper with explicit offsets totalling 48 bytes. Three ints and a float
/// fill bytes 8 to 23, the two doubles sit on 8-byte boundaries at 24 and 32, and TempData ends the
/// struct at 40. Because it implements IDisposable, a using statement ends the clipper when the
/// scope exits.
/// </summary>
[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Size=48)]
public struct ImGuiListClipper : System.IDisposable
{
    /// <summary>
    /// The context handle occupies the first 8 bytes; ImGuiContextPtr holds only a pointer, so it
    /// takes a pointer's size.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffset(0)]
    public ImGuiContextPtr Ctx;
    /// <summary> First item to display, updated by each call to Step()</summary>
    [System.Runtime.InteropServices.FieldOffset(8)]
    public int DisplayStart;
    /// <summary> End of items to display (exclusive)</summary>
    [System.Runtime.InteropServices.FieldOffset(12)]
    public int DisplayEnd;
    /// <summary> Number of items</summary>
    [System.Runtime.InteropServices.FieldOffset(16)]
    public int ItemsCount;
    /// <summary> Height of item after a first step and item submission can calculate it</summary>
    [System.Runtime.InteropServices.FieldOffset(20)]
    public float ItemsHeight;
    /// <summary> Cursor position when Begin() was called</summary>
    [System.Runtime.InteropServices.FieldOffset(24)]
    public double StartPosY;
    /// <summary> Backup of SeekCursorForItem() value ocurring between Begin() and first Step()</summary>
    [System.Runtime.InteropServices.FieldOffset(32)]
    public double StartSeekOffsetY;
    /// <summary>
    /// Pointer-sized field that no member here reads.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffset(40)]
    public unsafe nint TempData;
    
    /// <summary>
    /// Forwards to End, so a using block calls End even when the block is left by an exception.
    /// </summary>
    public void Dispose() => this.End();
}

/// <summary>
/// Pointer handle to an ImGuiListClipper, through which the same 48-byte layout is read via Ptr.
/// </summary>
public struct ImGuiListClipperPtr : INullable
{
    private unsafe ImGuiListClipper* _ptr;
    public unsafe ImGuiListClipperPtr(ImGuiListClipper* ptr) => _ptr = ptr;
    public unsafe ImGuiListClipper* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiListClipperPtr(ImGuiListClipper* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiListClipper*(ImGuiListClipperPtr wrapper) => wrapper.Ptr;
}

public struct ImGuiMultiSelectIOPtr : INullable
{
    private unsafe ImGuiMultiSelectIO* _ptr;
    public unsafe ImGuiMultiSelectIOPtr(ImGuiMultiSelectIO* ptr) => _ptr = ptr;
    public unsafe ImGuiMultiSelectIO* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiMultiSelectIOPtr(ImGuiMultiSelectIO* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiMultiSelectIO*(ImGuiMultiSelectIOPtr wrapper) => wrapper.Ptr;
}

public struct ImGuiPayloadPtr : INullable
{
    private unsafe ImGuiPayload* _ptr;
    public unsafe ImGuiPayloadPtr(ImGuiPayload* ptr) => _ptr = ptr;
    public unsafe ImGuiPayload* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiPayloadPtr(ImGuiPayload* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiPayload*(ImGuiPayloadPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// Exposes all 33 bytes of the payload type buffer. Nothing here locates a terminator, so a
    /// caller reading it as text must find the end itself.
    /// </summary>
    public unsafe System.Span<byte> DataType { get => MemoryMarshal.CreateSpan(ref _ptr->DataType[0], 33); }
}

public struct ImGuiPlatformImeDataPtr : INullable
{
    private unsafe ImGuiPlatformImeData* _ptr;
    public unsafe ImGuiPlatformImeDataPtr(ImGuiPlatformImeData* ptr) => _ptr = ptr;
    public unsafe ImGuiPlatformImeData* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiPlatformImeDataPtr(ImGuiPlatformImeData* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiPlatformImeData*(ImGuiPlatformImeDataPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Platform IO handle; the three vectors are embedded in the native struct and returned by
/// reference.
/// </summary>
public struct ImGuiPlatformIOPtr : INullable
{
    private unsafe ImGuiPlatformIO* _ptr;
    public unsafe ImGuiPlatformIOPtr(ImGuiPlatformIO* ptr) => _ptr = ptr;
    public unsafe ImGuiPlatformIO* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiPlatformIOPtr(ImGuiPlatformIO* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiPlatformIO*(ImGuiPlatformIOPtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// Monitor entries are stored by value, while Textures and Viewports hold handles to native
    /// objects.
    /// </summary>
    public unsafe ref ImVector<ImGuiPlatformMonitor> Monitors => ref _ptr->Monitors;
    public unsafe ref ImVector<ImTextureDataPtr> Textures => ref _ptr->Textures;
    public unsafe ref ImVector<ImGuiViewportPtr> Viewports => ref _ptr->Viewports;
}

public struct ImGuiPlatformMonitorPtr : INullable
{
    private unsafe ImGuiPlatformMonitor* _ptr;
    public unsafe ImGuiPlatformMonitorPtr(ImGuiPlatformMonitor* ptr) => _ptr = ptr;
    public unsafe ImGuiPlatformMonitor* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiPlatformMonitorPtr(ImGuiPlatformMonitor* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiPlatformMonitor*(ImGuiPlatformMonitorPtr wrapper) => wrapper.Ptr;
}

public struct ImGuiSelectionBasicStoragePtr : INullable
{
    private unsafe ImGuiSelectionBasicStorage* _ptr;
    public unsafe ImGuiSelectionBasicStoragePtr(ImGuiSelectionBasicStorage* ptr) => _ptr = ptr;
    public unsafe ImGuiSelectionBasicStorage* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiSelectionBasicStoragePtr(ImGuiSelectionBasicStorage* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiSelectionBasicStorage*(ImGuiSelectionBasicStoragePtr wrapper) => wrapper.Ptr;
}

public struct ImGuiSelectionExternalStoragePtr : INullable
{
    private unsafe ImGuiSelectionExternalStorage* _ptr;
    public unsafe ImGuiSelectionExternalStoragePtr(ImGuiSelectionExternalStorage* ptr) => _ptr = ptr;
    public unsafe ImGuiSelectionExternalStorage* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiSelectionExternalStoragePtr(ImGuiSelectionExternalStorage* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiSelectionExternalStorage*(ImGuiSelectionExternalStoragePtr wrapper) => wrapper.Ptr;
}

public struct ImGuiSelectionRequestPtr : INullable
{
    private unsafe ImGuiSelectionRequest* _ptr;
    public unsafe ImGuiSelectionRequestPtr(ImGuiSelectionRequest* ptr) => _ptr = ptr;
    public unsafe ImGuiSelectionRequest* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiSelectionRequestPtr(ImGuiSelectionRequest* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiSelectionRequest*(ImGuiSelectionRequestPtr wrapper) => wrapper.Ptr;
}

public struct ImGuiSizeCallbackDataPtr : INullable
{
    private unsafe ImGuiSizeCallbackData* _ptr;
    public unsafe ImGuiSizeCallbackDataPtr(ImGuiSizeCallbackData* ptr) => _ptr = ptr;
    public unsafe ImGuiSizeCallbackData* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiSizeCallbackDataPtr(ImGuiSizeCallbackData* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiSizeCallbackData*(ImGuiSizeCallbackDataPtr wrapper) => wrapper.Ptr;
}

public struct ImGuiStoragePtr : INullable
{
    private unsafe ImGuiStorage* _ptr;
    public unsafe ImGuiStoragePtr(ImGuiStorage* ptr) => _ptr = ptr;
    public unsafe ImGuiStorage* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiStoragePtr(ImGuiStorage* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiStorage*(ImGuiStoragePtr wrapper) => wrapper.Ptr;
}

public struct ImGuiStoragePairPtr : INullable
{
    private unsafe ImGuiStoragePair* _ptr;
    public unsafe ImGuiStoragePairPtr(ImGuiStoragePair* ptr) => _ptr = ptr;
    public unsafe ImGuiStoragePair* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiStoragePairPtr(ImGuiStoragePair* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiStoragePair*(ImGuiStoragePairPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Style handle that exposes one field by reference.
/// </summary>
public struct ImGuiStylePtr : INullable
{
    private unsafe ImGuiStyle* _ptr;
    public unsafe ImGuiStylePtr(ImGuiStyle* ptr) => _ptr = ptr;
    public unsafe ImGuiStyle* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiStylePtr(ImGuiStyle* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiStyle*(ImGuiStylePtr wrapper) => wrapper.Ptr;
    /// <summary>
    /// Returns a reference into the native style, so assigning a float2 updates both components in
    /// place.
    /// </summary>
    public unsafe ref float2 ItemInnerSpacing => ref _ptr->ItemInnerSpacing;
}

public struct ImGuiTableColumnSortSpecsPtr : INullable
{
    private unsafe ImGuiTableColumnSortSpecs* _ptr;
    public unsafe ImGuiTableColumnSortSpecsPtr(ImGuiTableColumnSortSpecs* ptr) => _ptr = ptr;
    public unsafe ImGuiTableColumnSortSpecs* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiTableColumnSortSpecsPtr(ImGuiTableColumnSortSpecs* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiTableColumnSortSpecs*(ImGuiTableColumnSortSpecsPtr wrapper) => wrapper.Ptr;
}

/// <summary>
/// Like the other wrappers, this one offers only pointer access and a null test.
/// </summary>
public struct ImGuiTableSortSpecsPtr : INullable
{
    private unsafe ImGuiTableSortSpecs* _ptr;
    public unsafe ImGuiTableSortSpecsPtr(ImGuiTableSortSpecs* ptr) => _ptr = ptr;
    public unsafe ImGuiTableSortSpecs* Ptr { get => _ptr; }
    public unsafe bool IsNull() => _ptr == null;
    public static unsafe implicit operator ImGuiTableSortSpecsPtr(ImGuiTableSortSpecs* ptr) => new(ptr);
    public static unsafe implicit operator ImGuiTableSortSpecs*(ImGuiTableSortSpecsPtr wrapper) => wrapper.Ptr;
}

#pragma warning restore
