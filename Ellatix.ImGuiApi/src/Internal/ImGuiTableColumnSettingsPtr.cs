/*
 * Holds an ImGuiTableColumnSettings address; the constructor and both implicit casts accept null,
 * so IsNull is the only way to detect it before dereferencing Ptr.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTableColumnSettingsPtr : INullable
{
    private ImGuiTableColumnSettings* _ptr;

    public ImGuiTableColumnSettingsPtr(ImGuiTableColumnSettings* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTableColumnSettings* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTableColumnSettingsPtr(ImGuiTableColumnSettings* ptr) => new ImGuiTableColumnSettingsPtr(ptr);

    public static implicit operator ImGuiTableColumnSettings*(ImGuiTableColumnSettingsPtr wrapper) => wrapper.Ptr;
}
