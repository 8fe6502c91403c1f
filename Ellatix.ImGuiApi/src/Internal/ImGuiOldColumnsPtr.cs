/*
 * Holds an ImGuiOldColumns address and nothing else; the implicit casts wrap and unwrap it
 * unchanged, a null address included.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiOldColumnsPtr : INullable
{
    private ImGuiOldColumns* _ptr;

    public ImGuiOldColumnsPtr(ImGuiOldColumns* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiOldColumns* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiOldColumnsPtr(ImGuiOldColumns* ptr) => new ImGuiOldColumnsPtr(ptr);

    public static implicit operator ImGuiOldColumns*(ImGuiOldColumnsPtr wrapper) => wrapper.Ptr;
}
