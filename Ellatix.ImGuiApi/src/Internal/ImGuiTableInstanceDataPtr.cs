/*
 * Wraps an ImGuiTableInstanceData pointer; it neither allocates nor frees the pointee, so the
 * native data must stay alive for as long as the wrapper is used.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableInstanceDataPtr : INullable
{
    private ImGuiTableInstanceData* _ptr;

    public ImGuiTableInstanceDataPtr(ImGuiTableInstanceData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableInstanceData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableInstanceDataPtr(ImGuiTableInstanceData* ptr) => new ImGuiTableInstanceDataPtr(ptr);

    public static implicit operator ImGuiTableInstanceData*(ImGuiTableInstanceDataPtr wrapper) => wrapper.Ptr;
}
