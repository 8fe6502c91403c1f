/*
 * Bits in ImGuiNextItemData.HasFlags marking which optional values are set.
 */
namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiNextItemDataFlags
{
    None = 0,
    HasWidth = 1 << 0,
    HasOpen = 1 << 1,
    HasShortcut = 1 << 2,
    HasRefVal = 1 << 3,
    HasStorageID = 1 << 4
}
