/*
 * Pointer wrapper around ImGuiStyleMod: stores the address, tests it for null, and converts
 * implicitly between wrapper and raw pointer.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiStyleModPtr : INullable
{
    private ImGuiStyleMod* _ptr;

    public ImGuiStyleModPtr(ImGuiStyleMod* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiStyleMod* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiStyleModPtr(ImGuiStyleMod* ptr) => new ImGuiStyleModPtr(ptr);

    public static implicit operator ImGuiStyleMod*(ImGuiStyleModPtr wrapper) => wrapper.Ptr;
}
