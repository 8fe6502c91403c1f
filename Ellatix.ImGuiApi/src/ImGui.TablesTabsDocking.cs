using Ellatix.Strings;
using Ellatix.Pointers;
using Ellatix.Numerics;
namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    /// <summary>
    /// Begin a table with the given number of columns. Only call EndTable() if this returns true!
    /// </summary>
    public static bool BeginTable(
        ImString strId,
        int columns,
        ImGuiTableFlags flags = ImGuiTableFlags.None,
        in float2? outerSize = null,
        float innerWidth = 0.0f)
    {
        // A null outerSize becomes (0, 0) and is passed by the address of a local, so the caller's
        // value is never referenced by the native side.
        var _outerSize = outerSize ?? new float2(0, 0);

        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginTable(pstrId, columns, flags, &_outerSize, innerWidth);
        }
    }

    /// <summary>
    /// Only call EndTable() if BeginTable() returns true!
    /// </summary>
    public static void EndTable() => PInvoke.EndTable();

    /// <summary>
    /// Append into the first cell of a new row.
    /// </summary>
    public static void TableNextRow(ImGuiTableRowFlags rowFlags = ImGuiTableRowFlags.None, float minRowHeight = 0)
    {
        // A minRowHeight of 0 passes no extra minimum height.
        PInvoke.TableNextRow(rowFlags, minRowHeight);
    }

    /// <summary>
    /// Append into the next column (or first column of next row if currently in last column). Return true when column is
    /// visible.
    /// </summary>
    public static bool TableNextColumn() => PInvoke.TableNextColumn();

    /// <summary>
    /// Append into the specified column. Return true when column is visible.
    /// </summary>
    public static bool TableSetColumnIndex(int columnN) => PInvoke.TableSetColumnIndex(columnN);

    /// <summary>
    /// Set up a column with its label, flags, initial width or weight and user id.
    /// </summary>
    public static void TableSetupColumn(
        ImString label,
        ImGuiTableColumnFlags flags = ImGuiTableColumnFlags.None,
        float initWidthOrWeight = 0.0f,
        ImGuiID userId = default)
    {
        fixed (byte* plabel = label)
        {
            PInvoke.TableSetupColumn(plabel, flags, initWidthOrWeight, userId);
        }
    }

    /// <summary>
    /// Lock columns/rows so they stay visible when scrolled.
    /// </summary>
    public static void TableSetupScrollFreeze(int cols, int rows) => PInvoke.TableSetupScrollFreeze(cols, rows);

    /// <summary>
    /// Submit one header cell manually (rarely used)
    /// </summary>
    public static void TableHeader(ImString label)
    {
        fixed (byte* plabel = label)
        {
            PInvoke.TableHeader(plabel);
        }
    }

    /// <summary>
    /// Submit a row with headers cells based on data provided to TableSetupColumn() + submit context menu.
    /// </summary>
    public static void TableHeadersRow() => PInvoke.TableHeadersRow();

    /// <summary>
    /// Submit a row of angled header cells.
    /// </summary>
    public static void TableAngledHeadersRow() => PInvoke.TableAngledHeadersRow();

    /// <summary>
    /// The returned pointer is owned by the native side; nothing in this wrapper copies or frees
    /// it.
    /// </summary>
    public static ImGuiTableSortSpecsPtr TableGetSortSpecs() => PInvoke.TableGetSortSpecs();

    /// <summary>
    /// Return number of columns (value passed to BeginTable).
    /// </summary>
    public static int TableGetColumnCount() => PInvoke.TableGetColumnCount();

    /// <summary>
    /// Return current column index.
    /// </summary>
    public static int TableGetColumnIndex() => PInvoke.TableGetColumnIndex();

    /// <summary>
    /// Return current row index.
    /// </summary>
    public static int TableGetRowIndex() => PInvoke.TableGetRowIndex();

    /// <summary>
    /// Return "" (always ascii, empty string) if column_n doesn't have a name.
    /// </summary>
    public static ImString TableGetColumnName(int columnN = -1)
    {
        return Utf8.GetNullTerminatedSpan(PInvoke.TableGetColumnName(columnN));
    }

    /// <summary>
    /// -1 selects the current column, matching TableGetColumnName.
    /// </summary>
    public static ImGuiTableColumnFlags TableGetColumnFlags(int columnN = -1) => PInvoke.TableGetColumnFlags(columnN);

    public static void TableSetColumnEnabled(int columnN, bool v) => PInvoke.TableSetColumnEnabled(columnN, v);

    public static int TableGetHoveredColumn() => PInvoke.TableGetHoveredColumn();

    /// <summary>
    /// ImColor8 is passed by value; -1 targets the current column.
    /// </summary>
    public static void TableSetBgColor(ImGuiTableBgTarget target, ImColor8 color, int columnN = -1)
    {
        PInvoke.TableSetBgColor(target, color, columnN);
    }

    /// <summary>
    /// This is a helper to output multiple items of the same type in a table.<para />
    /// Legacy Columns API (2021): prefer using Tables!, this is not needed anymore (new tables reordering, resizing and
    /// sorting are better suited).
    /// </summary>
    public static void Columns(int count = 1, ImString id = default, bool borders = true)
    {
        fixed (byte* pid = id)
        {
            PInvoke.Columns(count, pid, borders);
        }
    }

    /// <summary>
    /// Next column, defaults to current row or next row if the current row is finished
    /// </summary>
    public static void NextColumn() => PInvoke.NextColumn();

    /// <summary>
    /// Get current column index.
    /// </summary>
    public static int GetColumnIndex() => PInvoke.GetColumnIndex();

    /// <summary>
    /// Get column width (in pixels). pass -1 to use current column.
    /// </summary>
    public static float GetColumnWidth(int columnIndex = -1) => PInvoke.GetColumnWidth(columnIndex);

    /// <summary>
    /// Set column width (in pixels). pass -1 to use current column.
    /// </summary>
    public static void SetColumnWidth(int columnIndex, float width) => PInvoke.SetColumnWidth(columnIndex, width);

    /// <summary>
    /// Get position of column line (in pixels, from the left side of the contents region). pass -1 to use current column,
    /// otherwise 0..GetColumnsCount() inclusive. column 0 is typically 0.0f.
    /// </summary>
    public static float GetColumnOffset(int columnIndex = -1) => PInvoke.GetColumnOffset(columnIndex);

    /// <summary>
    /// Set position of column line (in pixels, from the left side of the contents region). pass -1 to use current column.
    /// </summary>
    public static void SetColumnOffset(int columnIndex, float offsetX) => PInvoke.SetColumnOffset(columnIndex, offsetX);

    /// <summary>
    /// Get columns count.
    /// </summary>
    public static int GetColumnsCount() => PInvoke.GetColumnsCount();

    /// <summary>
    /// Create and append into a TabBar.
    /// </summary>
    public static bool BeginTabBar(ImString strId, ImGuiTabBarFlags flags = ImGuiTabBarFlags.None)
    {
        fixed (byte* pstrId = strId)
        {
            return PInvoke.BeginTabBar(pstrId, flags);
        }
    }

    /// <summary>
    /// Only call EndTabBar() if BeginTabBar() returns true!
    /// </summary>
    public static void EndTabBar() => PInvoke.EndTabBar();

    /// <summary>
    /// Create a Tab. Returns true if the Tab is selected.
    /// </summary>
    /// <param name="pOpen">out, will only be set when (show_tab_item_close_button) is true and tab was closed</param>
    public static bool BeginTabItem(ImString label, ref bool pOpen, ImGuiTabItemFlags flags = ImGuiTabItemFlags.None)
    {
        fixed (bool* popen = &pOpen)
        fixed (byte* plabel = label)
        {
            return PInvoke.BeginTabItem(plabel, (Bool8*)popen, flags);
        }
    }

    /// <summary>
    /// Create a Tab. Returns true if the Tab is selected. Don't provide a close button.
    /// </summary>
    public static bool BeginTabItem(ImString label, ImGuiTabItemFlags flags = ImGuiTabItemFlags.None)
    {
        fixed (byte* plabel = label)
        {
            return PInvoke.BeginTabItem(plabel, null, flags);
        }
    }

    /// <summary>
    /// Only call EndTabItem() if BeginTabItem() returns true!
    /// </summary>
    public static void EndTabItem() => PInvoke.EndTabItem();

    /// <summary>
    /// Create a Tab behaving like a button. Return true when clicked. Cannot be selected in the tab bar.
    /// </summary>
    public static bool TabItemButton(ImString label, ImGuiTabItemFlags flags = ImGuiTabItemFlags.None)
    {
        fixed (byte* plabel = label)
        {
            return PInvoke.TabItemButton(plabel, flags);
        }
    }

    /// <summary>
    /// Notify TabBar or Docking system of a closed tab/window ahead (useful to reduce visual flicker on reorderable tab
    /// bars). For tab-bar: call after BeginTabBar() and before Tab submissions. Otherwise call with a window name.
    /// </summary>
    public static void SetTabItemClosed(ImString tabOrDockedWindowLabel)
    {
        fixed (byte* ptabOrDockedWindowLabel = tabOrDockedWindowLabel)
        {
            PInvoke.SetTabItemClosed(ptabOrDockedWindowLabel);
        }
    }

    /// <summary>
    /// Create an explicit dockspace node within an existing window. also: must be submitted immediately after begin-ing
    /// the window, which also needs the ImGuiWindowFlags_NoDocking.
    /// </summary>
    /// <returns>id</returns>
    public static ImGuiID DockSpace(
        ImGuiID dockspaceId,
        in float2? size = null,
        ImGuiDockNodeFlags flags = ImGuiDockNodeFlags.None,
        ImGuiWindowClassPtr windowClass = default)
    {
        var _size = size ?? new float2(0, 0);
        return PInvoke.DockSpace(dockspaceId, &_size, flags, windowClass);
    }

    /// <summary>
    /// Create an explicit dockspace node over an existing viewport. viewport defaults to
    /// GetMainViewport()->ID.
    /// </summary>
    /// <returns>id</returns>
    public static ImGuiID DockSpaceOverViewport(
        ImGuiID dockspaceId = default,
        ImGuiViewportPtr viewport = default,
        ImGuiDockNodeFlags flags = ImGuiDockNodeFlags.None,
        ImGuiWindowClassPtr windowClass = default)
    {
        return PInvoke.DockSpaceOverViewport(dockspaceId, viewport, flags, windowClass);
    }

    /// <summary>
    /// Set next window dock ID.
    /// </summary>
    public static void SetNextWindowDockID(ImGuiID dockId, ImGuiCond cond = ImGuiCond.None)
    {
        PInvoke.SetNextWindowDockID(dockId, cond);
    }

    /// <summary>
    /// Set next window class (control docking compatibility + provide hints to platform backend via custom viewport flags
    /// and platform parent/child relationship).
    /// </summary>
    public static void SetNextWindowClass(ImGuiWindowClassPtr windowClass)
    {
        PInvoke.SetNextWindowClass(windowClass);
    }

    /// <summary>
    /// Get dock node ID of the current window. Return 0 if not attached to any docking node.
    /// </summary>
    public static ImGuiID GetWindowDockID() => PInvoke.GetWindowDockID();

    /// <summary>
    /// Return true if the window is docked into another window.
    /// </summary>
    public static bool IsWindowDocked() => PInvoke.IsWindowDocked();

    /// <summary>
    /// Start logging/capturing to internal TTY (on Windows uses ::OutputDebugString(), on Linux/Mac uses stdout printf())
    /// output.
    /// </summary>
    public static void LogToTTY(int autoOpenDepth = -1) => PInvoke.LogToTTY(autoOpenDepth);

    /// <summary>
    /// Start logging/capturing to a file (by default opens "imgui_log.txt")
    /// </summary>
    public static void LogToFile(int autoOpenDepth = -1, ImString filename = default)
    {
        fixed (byte* pfilename = filename)
        {
            PInvoke.LogToFile(autoOpenDepth, pfilename);
        }
    }

    /// <summary>
    /// Start logging/capturing to clipboard
    /// </summary>
    public static void LogToClipboard(int autoOpenDepth = -1) => PInvoke.LogToClipboard(autoOpenDepth);

    /// <summary>
    /// Stop logging (close file, etc.).
    /// </summary>
    public static void LogFinish() => PInvoke.LogFinish();

    /// <summary>
    /// Helper to display buttons for logging to tty/file/clipboard
    /// </summary>
    public static void LogButtons() => PInvoke.LogButtons();

    /// <summary>
    /// Pass text data straight to log (without being displayed).
    /// </summary>
    public static void LogText(ImString text)
    {
        fixed (byte* ptext = text)
        {
            PInvoke.LogText(ptext);
        }
    }

    /// <summary>
    /// Call when the current item is a drag source. uses last item id as source id. Return true to indicate source is
    /// being dragged.
    /// </summary>
    public static bool BeginDragDropSource(ImGuiDragDropFlags flags = ImGuiDragDropFlags.None)
        => PInvoke.BeginDragDropSource(flags);

    /// <summary>
    /// Type is a user defined string of maximum 32 characters. Strings starting with '_' are reserved for dear imgui
    /// internal types. Data is copied and held by imgui. Return true when payload has been accepted.
    /// </summary>
    public static bool SetDragDropPayload(ImString type, Ptr data, nuint sz, ImGuiCond cond = ImGuiCond.None)
    {
        fixed (byte* ptype = type)
        {
            return PInvoke.SetDragDropPayload(ptype, data, sz, cond);
        }
    }

    /// <summary>
    /// Only call EndDragDropSource() if BeginDragDropSource() returns true!
    /// </summary>
    public static void EndDragDropSource() => PInvoke.EndDragDropSource();

    /// <summary>
    /// Call after submitting an item which may be dropped to. returns true if the current item can be a drop target.
    /// </summary>
    public static bool BeginDragDropTarget() => PInvoke.BeginDragDropTarget();

    /// <summary>
    /// Accept contents of a given type. If ImGuiDragDropFlags_AcceptBeforeDelivery is set you can peek into the payload
    /// before the mouse button is released.
    /// </summary>
    public static ImGuiPayloadPtr AcceptDragDropPayload(ImString type, ImGuiDragDropFlags flags = ImGuiDragDropFlags.None)
    {
        fixed (byte* ptype = type)
        {
            return PInvoke.AcceptDragDropPayload(ptype, flags);
        }
    }

    /// <summary>
    /// Only call EndDragDropTarget() if BeginDragDropTarget() returns true!
    /// </summary>
    public static void EndDragDropTarget() => PInvoke.EndDragDropTarget();

    /// <summary>
    /// Peek directly into the current payload from anywhere. Returns NULL when drag and drop is finished or inactive.
    /// use ImGuiPayload::IsDataType() to test for the payload type.
    /// </summary>
    public static ImGuiPayloadPtr GetDragDropPayload() => PInvoke.GetDragDropPayload();
}
