/*
 * Value-type handle for an ImGuiSettingsHandler pointer; it neither allocates nor frees anything,
 * so the pointee must outlive every copy of the wrapper.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiSettingsHandlerPtr : INullable
{
    private ImGuiSettingsHandler* _ptr;

    public ImGuiSettingsHandlerPtr(ImGuiSettingsHandler* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiSettingsHandler* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiSettingsHandlerPtr(ImGuiSettingsHandler* ptr) => new ImGuiSettingsHandlerPtr(ptr);

    public static implicit operator ImGuiSettingsHandler*(ImGuiSettingsHandlerPtr wrapper) => wrapper.Ptr;
}
