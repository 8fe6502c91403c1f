/*
 * Thin wrappers that forward the next item's open state, its storage ID and the tree-node label
 * spacing query straight to native calls.
 */
namespace Ellatix.ImGuiApi;

public unsafe abstract partial class ImGui
{
  public static void SetNextItemOpen(
    bool isOpen,
    ImGuiCond cond = ImGuiCond.None)
  {
    // Bool8 converts the managed bool into the type the native call takes.
    PInvoke.SetNextItemOpen((Bool8)isOpen, cond);
  }

  public static void SetNextItemStorageID(
    ImGuiID storageId)
  {
    PInvoke.SetNextItemStorageID(storageId);
  }

  //
  // Widgets: Tree Nodes
  //

  public static float GetTreeNodeToLabelSpacing()
  {
    return PInvoke.GetTreeNodeToLabelSpacing();
  }
}
