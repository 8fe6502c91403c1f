/*
 * Wraps an ImGuiStackLevelInfo pointer with a null test and implicit casts, and exposes its Desc
 * bytes as a fixed 57-byte span built from the first element's address. Writes through that span
 * change the native struct directly, and Ptr must be non-null before the span is taken.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiStackLevelInfoPtr : INullable
{
    private ImGuiStackLevelInfo* _ptr;

    public ImGuiStackLevelInfoPtr(ImGuiStackLevelInfo* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiStackLevelInfo* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiStackLevelInfoPtr(ImGuiStackLevelInfo* ptr) => new ImGuiStackLevelInfoPtr(ptr);

    public static implicit operator ImGuiStackLevelInfo*(ImGuiStackLevelInfoPtr wrapper) => wrapper.Ptr;

    /// <summary>
    /// For debugging
    /// </summary>
    public Span<byte> Desc => MemoryMarshal.CreateSpan(ref Ptr->Desc[0], 57);
}
