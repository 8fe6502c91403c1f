/*
 * Pointer wrapper for ImGuiTable with a null test via INullable and implicit casts to and from the
 * raw pointer.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTablePtr : INullable
{
    private ImGuiTable* _ptr;

    public ImGuiTablePtr(ImGuiTable* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTable* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTablePtr(ImGuiTable* ptr) => new ImGuiTablePtr(ptr);

    public static implicit operator ImGuiTable*(ImGuiTablePtr wrapper) => wrapper.Ptr;
}
