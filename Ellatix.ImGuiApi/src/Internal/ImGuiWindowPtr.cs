/*
 * Nullable wrapper around an ImGuiWindow pointer, convertible implicitly both ways; test IsNull
 * before dereferencing Ptr.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiWindowPtr : INullable
{
    private ImGuiWindow* _ptr;

    public ImGuiWindowPtr(ImGuiWindow* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiWindow* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiWindowPtr(ImGuiWindow* ptr) => new ImGuiWindowPtr(ptr);

    public static implicit operator ImGuiWindow*(ImGuiWindowPtr wrapper) => wrapper.Ptr;
}
