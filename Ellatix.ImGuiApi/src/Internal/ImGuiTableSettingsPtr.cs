/*
 * Stores an ImGuiTableSettings pointer; every copy of this struct points at the same native
 * settings, and the implicit casts never check for null.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableSettingsPtr : INullable
{
    private ImGuiTableSettings* _ptr;

    public ImGuiTableSettingsPtr(ImGuiTableSettings* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableSettings* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableSettingsPtr(ImGuiTableSettings* ptr) => new ImGuiTableSettingsPtr(ptr);

    public static implicit operator ImGuiTableSettings*(ImGuiTableSettingsPtr wrapper) => wrapper.Ptr;
}
