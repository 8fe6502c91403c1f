/*
 * Value-type wrapper for an ImGuiTableColumn pointer that adds a null test and lets the wrapper
 * and the raw pointer convert implicitly into each other.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableColumnPtr : INullable
{
    private ImGuiTableColumn* _ptr;

    public ImGuiTableColumnPtr(ImGuiTableColumn* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableColumn* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableColumnPtr(ImGuiTableColumn* ptr) => new ImGuiTableColumnPtr(ptr);

    public static implicit operator ImGuiTableColumn*(ImGuiTableColumnPtr wrapper) => wrapper.Ptr;
}
