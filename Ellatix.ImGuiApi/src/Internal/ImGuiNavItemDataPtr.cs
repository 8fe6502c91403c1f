/*
 * Wraps a raw ImGuiNavItemData pointer so callers can test it for null and pass it implicitly
 * either way; neither the conversions nor Ptr check for null.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiNavItemDataPtr : INullable
{
    private ImGuiNavItemData* _ptr;

    public ImGuiNavItemDataPtr(ImGuiNavItemData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiNavItemData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiNavItemDataPtr(ImGuiNavItemData* ptr) => new ImGuiNavItemDataPtr(ptr);

    public static implicit operator ImGuiNavItemData*(ImGuiNavItemDataPtr wrapper) => wrapper.Ptr;
}
