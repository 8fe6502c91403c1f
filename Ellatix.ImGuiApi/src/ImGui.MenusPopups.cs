namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    /// <summary>
    /// Append to menu-bar of current window (requires ImGuiWindowFlags_MenuBar flag set on parent window). Menus are closed
    /// when clicking the item.
    /// </summary>
    public static bool BeginMenuBar() => PInvoke.BeginMenuBar();

    /// <summary>
    /// Only call EndMenuBar() if BeginMenuBar() returns true!
    /// </summary>
    public static void EndMenuBar() => PInvoke.EndMenuBar();


    /// <summary>
    /// Create and append to a full screen menu-bar. When the main menu-bar creation is successful, it covers a portion of
    /// the main viewport. This is usually enough to ensure that you don't create an overlapping window behind it.
    /// </summary>
    public static bool BeginMainMenuBar() => PInvoke.BeginMainMenuBar();

    /// <summary>
    /// Only call EndMainMenuBar() if BeginMainMenuBar() returns true!
    /// </summary>
    public static void EndMainMenuBar() => PInvoke.EndMainMenuBar();

    /// <summary>
    /// Create a sub-menu entry. only call EndMenu() if this returns true!
    /// </summary>
    public static bool BeginMenu(ImString label, bool enabled = true)
    {
        fixed (byte* plabel = label)
        {
            return PInvoke.BeginMenu(plabel, enabled);
        }
    }

    /// <summary>
    /// Only call EndMenu() if BeginMenu() returns true!
    /// </summary>
    public static void EndMenu() => PInvoke.EndMenu();

    /// <param name="label">utf-8 encoded</param>
    /// <param name="shortcut">utf-8 encoded</param>
    public static bool MenuItem(ImString label, ImString shortcut = default, bool selected = false, bool enabled = true)
    {
        fixed (byte* plabel = label)
        fixed (byte* pshortcut = shortcut)
        {
            return PInvoke.MenuItem_0(plabel, pshortcut, selected, enabled);
        }
    }

    /// <param name="label">utf-8 encoded</param>
    /// <param name="shortcut">utf-8 encoded</param>
    public static bool MenuItem(ImString label, ImString shortcut, ref bool pSelected, bool enabled = true)
    {
        fixed (bool* pselected = &pSelected)
        fixed (byte* pshortcut = shortcut)
        fixed (byte* plabel = label)
        {
            return PInvoke.MenuItem_1(plabel, pshortcut, (Bool8*)pselected, enabled);
        }
    }

    /// <summary>
    /// Begin/append a tooltip window. to create full-featured tooltip (with any kind of items).
    /// </summary>
    public static bool BeginTooltip() => PInvoke.BeginTooltip();

    /// <summary>
    /// Only call EndTooltip() if BeginTooltip()/BeginItemTooltip() returns true!
    /// </summary>
    public static void EndTooltip() => PInvoke.EndTooltip();

    /// <summary>
    /// Set a text-only tooltip. Often used after a ImGui::IsItemHovered() check. Override any previous call to SetTooltip().
    /// </summary>
    public static void SetTooltip(ImString text)
    {
        fixed (byte* ptext = text)
        {
            PInvoke.SetTooltip(ptext);
        }
    }

    /// <summary>
    /// Begin/append a tooltip window if preceding item was hovered.
    /// </summary>
    public static bool BeginItemTooltip() => PInvoke.BeginItemTooltip();

    /// <summary>
    /// Set a text-only tooltip if preceding item was hovered. override any previous call to SetTooltip().
    /// </summary>
    public static void SetItemTooltip(ImString text)
    {
        fixed (byte* ptext = text)
        {
            PInvoke.SetItemTooltip(ptext);
        }
    }

    /// <summary>
    /// Return true if the popup is open, and you can start outputting to it.
    /// </summary>
    public static bool BeginPopup(ImString strId, ImGuiWindowFlags flags = ImGuiWindowFlags.None)
    {
        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginPopup(pstrId, flags);
        }
    }

    /// <summary>
    /// This overload gives the modal a close button: the native side may clear pOpen through the
    /// pinned pointer when the user closes it.
    /// </summary>
    public static bool BeginPopupModal(ImString name, ref bool pOpen, ImGuiWindowFlags flags = ImGuiWindowFlags.None)
    {
        fixed (bool* popen = &pOpen)
        fixed (byte* pname = name)
        {
            return PInvoke.BeginPopupModal(pname, (Bool8*)popen, flags);
        }
    }

    /// <summary>
    /// Modal dialog (regular window with title bar, block interactions behind the modal window, can't close the modal window
    /// by clicking outside)
    /// </summary>
    public static bool BeginPopupModal(ImString name, ImGuiWindowFlags flags = ImGuiWindowFlags.None)
    {
        fixed (byte* pname = name)
        {
            return PInvoke.BeginPopupModal(pname, null, flags);
        }
    }

    /// <summary>
    /// Only call EndPopup() if BeginPopupXXX() returns true!
    /// </summary>
    public static void EndPopup() => PInvoke.EndPopup();

    /// <summary>
    /// Call to mark popup as open (don't call every frame!).
    /// </summary>
    public static void OpenPopup(ImString strId, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.None)
    {
        fixed (byte* pstrId = strId)
        {
            PInvoke.OpenPopup_0(pstrId, popupFlags);
        }
    }

    /// <summary>
    /// Id overload to facilitate calling from nested stacks
    /// </summary>
    public static void OpenPopup(ImGuiID id, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.None)
    {
        PInvoke.OpenPopup_1(id, popupFlags);
    }

    /// <summary>
    /// Helper to open popup when clicked on last item.<para />
    /// Default to ImGuiPopupFlags_MouseButtonRight.<para />
    /// Repeatedly calling this will toggle open/close the popup.
    /// </summary>
    public static void OpenPopupOnItemClick(ImString strId = default, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.MouseButtonRight)
    {
        fixed (byte* pstrId = strId)
        {
            PInvoke.OpenPopupOnItemClick(pstrId, popupFlags);
        }
    }

    /// <summary>
    /// Manually close the popup we have begin-ed into.
    /// </summary>
    public static void CloseCurrentPopup() => PInvoke.CloseCurrentPopup();

    /// <summary>
    /// Popup on item right-click. Helper to open and begin popup based on last item hovered/active.
    /// </summary>
    /// <remarks>
    /// Popups are closed when user click outside, or activate a pressable item, or CloseCurrentPopup() is called within a
    /// BeginPopup()/EndPopup() block.
    /// </remarks>
    public static bool BeginPopupContextItem(ImString strId = default, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.MouseButtonRight)
    {
        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginPopupContextItem(pstrId, popupFlags);
        }
    }

    /// <summary>
    /// Open+begin popup when clicked on current window.
    /// </summary>
    public static bool BeginPopupContextWindow(ImString strId = default, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.MouseButtonRight)
    {
        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginPopupContextWindow(pstrId, popupFlags);
        }
    }

    /// <summary>
    /// Open+begin popup when clicked in void (where there are no windows).
    /// </summary>
    public static bool BeginPopupContextVoid(ImString strId = default, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.MouseButtonRight)
    {
        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginPopupContextVoid(pstrId, popupFlags);
        }
    }

    /// <summary>
    /// Return true if the popup is open at the current begin-ed popup stack level + optionally at the given stack level.
    /// </summary>
    public static bool IsPopupOpen(ImString strId, ImGuiPopupFlags flags = ImGuiPopupFlags.None)
    {
        // The same string-pinning pattern as the other popup calls; flags select how the stack
        // levels are matched.
        fixed (byte* pstrId= strId)
        {
            return PInvoke.IsPopupOpen(pstrId, flags);
        }
    }
}
