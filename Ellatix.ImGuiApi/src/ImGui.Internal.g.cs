using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime;
using Ellatix.Numerics;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.ImGuiApi.Internal;

namespace Ellatix.ImGuiApi;

public abstract partial class ImGui
{
	public abstract partial class Internal : ImGui
	{
		/// <summary>
		///  #2213: Old API to configure Columns. [Begin]Columns/[End]Columns is currently scheduled to move to Tables (#2957) and eventual removal.
		/// </summary>
		public static unsafe void BeginColumns(ImString strId, int count, Ellatix.ImGuiApi.Internal.ImGuiOldColumnFlags flags = Ellatix.ImGuiApi.Internal.ImGuiOldColumnFlags.None)
		{
			fixed (byte* p_strId = &strId.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.BeginColumns_internal(p_strId, count, flags);
			}
		}
		public static void EndColumns()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.EndColumns_internal();
		}
		/// <summary>
		/// <c>(column_index == -1 to use the current column).
		/// </c>
		/// </summary>
		public static void PushColumnClipRect(int columnIndex)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.PushColumnClipRect_internal(columnIndex);
		}
		/// <summary>
		/// to be used between BeginColumns() and EndColumns()
		/// </summary>
		public static void PushColumnsBackground()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.PushColumnsBackground_internal();
		}
		public static void PopColumnsBackground()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.PopColumnsBackground_internal();
		}
		public static unsafe Ellatix.ImGuiApi.ImGuiID GetColumnsID(ImString strId, int count)
		{
			fixed (byte* p_strId = &strId.GetPinnableReference())
			{
				return Ellatix.ImGuiApi.Internal.PInvoke.GetColumnsID_internal(p_strId, count);
			}
		}
		public static unsafe ImGuiOldColumnsPtr FindOrCreateColumns(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, Ellatix.ImGuiApi.ImGuiID id)
		{
			return (ImGuiOldColumnsPtr)Ellatix.ImGuiApi.Internal.PInvoke.FindOrCreateColumns_internal((Ellatix.ImGuiApi.Internal.ImGuiWindow*)window, id);
		}
		public static unsafe float GetColumnOffsetFromNorm(ImGuiOldColumnsPtr columns, float offsetNorm)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.GetColumnOffsetFromNorm_internal((Ellatix.ImGuiApi.Internal.ImGuiOldColumns*)columns, offsetNorm);
		}
		public static unsafe float GetColumnNormFromOffset(ImGuiOldColumnsPtr columns, float offset)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.GetColumnNormFromOffset_internal((Ellatix.ImGuiApi.Internal.ImGuiOldColumns*)columns, offset);
		}
		public static void TableOpenContextMenu(int columnN = -1)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableOpenContextMenu_internal(columnN);
		}
		/// <summary>
		/// <c>set width of a given column (</c>-1 to use current column, when called from within a cell.
		/// </summary>
		public static void TableSetColumnWidth(int columnN, float width)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSetColumnWidth_internal(columnN, width);
		}
		public static void TableSetColumnSortDirection(int columnN, Ellatix.ImGuiApi.ImGuiSortDirection sortDirection, bool appendToSortSpecs)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSetColumnSortDirection_internal(columnN, sortDirection, (Bool8)appendToSortSpecs);
		}
		public static int TableGetHoveredRow()
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetHoveredRow_internal();
		}
		public static float TableGetHeaderRowHeight()
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetHeaderRowHeight_internal();
		}
		public static float TableGetHeaderAngledMaxLabelWidth()
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetHeaderAngledMaxLabelWidth_internal();
		}
		public static void TablePushBackgroundChannel()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TablePushBackgroundChannel_internal();
		}
		public static void TablePopBackgroundChannel()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TablePopBackgroundChannel_internal();
		}
		/// <summary>
		/// tables: user channels
		/// </summary>
		public static void TablePushColumnChannel(int columnN)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TablePushColumnChannel_internal(columnN);
		}
		public static void TablePopColumnChannel()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TablePopColumnChannel_internal();
		}
		public static unsafe void TableAngledHeadersRowEx(ImGuiID rowId, float angle, float maxLabelWidth, System.ReadOnlySpan<Ellatix.ImGuiApi.Internal.ImGuiTableHeaderData> data)
		{
			fixed (Ellatix.ImGuiApi.Internal.ImGuiTableHeaderData* p_data = &data.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.TableAngledHeadersRowEx_internal(rowId, angle, maxLabelWidth, p_data, data.Length);
			}
		}
		/// <summary>
		/// Get <c>current </c>table
		/// </summary>
		public static unsafe ImGuiTablePtr GetCurrentTable()
		{
			return (ImGuiTablePtr)Ellatix.ImGuiApi.Internal.PInvoke.GetCurrentTable_internal();
		}
		public static unsafe ImGuiTablePtr TableFindByID(ImGuiID id)
		{
			return (ImGuiTablePtr)Ellatix.ImGuiApi.Internal.PInvoke.TableFindByID_internal(id);
		}
		public static unsafe bool BeginTableEx(ImString name, ImGuiID id, int columnsCount, ImGuiTableFlags flags = 0, in float2? outerSize = default, float innerWidth = 0.0f)
		{
			float2 p_outerSize = outerSize ?? new float2(0f, 0f);
			fixed (byte* p_name = &name.GetPinnableReference())
			{
				return (bool)Ellatix.ImGuiApi.Internal.PInvoke.BeginTableEx_internal(p_name, id, columnsCount, flags, &p_outerSize, innerWidth);
			}
		}
		public static unsafe void TableBeginInitMemory(ImGuiTablePtr table, int columnsCount)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableBeginInitMemory_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnsCount);
		}
		public static unsafe void TableBeginApplyRequests(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableBeginApplyRequests_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		/// Setup channels after BeginTable() and before the first call to TableNextRow()
		/// </summary>
		public static unsafe void TableSetupDrawChannels(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSetupDrawChannels_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableUpdateLayout(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableUpdateLayout_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableUpdateBorders(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableUpdateBorders_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableUpdateColumnsWeightFromWidth(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableUpdateColumnsWeightFromWidth_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableDrawBorders(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableDrawBorders_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableDrawDefaultContextMenu(ImGuiTablePtr table, ImGuiTableFlags flagsForSectionToDisplay)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableDrawDefaultContextMenu_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, flagsForSectionToDisplay);
		}
		public static unsafe bool TableBeginContextMenuPopup(ImGuiTablePtr table)
		{
			return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TableBeginContextMenuPopup_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableMergeDrawChannels(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableMergeDrawChannels_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe ImGuiTableInstanceDataPtr TableGetInstanceData(ImGuiTablePtr table, int instanceNo)
		{
			return (ImGuiTableInstanceDataPtr)Ellatix.ImGuiApi.Internal.PInvoke.TableGetInstanceData_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, instanceNo);
		}
		public static unsafe ImGuiID TableGetInstanceID(ImGuiTablePtr table, int instanceNo)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetInstanceID_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, instanceNo);
		}
		/// <summary>
		/// Fix sort direction if currently set on a value which is unavailable (e.g. activating NoSortAscending/NoSortDescending)
		/// </summary>
		public static unsafe void TableSortSpecsSanitize(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSortSpecsSanitize_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableSortSpecsBuild(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSortSpecsBuild_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		/// Get next sort direction in cycle based on preference flags.
		/// </summary>
		public static unsafe ImGuiSortDirection TableGetColumnNextSortDirection(ImGuiTableColumnPtr column)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetColumnNextSortDirection_internal((Ellatix.ImGuiApi.Internal.ImGuiTableColumn*)column);
		}
		public static unsafe void TableFixColumnSortDirection(ImGuiTablePtr table, ImGuiTableColumnPtr column)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableFixColumnSortDirection_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, (Ellatix.ImGuiApi.Internal.ImGuiTableColumn*)column);
		}
		public static unsafe float TableGetColumnWidthAuto(ImGuiTablePtr table, ImGuiTableColumnPtr column)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetColumnWidthAuto_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, (Ellatix.ImGuiApi.Internal.ImGuiTableColumn*)column);
		}
		public static unsafe void TableBeginRow(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableBeginRow_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableEndRow(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableEndRow_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableBeginCell(ImGuiTablePtr table, int columnN)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableBeginCell_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN);
		}
		public static unsafe void TableEndCell(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableEndCell_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		/// Return the cell rectangle based on currently known height.
		/// </summary>
		public static unsafe floatRect TableGetCellBgRect(ImGuiTablePtr table, int columnN)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetCellBgRect_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN);
		}
		/// <summary>
		///  -&gt; ImGuiTableColumn::NameOffset
		/// </summary>
		public static unsafe Ptr<byte> TableGetColumnName(ImGuiTablePtr table, int columnN)
		{
			return (Ptr<byte>)Ellatix.ImGuiApi.Internal.PInvoke.TableGetColumnName_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN);
		}
		public static unsafe ImGuiID TableGetColumnResizeID(ImGuiTablePtr table, int columnN, int instanceNo = 0)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableGetColumnResizeID_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN, instanceNo);
		}
		public static unsafe float TableCalcMaxColumnWidth(ImGuiTablePtr table, int columnN)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TableCalcMaxColumnWidth_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN);
		}
		public static unsafe void TableSetColumnWidthAutoSingle(ImGuiTablePtr table, int columnN)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSetColumnWidthAutoSingle_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table, columnN);
		}
		public static unsafe void TableSetColumnWidthAutoAll(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSetColumnWidthAutoAll_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		/// <c>remove </c>Table (currently only used by TestEngine)
		/// </summary>
		public static unsafe void TableRemove(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableRemove_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		///  free transient data didn't use during last frame
		/// </summary>
		public static unsafe void TableGcCompactTransientBuffers(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableGcCompactTransientBuffers_internal_0((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableGcCompactTransientBuffers(ImGuiTableTempDataPtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableGcCompactTransientBuffers_internal_1((Ellatix.ImGuiApi.Internal.ImGuiTableTempData*)table);
		}
		/// <summary>
		/// free memory of unused settings
		/// </summary>
		public static void TableGcCompactSettings()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableGcCompactSettings_internal();
		}
		public static unsafe void TableLoadSettings(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableLoadSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		/// <summary>
		/// Save settings into .ini file.
		/// </summary>
		public static unsafe void TableSaveSettings(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSaveSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe void TableResetSettings(ImGuiTablePtr table)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableResetSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static unsafe ImGuiTableSettingsPtr TableGetBoundSettings(ImGuiTablePtr table)
		{
			return (ImGuiTableSettingsPtr)Ellatix.ImGuiApi.Internal.PInvoke.TableGetBoundSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
		}
		public static void TableSettingsAddSettingsHandler()
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TableSettingsAddSettingsHandler_internal();
		}
		public static unsafe ImGuiTableSettingsPtr TableSettingsCreate(ImGuiID id, int columnsCount)
		{
			return (ImGuiTableSettingsPtr)Ellatix.ImGuiApi.Internal.PInvoke.TableSettingsCreate_internal(id, columnsCount);
		}
		public static unsafe ImGuiTableSettingsPtr TableSettingsFindByID(ImGuiID id)
		{
			return (ImGuiTableSettingsPtr)Ellatix.ImGuiApi.Internal.PInvoke.TableSettingsFindByID_internal(id);
		}
		public static unsafe ImGuiTabBarPtr GetCurrentTabBar()
		{
			return (ImGuiTabBarPtr)Ellatix.ImGuiApi.Internal.PInvoke.GetCurrentTabBar_internal();
		}
		public static unsafe bool BeginTabBarEx(ImGuiTabBarPtr tabBar, in floatRect bb, ImGuiTabBarFlags flags)
		{
			fixed (floatRect* p_bb = &bb)
			{
				return (bool)Ellatix.ImGuiApi.Internal.PInvoke.BeginTabBarEx_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, p_bb, flags);
			}
		}
		/// <summary>
		/// O(N)
		/// </summary>
		public static unsafe ImGuiTabItemPtr TabBarFindTabByID(ImGuiTabBarPtr tabBar, ImGuiID tabId)
		{
			return (ImGuiTabItemPtr)Ellatix.ImGuiApi.Internal.PInvoke.TabBarFindTabByID_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, tabId);
		}
		public static unsafe ImGuiTabItemPtr TabBarFindTabByOrder(ImGuiTabBarPtr tabBar, int order)
		{
			return (ImGuiTabItemPtr)Ellatix.ImGuiApi.Internal.PInvoke.TabBarFindTabByOrder_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, order);
		}
		public static unsafe ImGuiTabItemPtr TabBarFindMostRecentlySelectedTabForActiveWindow(ImGuiTabBarPtr tabBar)
		{
			return (ImGuiTabItemPtr)Ellatix.ImGuiApi.Internal.PInvoke.TabBarFindMostRecentlySelectedTabForActiveWindow_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar);
		}
		public static unsafe ImGuiTabItemPtr TabBarGetCurrentTab(ImGuiTabBarPtr tabBar)
		{
			return (ImGuiTabItemPtr)Ellatix.ImGuiApi.Internal.PInvoke.TabBarGetCurrentTab_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar);
		}
		public static unsafe int TabBarGetTabOrder(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TabBarGetTabOrder_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab);
		}
		public static unsafe Ptr<byte> TabBarGetTabName(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab)
		{
			return (Ptr<byte>)Ellatix.ImGuiApi.Internal.PInvoke.TabBarGetTabName_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab);
		}
		public static unsafe void TabBarAddTab(ImGuiTabBarPtr tabBar, ImGuiTabItemFlags tabFlags, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarAddTab_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, tabFlags, (Ellatix.ImGuiApi.Internal.ImGuiWindow*)window);
		}
		public static unsafe void TabBarRemoveTab(ImGuiTabBarPtr tabBar, ImGuiID tabId)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarRemoveTab_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, tabId);
		}
		/// <summary>
		/// Called on manual closure attempt
		/// </summary>
		public static unsafe void TabBarCloseTab(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarCloseTab_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab);
		}
		/// <summary>
		/// Schedule selecting a tab (for next frame)
		/// </summary>
		public static unsafe void TabBarQueueFocus(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarQueueFocus_internal_0((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab);
		}
		/// <summary>
		/// Schedule selecting a tab (for next frame).
		/// </summary>
		public static unsafe void TabBarQueueFocus(ImGuiTabBarPtr tabBar, ImString tabName)
		{
			fixed (byte* p_tabName = &tabName.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.TabBarQueueFocus_internal_1((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, p_tabName);
			}
		}
		/// <summary>
		/// Schedule reordering a tab (for next frame)
		/// </summary>
		public static unsafe void TabBarQueueReorder(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab, int offset)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarQueueReorder_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab, offset);
		}
		/// <summary>
		/// Swap tab during drag-and-drop reordering (when ImGuiTabBarFlags_Reorderable flag is set)
		/// </summary>
		public static unsafe void TabBarQueueReorderFromMousePos(ImGuiTabBarPtr tabBar, ImGuiTabItemPtr tab, float2 mousePos)
		{
			Ellatix.ImGuiApi.Internal.PInvoke.TabBarQueueReorderFromMousePos_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, (Ellatix.ImGuiApi.Internal.ImGuiTabItem*)tab, mousePos);
		}
		public static unsafe bool TabBarProcessReorder(ImGuiTabBarPtr tabBar)
		{
			return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TabBarProcessReorder_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar);
		}
		public static unsafe bool TabItemEx(ImGuiTabBarPtr tabBar, ImString label, ref bool pOpen, ImGuiTabItemFlags flags, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr dockedWindow)
		{
			fixed (bool* p_pOpen = &pOpen)
			{
				fixed (byte* p_label = &label.GetPinnableReference())
				{
					return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TabItemEx_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, p_label, (Bool8*)p_pOpen, flags, (Ellatix.ImGuiApi.Internal.ImGuiWindow*)dockedWindow);
				}
			}
		}
		public static unsafe bool TabItemEx(ImGuiTabBarPtr tabBar, ImString label, ImGuiTabItemFlags flags, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr dockedWindow)
		{
			fixed (byte* p_label = &label.GetPinnableReference())
			{
				return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TabItemEx_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, p_label, null, flags, (Ellatix.ImGuiApi.Internal.ImGuiWindow*)dockedWindow);
			}
		}
		/// <summary>
		/// Extra spacing (manually requested by user) <br />
		/// Extra spacing, in width units
		/// </summary>
		public static unsafe void TabItemSpacing(ImString strId, ImGuiTabItemFlags flags, float width)
		{
			fixed (byte* p_strId = &strId.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.TabItemSpacing_internal(p_strId, flags, width);
			}
		}
		public static unsafe float2 TabItemCalcSize(ImString label, bool hasCloseButtonOrUnsavedMarker)
		{
			fixed (byte* p_label = &label.GetPinnableReference())
			{
				return Ellatix.ImGuiApi.Internal.PInvoke.TabItemCalcSize_internal_0(p_label, (Bool8)hasCloseButtonOrUnsavedMarker);
			}
		}
		public static unsafe float2 TabItemCalcSize(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window)
		{
			return Ellatix.ImGuiApi.Internal.PInvoke.TabItemCalcSize_internal_1((Ellatix.ImGuiApi.Internal.ImGuiWindow*)window);
		}
		public static unsafe void TabItemBackground(ImDrawListPtr drawList, in floatRect bb, ImGuiTabItemFlags flags, ImColor8 col)
		{
			fixed (floatRect* p_bb = &bb)
			{
				Ellatix.ImGuiApi.Internal.PInvoke.TabItemBackground_internal((ImDrawList*)drawList, p_bb, flags, (uint)col);
			}
		}
		public static unsafe void TabItemLabelAndCloseButton(ImDrawListPtr drawList, in floatRect bb, ImGuiTabItemFlags flags, float2 framePadding, ImString label, ImGuiID tabId, ImGuiID closeButtonId, bool isContentsVisible, out bool outJustClosed, out bool outTextClipped)
		{
			fixed (bool* p_outTextClipped = &outTextClipped)
			{
				fixed (bool* p_outJustClosed = &outJustClosed)
				{
					fixed (byte* p_label = &label.GetPinnableReference())
					{
						fixed (floatRect* p_bb = &bb)
						{
							Ellatix.ImGuiApi.Internal.PInvoke.TabItemLabelAndCloseButton_internal((ImDrawList*)drawList, p_bb, flags, framePadding, p_label, tabId, closeButtonId, (Bool8)isContentsVisible, (Bool8*)p_outJustClosed, (Bool8*)p_outTextClipped);
						}
					}
				}
			}
		}
		/// <summary>
		/// further helpers
		/// </summary>
		public static unsafe void RenderText(float2 pos, ImString text, bool hideTextAfterHash = true)
		{
			fixed (byte* p_text = &text.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.RenderText_internal(pos, p_text, p_text + text.Length, (Bool8)hideTextAfterHash);
			}
		}
		public static unsafe void RenderTextWrapped(float2 pos, ImString text, float wrapWidth)
		{
			fixed (byte* p_text = &text.GetPinnableReference())
			{
				Ellatix.ImGuiApi.Internal.PInvoke.RenderTextWrapped_internal(pos, p_text, p_text + text.Length, wrapWidth);
			}
		}
		public static unsafe void RenderTextClipped(in float2 posMin, in float2 posMax, ImString text, Ptr<float2> textSizeIfKnown, in float2? align = default, Ptr<floatRect> clipRect = default)
		{
			float2 p_align = align ?? new float2(0.0f, 0.0f);
			fixed (byte* p_text = &text.GetPinnableReference())
			{
				fixed (float2* p_posMax = &posMax)
				{
					fixed (float2* p_posMin = &posMin)
					{
						Ellatix.ImGuiApi.Internal.PInvoke.RenderTextClipped_internal(p_posMin, p_posMax, p_text, p_text + text.Length, (float2*)textSizeIfKnown, &p_align, (floatRect*)clipRect);
					}
				}
			}
		}
	}
}
