/*
 * Carries a single ImGuiNextWindowData pointer by value; copying the wrapper copies only the
 * address, so every copy refers to the same native data.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiNextWindowDataPtr : INullable
{
    private ImGuiNextWindowData* _ptr;

    public ImGuiNextWindowDataPtr(ImGuiNextWindowData* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiNextWindowData* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiNextWindowDataPtr(ImGuiNextWindowData* ptr) => new ImGuiNextWindowDataPtr(ptr);

    public static implicit operator ImGuiNextWindowData*(ImGuiNextWindowDataPtr wrapper) => wrapper.Ptr;
}
