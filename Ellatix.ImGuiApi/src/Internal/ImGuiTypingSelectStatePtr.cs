/*
 * Wraps an ImGuiTypingSelectState pointer with a null test and implicit casts, and exposes its
 * search buffer as a 64-byte span over native memory starting at element 0. Edits made through the
 * span land directly in the native struct, and Ptr must be non-null before the span is taken.
 */
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTypingSelectStatePtr : INullable
{
    private ImGuiTypingSelectState* _ptr;

    public ImGuiTypingSelectStatePtr(ImGuiTypingSelectState* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTypingSelectState* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTypingSelectStatePtr(ImGuiTypingSelectState* ptr) => new ImGuiTypingSelectStatePtr(ptr);

    public static implicit operator ImGuiTypingSelectState*(ImGuiTypingSelectStatePtr wrapper) => wrapper.Ptr;

    /// <summary>
    /// Search buffer.
    /// </summary>
    public Span<byte> SearchBuffer => MemoryMarshal.CreateSpan(ref Ptr->SearchBuffer[0], 64);
}
