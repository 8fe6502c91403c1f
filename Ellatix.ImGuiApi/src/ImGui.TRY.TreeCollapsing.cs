/*
 * Wraps Dear ImGui tree nodes, tree ID pushes and collapsing headers. Each method pins the strings
 * it receives for one native call and forwards the result. The overloads differ in how the node's
 * ID is given: by its label, by a separate string ID, or by an integer reinterpreted as a pointer.
 */
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public unsafe abstract partial class ImGui
{
  // Widgets: Trees
  // - TreeNode functions return true when the node is open, in which case you need to also call TreePop() when you are finished displaying the tree node contents.
  public static bool TreeNode(
    ImString label)
  {
    fixed (byte* labelPtr = label)
    {
      return PInvoke.TreeNode_0(labelPtr);
    }
  }

  /// <summary>
  /// strId supplies the ID and text is the label shown. Two nodes with the same text therefore stay
  /// distinct if their strId values differ.
  /// </summary>
  public static bool TreeNode(
    ImString strId,
    ImString text)
  {
    fixed (byte* textPtr = text)
    fixed (byte* strIdPtr = strId)
    {
      return PInvoke.TreeNode_1(strIdPtr, textPtr);
    }
  }

  /// <summary>
  /// The integer ptrId is cast to a pointer and used only as the ID; the native side does not read
  /// through it.
  /// </summary>
  public static bool TreeNode(
    nint ptrId,
    ImString text)
  {
    fixed (byte* textPtr = text)
    {
      return PInvoke.TreeNode_2((void*)ptrId, textPtr);
    }
  }

  public static bool TreeNodeEx(
    ImString label,
    ImGuiTreeNodeFlags flags = ImGuiTreeNodeFlags.None)
  {
    fixed (byte* labelPtr = label)
    {
      return PInvoke.TreeNodeEx_0(labelPtr, flags);
    }
  }

  public static bool TreeNodeEx(
    ImString strId,
    ImGuiTreeNodeFlags flags,
    ImString text)
  {
    fixed (byte* textPtr = text)
    fixed (byte* strIdPtr = strId)
    {
      return PInvoke.TreeNodeEx_1(strIdPtr, flags, textPtr);
    }
  }

  public static bool TreeNodeEx(
    nint ptrId,
    ImGuiTreeNodeFlags flags,
    ImString text)
  {
    fixed (byte* textPtr = text)
    {
      return PInvoke.TreeNodeEx_2((void*)ptrId, flags, textPtr);
    }
  }

  public static void TreePush(
    ImString strId)
  {
    fixed (byte* strIdPtr = strId)
    {
      PInvoke.TreePush_0(strIdPtr);
    }
  }

  public static void TreePush(
    nint ptrId)
  {
    PInvoke.TreePush_1((void*)ptrId);
  }

  /// <summary>
  /// Each TreeNode that returned true, and each TreePush, needs one matching TreePop, otherwise the
  /// ID stack stays one level deeper.
  /// </summary>
  public static void TreePop()
  {
    PInvoke.TreePop();
  }

  // Widgets: Collapsing Headers
  // - CollapsingHeader() functions return true when the contents should be visible.
  public static bool CollapsingHeader(
    ImString label,
    ImGuiTreeNodeFlags flags = ImGuiTreeNodeFlags.None)
  {
    fixed (byte* labelPtr = label)
    {
      return PInvoke.CollapsingHeader_0(labelPtr, flags);
    }
  }

  public static bool CollapsingHeader(
    ImString label,
    ref bool pVisible,
    ImGuiTreeNodeFlags flags = ImGuiTreeNodeFlags.None)
  {
    // The caller's bool is pinned and reinterpreted as Bool8, so the native header can set it to
    // false when its close button is clicked. A false value keeps the header hidden.
    fixed (bool* pVisiblePtr = &pVisible)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.CollapsingHeader_1(labelPtr, (Bool8*)pVisiblePtr, flags);
    }
  }
}
