/*
 * Wraps a stbrp_context_opaque pointer with a null test and implicit casts, and exposes its raw
 * bytes as a span.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

public unsafe struct stbrp_context_opaquePtr : INullable
{
    private stbrp_context_opaque* _ptr;

    public stbrp_context_opaquePtr(stbrp_context_opaque* ptr)
    {
        _ptr = ptr;
    }

    public stbrp_context_opaque* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator stbrp_context_opaquePtr(stbrp_context_opaque* ptr) => new stbrp_context_opaquePtr(ptr);

    public static implicit operator stbrp_context_opaque*(stbrp_context_opaquePtr wrapper) => wrapper.Ptr;

    /// <summary>
    /// Fixed 80-byte span starting at the native data field's first element; writes change the
    /// struct in place, and Ptr must be non-null first.
    /// </summary>
    public Span<byte> data => MemoryMarshal.CreateSpan(ref Ptr->data[0], 80);
}
