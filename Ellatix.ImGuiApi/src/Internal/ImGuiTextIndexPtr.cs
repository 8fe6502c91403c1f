/*
 * Wraps an ImGuiTextIndex pointer so it can be tested with IsNull and converted implicitly to and
 * from the underlying raw pointer.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTextIndexPtr : INullable
{
    private ImGuiTextIndex* _ptr;

    public ImGuiTextIndexPtr(ImGuiTextIndex* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTextIndex* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTextIndexPtr(ImGuiTextIndex* ptr) => new ImGuiTextIndexPtr(ptr);

    public static implicit operator ImGuiTextIndex*(ImGuiTextIndexPtr wrapper) => wrapper.Ptr;
}
