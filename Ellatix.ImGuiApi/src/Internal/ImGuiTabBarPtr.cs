/*
 * Nullable wrapper for an ImGuiTabBar pointer; the implicit operators copy the address in and out
 * without validating it.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTabBarPtr : INullable
{
    private ImGuiTabBar* _ptr;

    public ImGuiTabBarPtr(ImGuiTabBar* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTabBar* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTabBarPtr(ImGuiTabBar* ptr) => new ImGuiTabBarPtr(ptr);

    public static implicit operator ImGuiTabBar*(ImGuiTabBarPtr wrapper) => wrapper.Ptr;
}
