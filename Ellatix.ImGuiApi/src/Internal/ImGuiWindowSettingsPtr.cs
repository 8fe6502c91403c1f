/*
 * Wraps an ImGuiWindowSettings pointer for INullable use; the struct frees nothing, so the native
 * settings must remain valid for as long as any copy is used.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiWindowSettingsPtr : INullable
{
    private ImGuiWindowSettings* _ptr;

    public ImGuiWindowSettingsPtr(ImGuiWindowSettings* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiWindowSettings* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiWindowSettingsPtr(ImGuiWindowSettings* ptr) => new ImGuiWindowSettingsPtr(ptr);

    public static implicit operator ImGuiWindowSettings*(ImGuiWindowSettingsPtr wrapper) => wrapper.Ptr;
}
