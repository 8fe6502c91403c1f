/*
 * Holds an ImGuiStyleVarInfo pointer by value so it can be null-checked through INullable and
 * still be passed wherever the raw pointer is expected.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiStyleVarInfoPtr : INullable
{
    private ImGuiStyleVarInfo* _ptr;

    public ImGuiStyleVarInfoPtr(ImGuiStyleVarInfo* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiStyleVarInfo* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiStyleVarInfoPtr(ImGuiStyleVarInfo* ptr) => new ImGuiStyleVarInfoPtr(ptr);

    public static implicit operator ImGuiStyleVarInfo*(ImGuiStyleVarInfoPtr wrapper) => wrapper.Ptr;
}
