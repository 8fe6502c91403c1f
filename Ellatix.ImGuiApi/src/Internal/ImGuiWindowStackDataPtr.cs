/*
 * Value-type handle for an ImGuiWindowStackData pointer that offers an IsNull check and implicit
 * conversions, passing the stored address through unchanged in each direction.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiWindowStackDataPtr : INullable
{
    private ImGuiWindowStackData* _ptr;

    public ImGuiWindowStackDataPtr(ImGuiWindowStackData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiWindowStackData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiWindowStackDataPtr(ImGuiWindowStackData* ptr) => new ImGuiWindowStackDataPtr(ptr);

    public static implicit operator ImGuiWindowStackData*(ImGuiWindowStackDataPtr wrapper) => wrapper.Ptr;
}
