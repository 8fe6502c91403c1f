/*
 * Wraps an ImGuiPtrOrIndex pointer; IsNull compares the stored address with null and the two
 * implicit operators pass the address through unchanged.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiPtrOrIndexPtr : INullable
{
    private ImGuiPtrOrIndex* _ptr;

    public ImGuiPtrOrIndexPtr(ImGuiPtrOrIndex* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiPtrOrIndex* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiPtrOrIndexPtr(ImGuiPtrOrIndex* ptr) => new ImGuiPtrOrIndexPtr(ptr);

    public static implicit operator ImGuiPtrOrIndex*(ImGuiPtrOrIndexPtr wrapper) => wrapper.Ptr;
}
