/*
 * Holds a single ImGuiWindowDockStyle pointer; copies of the wrapper alias the same native data,
 * and neither the constructor nor the casts check for null.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiWindowDockStylePtr : INullable
{
    private ImGuiWindowDockStyle* _ptr;

    public ImGuiWindowDockStylePtr(ImGuiWindowDockStyle* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiWindowDockStyle* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiWindowDockStylePtr(ImGuiWindowDockStyle* ptr) => new ImGuiWindowDockStylePtr(ptr);

    public static implicit operator ImGuiWindowDockStyle*(ImGuiWindowDockStylePtr wrapper) => wrapper.Ptr;
}
