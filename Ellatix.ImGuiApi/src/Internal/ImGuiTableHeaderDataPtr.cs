/*
 * Thin pointer handle for ImGuiTableHeaderData: IsNull compares the address with null, and
 * implicit casts let it replace the raw pointer in signatures and back.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableHeaderDataPtr : INullable
{
    private ImGuiTableHeaderData* _ptr;

    public ImGuiTableHeaderDataPtr(ImGuiTableHeaderData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableHeaderData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableHeaderDataPtr(ImGuiTableHeaderData* ptr) => new ImGuiTableHeaderDataPtr(ptr);

    public static implicit operator ImGuiTableHeaderData*(ImGuiTableHeaderDataPtr wrapper) => wrapper.Ptr;
}
