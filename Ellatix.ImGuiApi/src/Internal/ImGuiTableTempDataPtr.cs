/*
 * Nullable handle over an ImGuiTableTempData pointer: Ptr returns the stored address as is, so
 * callers check IsNull before any member access through it.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableTempDataPtr : INullable
{
    private ImGuiTableTempData* _ptr;

    public ImGuiTableTempDataPtr(ImGuiTableTempData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableTempData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableTempDataPtr(ImGuiTableTempData* ptr) => new ImGuiTableTempDataPtr(ptr);

    public static implicit operator ImGuiTableTempData*(ImGuiTableTempDataPtr wrapper) => wrapper.Ptr;
}
