/*
 * Pointer wrapper for ImGuiPopupData that satisfies INullable through IsNull and converts
 * implicitly to and from the raw pointer.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiPopupDataPtr : INullable
{
    private ImGuiPopupData* _ptr;

    public ImGuiPopupDataPtr(ImGuiPopupData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiPopupData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiPopupDataPtr(ImGuiPopupData* ptr) => new ImGuiPopupDataPtr(ptr);

    public static implicit operator ImGuiPopupData*(ImGuiPopupDataPtr wrapper) => wrapper.Ptr;
}
