/*
 * Pointer wrapper for ImGuiViewportP: stores the address, answers IsNull, and converts implicitly
 * between the wrapper and the raw pointer.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiViewportPPtr : INullable
{
    private ImGuiViewportP* _ptr;

    public ImGuiViewportPPtr(ImGuiViewportP* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiViewportP* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiViewportPPtr(ImGuiViewportP* ptr) => new ImGuiViewportPPtr(ptr);

    public static implicit operator ImGuiViewportP*(ImGuiViewportPPtr wrapper) => wrapper.Ptr;
}
