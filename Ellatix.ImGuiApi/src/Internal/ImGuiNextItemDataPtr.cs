/*
 * Thin struct over an ImGuiNextItemData pointer: holds only the address, reports null via IsNull,
 * and converts implicitly in both directions without any check.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiNextItemDataPtr : INullable
{
    private ImGuiNextItemData* _ptr;

    public ImGuiNextItemDataPtr(ImGuiNextItemData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiNextItemData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiNextItemDataPtr(ImGuiNextItemData* ptr) => new ImGuiNextItemDataPtr(ptr);

    public static implicit operator ImGuiNextItemData*(ImGuiNextItemDataPtr wrapper) => wrapper.Ptr;
}
