/*
 * Stores an ImGuiWindowTempData pointer; Ptr and the implicit casts hand back exactly the address
 * given, null included, so callers gate access on IsNull.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiWindowTempDataPtr : INullable
{
    private ImGuiWindowTempData* _ptr;

    public ImGuiWindowTempDataPtr(ImGuiWindowTempData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiWindowTempData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiWindowTempDataPtr(ImGuiWindowTempData* ptr) => new ImGuiWindowTempDataPtr(ptr);

    public static implicit operator ImGuiWindowTempData*(ImGuiWindowTempDataPtr wrapper) => wrapper.Ptr;
}
