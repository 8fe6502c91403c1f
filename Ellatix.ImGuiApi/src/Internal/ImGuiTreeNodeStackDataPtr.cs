/*
 * Value wrapper for an ImGuiTreeNodeStackData pointer; it holds only the address, reports null
 * through INullable, and converts implicitly in both directions without validating the pointee.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTreeNodeStackDataPtr : INullable
{
    private ImGuiTreeNodeStackData* _ptr;

    public ImGuiTreeNodeStackDataPtr(ImGuiTreeNodeStackData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTreeNodeStackData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTreeNodeStackDataPtr(ImGuiTreeNodeStackData* ptr) => new ImGuiTreeNodeStackDataPtr(ptr);

    public static implicit operator ImGuiTreeNodeStackData*(ImGuiTreeNodeStackDataPtr wrapper) => wrapper.Ptr;
}
