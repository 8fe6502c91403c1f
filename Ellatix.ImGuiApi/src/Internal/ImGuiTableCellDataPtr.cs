/*
 * Wraps an ImGuiTableCellData pointer with an INullable test and implicit conversions both ways;
 * copies share the same native cell data and do not duplicate it.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableCellDataPtr : INullable
{
    private ImGuiTableCellData* _ptr;

    public ImGuiTableCellDataPtr(ImGuiTableCellData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableCellData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableCellDataPtr(ImGuiTableCellData* ptr) => new ImGuiTableCellDataPtr(ptr);

    public static implicit operator ImGuiTableCellData*(ImGuiTableCellDataPtr wrapper) => wrapper.Ptr;
}
