/*
 * Wraps an ImGuiShrinkWidthItem pointer for use where INullable is expected; a null pointer
 * round-trips through the implicit casts and only IsNull reveals it.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiShrinkWidthItemPtr : INullable
{
    private ImGuiShrinkWidthItem* _ptr;

    public ImGuiShrinkWidthItemPtr(ImGuiShrinkWidthItem* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiShrinkWidthItem* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiShrinkWidthItemPtr(ImGuiShrinkWidthItem* ptr) => new ImGuiShrinkWidthItemPtr(ptr);

    public static implicit operator ImGuiShrinkWidthItem*(ImGuiShrinkWidthItemPtr wrapper) => wrapper.Ptr;
}
