/*
 * Nullable handle over an ImGuiOldColumnData pointer; implicit operators let it stand in for the
 * raw pointer, so test IsNull before dereferencing Ptr.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiOldColumnDataPtr : INullable
{
    private ImGuiOldColumnData* _ptr;

    public ImGuiOldColumnDataPtr(ImGuiOldColumnData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiOldColumnData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiOldColumnDataPtr(ImGuiOldColumnData* ptr) => new ImGuiOldColumnDataPtr(ptr);

    public static implicit operator ImGuiOldColumnData*(ImGuiOldColumnDataPtr wrapper) => wrapper.Ptr;
}
