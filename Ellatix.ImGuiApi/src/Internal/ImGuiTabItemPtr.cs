/*
 * Stores one ImGuiTabItem pointer; IsNull is the only check offered, so dereference Ptr only after
 * it returns false.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTabItemPtr : INullable
{
    private ImGuiTabItem* _ptr;

    public ImGuiTabItemPtr(ImGuiTabItem* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTabItem* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTabItemPtr(ImGuiTabItem* ptr) => new ImGuiTabItemPtr(ptr);

    public static implicit operator ImGuiTabItem*(ImGuiTabItemPtr wrapper) => wrapper.Ptr;
}
