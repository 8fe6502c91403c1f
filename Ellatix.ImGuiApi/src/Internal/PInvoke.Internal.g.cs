// ReSharper disable InconsistentNaming
// ReSharper disable InvalidXmlDocComment
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Text;
using Ellatix.Numerics;
using Ellatix.Logging;
using static ImGui.PInvoke;
using static ImGui.PInvoke.Utf8Cs;
using static ImGui.PInvoke.NativeLibraryLoad;

/// <summary>
/// Imgui structures are partially opaque and can't be marshalled if passed by value.<br/>
/// Use the raw pointer overloads for structures.
/// </summary>
public abstract unsafe partial class PInvoke : ImGui.PInvoke
{
    #region Dear ImGui end-user API functions
    // NB - Keep sorted to ease finding them in code. We are constrained by historical sorting for a: public API, b: members of same structures.

    [LibraryImport(NativeLibraryPath)] public static partial void ActivateItemByID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID AddContextHook_internal(ImGuiContext* context, ImGuiContextHook* hook);
    [LibraryImport(NativeLibraryPath)] public static partial void AddDrawListToDrawDataEx_internal(ImDrawData* draw_data, ImVector<ImDrawListPtr>* out_list, ImDrawList* draw_list);
    [LibraryImport(NativeLibraryPath)] public static partial void AddSettingsHandler_internal(ImGuiSettingsHandler* handler);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ArrowButtonEx_internal(byte* str_id, ImGuiDir dir, float2 size_arg, ImGuiButtonFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginBoxSelect_internal(floatRect* scope_rect, ImGuiWindow* window, ImGuiID box_select_id, ImGuiMultiSelectFlags ms_flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginChildEx_internal(byte* name, ImGuiID id, float2* size_arg, ImGuiChildFlags child_flags, ImGuiWindowFlags window_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void BeginColumns_internal(byte* str_id, int count, ImGuiOldColumnFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginComboPopup_internal(ImGuiID popup_id, floatRect* bb, ImGuiComboFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginComboPreview_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void BeginDisabledOverrideReenable_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void BeginDockableDragDropSource_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void BeginDockableDragDropTarget_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void BeginDocked_internal(ImGuiWindow* window, Bool8* p_open);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginDragDropTargetCustom_internal(floatRect* bb, ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginErrorTooltip_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginMenuEx_internal(byte* label, byte* icon, Bool8 enabled);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginPopupEx_internal(ImGuiID id, ImGuiWindowFlags extra_window_flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginPopupMenuEx_internal(ImGuiID id, byte* label, ImGuiWindowFlags extra_window_flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginTabBarEx_internal(ImGuiTabBar* tab_bar, floatRect* bb, ImGuiTabBarFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginTableEx_internal(byte* name, ImGuiID id, int columns_count, ImGuiTableFlags flags, float2* outer_size, float inner_width);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginTooltipEx_internal(ImGuiTooltipFlags tooltip_flags, ImGuiWindowFlags extra_window_flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginTooltipHidden_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 BeginViewportSideBar_internal(byte* name, ImGuiViewport* viewport, ImGuiDir dir, float size, ImGuiWindowFlags window_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void BringWindowToDisplayBack_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void BringWindowToDisplayBehind_internal(ImGuiWindow* window, ImGuiWindow* above_window);
    [LibraryImport(NativeLibraryPath)] public static partial void BringWindowToDisplayFront_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void BringWindowToFocusFront_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ButtonBehavior_internal(floatRect* bb, ImGuiID id, Bool8* out_hovered, Bool8* out_held, ImGuiButtonFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ButtonEx_internal(byte* label, float2* size_arg, ImGuiButtonFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial float2 CalcItemSize_internal(float2 size, float default_w, float default_h);// Calculate item size given user provided 'size' parameter and default size
    [LibraryImport(NativeLibraryPath)] public static partial ImDrawFlags CalcRoundingFlagsForRectInRect_internal(floatRect* r_in, floatRect* r_outer, float threshold);
    [LibraryImport(NativeLibraryPath)] public static partial int CalcTypematicRepeatAmount_internal(float t0, float t1, float repeat_delay, float repeat_rate);
    [LibraryImport(NativeLibraryPath)] public static partial float2 CalcWindowNextAutoFitSize_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial float CalcWrapWidthForPos_internal(float2* pos, float wrap_pos_x);
    [LibraryImport(NativeLibraryPath)] public static partial void CallContextHooks_internal(ImGuiContext* context, ImGuiContextHookType type);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 CheckboxFlags_internal_0(byte* label, long* flags, long flags_value);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 CheckboxFlags_internal_1(byte* label, ulong* flags, ulong flags_value);
    [LibraryImport(NativeLibraryPath)] public static partial void ClearActiveID_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ClearDragDrop_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ClearIniSettings_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ClearWindowSettings_internal(byte* name);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 CloseButton_internal(ImGuiID id, float2* pos);
    [LibraryImport(NativeLibraryPath)] public static partial void ClosePopupsExceptModals_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ClosePopupsOverWindow_internal(ImGuiWindow* ref_window, Bool8 restore_focus_to_window_under_popup);
    [LibraryImport(NativeLibraryPath)] public static partial void ClosePopupToLevel_internal(int remaining, Bool8 restore_focus_to_window_under_popup);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 CollapseButton_internal(ImGuiID id, float2* pos, ImGuiDockNode* dock_node);
    [LibraryImport(NativeLibraryPath)] public static partial void ColorEditOptionsPopup_internal(float* col, ImGuiColorEditFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void ColorPickerOptionsPopup_internal(float* ref_col, ImGuiColorEditFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void ColorTooltip_internal(byte* text, float* col, ImGuiColorEditFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKey ConvertSingleModFlagToKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindowSettings* CreateNewWindowSettings_internal(byte* name);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DataTypeApplyFromText_internal(byte* buf, ImGuiDataType data_type, void* p_data, byte* format, void* p_data_when_empty);
    [LibraryImport(NativeLibraryPath)] public static partial void DataTypeApplyOp_internal(ImGuiDataType data_type, int op, void* output, void* arg_1, void* arg_2);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DataTypeClamp_internal(ImGuiDataType data_type, void* p_data, void* p_min, void* p_max);
    [LibraryImport(NativeLibraryPath)] public static partial int DataTypeCompare_internal(ImGuiDataType data_type, void* arg_1, void* arg_2);
    [LibraryImport(NativeLibraryPath)] public static partial int DataTypeFormatString_internal(byte* buf, int buf_size, ImGuiDataType data_type, void* p_data, byte* format);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDataTypeInfo* DataTypeGetInfo_internal(ImGuiDataType data_type);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DataTypeIsZero_internal(ImGuiDataType data_type, void* p_data);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugAllocHook_internal(ImGuiDebugAllocInfo* info, int frame_count, void* ptr, nuint size);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugBreakButtonTooltip_internal(Bool8 keyboard_only, byte* description_of_location);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DebugBreakButton_internal(byte* label, byte* description_of_location);// Stopping the application where requested (debugging break)
    [LibraryImport(NativeLibraryPath)] public static partial void DebugBreakClearData_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void DebugDrawCursorPos_internal(uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugDrawItemRect_internal(uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugDrawLineExtents_internal(uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugHookIdInfo_internal(ImGuiID id, ImGuiDataType data_type, void* data_id, void* data_id_end);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugLocateItemOnHover_internal(ImGuiID target_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugLocateItemResolveWithLastItem_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void DebugLocateItem_internal(ImGuiID target_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeColumns_internal(ImGuiOldColumns* columns);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeDockNode_internal(ImGuiDockNode* node, byte* label);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeDrawCmdShowMeshAndBoundingBox_internal(ImDrawList* out_draw_list, ImDrawList* draw_list, ImDrawCmd* draw_cmd, Bool8 show_mesh, Bool8 show_aabb);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeDrawList_internal(ImGuiWindow* window, ImGuiViewportP* viewport, ImDrawList* draw_list, byte* label);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeFontGlyphesForSrcMask_internal(ImFont* font, ImFontBaked* baked, int src_mask);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeFontGlyph_internal(ImFont* font, ImFontGlyph* glyph);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeFont_internal(ImFont* font);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeInputTextState_internal(ImGuiInputTextState* state);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeMultiSelectState_internal(ImGuiMultiSelectState* state);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodePlatformMonitor_internal(ImGuiPlatformMonitor* monitor, byte* label, int idx);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeStorage_internal(ImGuiStorage* storage, byte* label);// Display contents of Storage
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeTabBar_internal(ImGuiTabBar* tab_bar, byte* label);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeTableSettings_internal(ImGuiTableSettings* settings);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeTable_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeTexture_internal(ImTextureData* tex, int int_id, ImFontAtlasRect* highlight_rect);// ID used to facilitate persisting the "current" texture.
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeTypingSelectState_internal(ImGuiTypingSelectState* state);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeViewport_internal(ImGuiViewportP* viewport);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeWindowSettings_internal(ImGuiWindowSettings* settings);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeWindowsListByBeginStackParent_internal(ImGuiWindow** windows, int windows_size, ImGuiWindow* parent_in_begin_stack);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeWindowsList_internal(ImVector<ImGuiWindowPtr>* windows, byte* label);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugNodeWindow_internal(ImGuiWindow* window, byte* label);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugRenderKeyboardPreview_internal(ImDrawList* draw_list);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugRenderViewportThumbnail_internal(ImDrawList* draw_list, ImGuiViewportP* viewport, floatRect* bb);
    [LibraryImport(NativeLibraryPath)] public static partial void DebugTextUnformattedWithLocateItem_internal(byte* line_begin, byte* line_end);
    [LibraryImport(NativeLibraryPath)] public static partial void DestroyPlatformWindow_internal(ImGuiViewportP* viewport);// Destroy platform window (if ImGuiViewportFlags_OwnedByApp is not set)
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID DockBuilderAddNode_internal(ImGuiID node_id, ImGuiDockNodeFlags flags);
    /// <summary>
    ///  re-map IDs in a dock space from &lt;source&gt; imgui context to &lt;dest&gt; imgui context. used when copying docking setup from one context to another
    /// </summary>
    /// <remarks>&lt;in_window_remap_pairs&gt; - (optional, default to NULL) list of pairs of windows to re-map: [src1, dst1, src2, dst2, etc.] typically used if you moved your main window from one viewport to another</remarks>
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderCopyDockSpace_internal(ImGuiID src_dockspace_id, ImGuiID dst_dockspace_id, ImVector<Ptr<byte>>* in_window_remap_pairs);
    /// <summary>
    /// copy all dockable windows from one node to another (useful when moving a central node, which can only contain documents)
    /// </summary>
    /// <remarks>&lt;out_node_remap_pairs&gt; - (optional, default to NULL) list of (old+id, new id) pairs, useful to re-map nodes.</remarks>
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderCopyNode_internal(ImGuiID src_node_id, ImGuiID dst_node_id, ImVector<uint>* out_node_remap_pairs);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderCopyWindowSettings_internal(byte* src_name, byte* dst_name);
    /// <summary>
    /// Indirectly creates the node id.
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderDockWindow_internal(byte* window_name, ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderFinish_internal(ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDockNode* DockBuilderGetCentralNode_internal(ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDockNode* DockBuilderGetNode_internal(ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderRemoveNodeChildNodes_internal(ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderRemoveNodeDockedWindows_internal(ImGuiID node_id, Bool8 clear_settings_refs);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderRemoveNode_internal(ImGuiID node_id);
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderSetNodePos_internal(ImGuiID node_id, float2 pos);
    /// <summary>
    /// Set node size. Will also alter children node sizes if the node is not empty.
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void DockBuilderSetNodeSize_internal(ImGuiID node_id, float2 size);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID DockBuilderSplitNode_internal(ImGuiID node_id, ImGuiDir split_dir, float size_ratio_for_node_at_dir, ImGuiID* out_id_at_dir, ImGuiID* out_id_at_opposite_dir);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DockContextCalcDropPosForDocking_internal(ImGuiWindow* target, ImGuiDockNode* target_node, ImGuiWindow* payload_window, ImGuiDockNode* payload_node, ImGuiDir split_dir, Bool8 split_outer, float2* out_pos);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextClearNodes_internal(ImGuiContext* ctx, ImGuiID root_id, Bool8 clear_settings_refs);// Use root_id==0 to clear all
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextEndFrame_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDockNode* DockContextFindNodeByID_internal(ImGuiContext* ctx, ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID DockContextGenNodeID_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextInitialize_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextNewFrameUpdateDocking_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextNewFrameUpdateUndocking_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextProcessUndockNode_internal(ImGuiContext* ctx, ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextProcessUndockWindow_internal(ImGuiContext* ctx, ImGuiWindow* window, Bool8 clear_persistent_docking_ref);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextQueueDock_internal(ImGuiContext* ctx, ImGuiWindow* target, ImGuiDockNode* target_node, ImGuiWindow* payload, ImGuiDir split_dir, float split_ratio, Bool8 split_outer);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextQueueUndockNode_internal(ImGuiContext* ctx, ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextQueueUndockWindow_internal(ImGuiContext* ctx, ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextRebuildNodes_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial void DockContextShutdown_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DockNodeBeginAmendTabBar_internal(ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial void DockNodeEndAmendTabBar_internal();
    [LibraryImport(NativeLibraryPath)] public static partial int DockNodeGetDepth_internal(ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDockNode* DockNodeGetRootNode_internal(ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID DockNodeGetWindowMenuButtonId_internal(ImGuiDockNode* node);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DockNodeIsInHierarchyOf_internal(ImGuiDockNode* node, ImGuiDockNode* parent);
    [LibraryImport(NativeLibraryPath)] public static partial void DockNodeWindowMenuHandler_Default_internal(ImGuiContext* ctx, ImGuiDockNode* node, ImGuiTabBar* tab_bar);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 DragBehavior_internal(ImGuiID id, ImGuiDataType data_type, void* p_v, float v_speed, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void EndBoxSelect_internal(floatRect* scope_rect, ImGuiMultiSelectFlags ms_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void EndColumns_internal();// close columns
    [LibraryImport(NativeLibraryPath)] public static partial void EndComboPreview_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void EndDisabledOverrideReenable_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void EndErrorTooltip_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ErrorCheckEndFrameFinalizeErrorTooltip_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void ErrorCheckUsingSetCursorPosToExtendParentBoundaries_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ErrorLog_internal(byte* msg);
    [LibraryImport(NativeLibraryPath)] public static partial void ErrorRecoveryStoreState_internal(ImGuiErrorRecoveryState* state_out);// Write into pointed ImGuiErrorRecoveryState
    [LibraryImport(NativeLibraryPath)] public static partial void ErrorRecoveryTryToRecoverState_internal(ImGuiErrorRecoveryState* state_in);
    [LibraryImport(NativeLibraryPath)] public static partial void ErrorRecoveryTryToRecoverWindowState_internal(ImGuiErrorRecoveryState* state_in);
    [LibraryImport(NativeLibraryPath)] public static partial float2 FindBestWindowPosForPopupEx_internal(float2* ref_pos, float2* size, ImGuiDir* last_dir, floatRect* r_outer, floatRect* r_avoid, ImGuiPopupPositionPolicy policy);
    [LibraryImport(NativeLibraryPath)] public static partial float2 FindBestWindowPosForPopup_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* FindBlockingModal_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* FindBottomMostVisibleWindowWithinBeginStack_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiViewportP* FindHoveredViewportFromPlatformWindowStack_internal(float2* mouse_platform_pos);
    /// <summary>
    /// This is called during NewFrame()->UpdateHoveredWindowAndCaptureFlags() and only update HoveredWindow, HoveredWindowUnderMovingWindow.
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void FindHoveredWindowEx_internal(float2* pos, Bool8 find_first_and_in_any_viewport, ImGuiWindow** out_hovered_window, ImGuiWindow** out_hovered_window_under_moving_window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiOldColumns* FindOrCreateColumns_internal(ImGuiWindow* window, ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial byte* FindRenderedTextEnd_internal(byte* text, byte* text_end);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiSettingsHandler* FindSettingsHandler_internal(byte* type_name);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* FindWindowByID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* FindWindowByName_internal(byte* name);
    [LibraryImport(NativeLibraryPath)] public static partial int FindWindowDisplayIndex_internal(ImGuiWindow* window);// Get index in DisplayWindows[] or g.Windows[]
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindowSettings* FindWindowSettingsByID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindowSettings* FindWindowSettingsByWindow_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKeyChord FixupKeyChord_internal(ImGuiKeyChord key_chord);
    [LibraryImport(NativeLibraryPath)] public static partial void FocusItem_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void FocusTopMostWindowUnderOne_internal(ImGuiWindow* under_this_window, ImGuiWindow* ignore_window, ImGuiViewport* filter_viewport, ImGuiFocusRequestFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void FocusWindow_internal(ImGuiWindow* window, ImGuiFocusRequestFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void GcAwakeTransientWindowBuffers_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void GcCompactTransientMiscBuffers_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void GcCompactTransientWindowBuffers_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetActiveID_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiBoxSelectState* GetBoxSelectState_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial float GetColumnNormFromOffset_internal(ImGuiOldColumns* columns, float offset);
    [LibraryImport(NativeLibraryPath)] public static partial float GetColumnOffsetFromNorm_internal(ImGuiOldColumns* columns, float offset_norm);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetColumnsID_internal(byte* str_id, int count);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetCurrentFocusScope_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTabBar* GetCurrentTabBar_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTable* GetCurrentTable_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* GetCurrentWindowRead_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* GetCurrentWindow_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImFont* GetDefaultFont_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetFocusID_internal();
    [LibraryImport(NativeLibraryPath)] public static partial float GetFontRasterizerDensity_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImDrawList* GetForegroundDrawList_internal(ImGuiWindow* window);// get forward-most (last declared are foreground) ImDrawList for a given window. this include viewport-level foreground draw list, then ImGuiWindow foreground draw list. ImGui::GetForegroundDrawList() is a shortcut for this with current window.
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetHoveredID_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetIDWithSeed_internal_0(byte* str_id_begin, byte* str_id_end, ImGuiID seed);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetIDWithSeed_internal_1(int n, ImGuiID seed);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiInputTextState* GetInputTextState_internal(ImGuiID id);
    /// <summary>
    /// Access the main ImGuiIO structure (mirroring ctx-&gt;IO)
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiIO* GetIO_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiItemFlags GetItemFlags_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiItemStatusFlags GetItemStatusFlags_internal();
    [LibraryImport(NativeLibraryPath)] public static partial byte* GetKeyChordName_internal(ImGuiKeyChord key_chord);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKeyData* GetKeyData_internal_0(ImGuiContext* ctx, ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKeyData* GetKeyData_internal_1(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial float2 GetKeyMagnitude2d_internal(ImGuiKey key_left, ImGuiKey key_right, ImGuiKey key_up, ImGuiKey key_down);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKeyOwnerData* GetKeyOwnerData_internal(ImGuiContext* ctx, ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetKeyOwner_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiMultiSelectState* GetMultiSelectState_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial float GetNavTweakPressedAmount_internal(ImGuiAxis axis);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiPlatformIO* GetPlatformIO_internal(ImGuiContext* ctx);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect GetPopupAllowedExtentRect_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial float GetRoundedFontSize_internal(float size);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKeyRoutingData* GetShortcutRoutingData_internal(ImGuiKeyChord key_chord);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiStyleVarInfo* GetStyleVarInfo_internal(ImGuiStyleVar idx);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* GetTopMostAndVisiblePopupModal_internal(); // When a modal popup is open; return it. Don't call outside popup scope!
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiWindow* GetTopMostPopupModal_internal();      // When a modal popup is open; return it. Don't call outside popup scope!
    [LibraryImport(NativeLibraryPath)] public static partial void GetTypematicRepeatRate_internal(ImGuiInputFlags flags, float* repeat_delay, float* repeat_rate);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTypingSelectRequest* GetTypingSelectRequest_internal(ImGuiTypingSelectFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiPlatformMonitor* GetViewportPlatformMonitor_internal(ImGuiViewport* viewport);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 GetWindowAlwaysWantOwnTabBar_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiDockNode* GetWindowDockNode_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetWindowResizeBorderID_internal(ImGuiWindow* window, ImGuiDir dir);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetWindowResizeCornerID_internal(ImGuiWindow* window, int n);// Corners ID. Corners are "lower" numbers, borders are "higher" numbers.
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID GetWindowScrollbarID_internal(ImGuiWindow* window, ImGuiAxis axis);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect GetWindowScrollbarRect_internal(ImGuiWindow* window, ImGuiAxis axis);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImageButtonEx_internal(ImGuiID id, ImTextureRef tex_ref, float2* image_size, float2* uv0, float2* uv1, float4* bg_col, float4* tint_col, ImGuiButtonFlags flags);
    #endregion

    /// <summary>
    /// Store 1-bit per value.
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void ImBitVector_Create_internal(ImBitVector* target, int sz);
    [LibraryImport(NativeLibraryPath)] public static partial void ImBitVector_Clear_internal(ImBitVector* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImBitVector_TestBit_internal(ImBitVector* target, int n);
    [LibraryImport(NativeLibraryPath)] public static partial void ImBitVector_SetBit_internal(ImBitVector* target, int n);
    [LibraryImport(NativeLibraryPath)] public static partial void ImBitVector_ClearBit_internal(ImBitVector* target, int n);

    /// <summary>
    /// Internal
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void ImDrawListSharedData_SetCircleTessellationMaxError_internal(ImDrawListSharedData* target, float max_error);

    /// <summary>
    /// Is this a root node?
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsRootNode_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsDockSpace_internal(ImGuiDockNode* target);
    /// <summary>
    /// Is this a floating node?
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsFloatingNode_internal(ImGuiDockNode* target);
    /// <summary>
    /// Is this node hosting the central dock node?
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsCentralNode_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsHiddenTabBar_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsNoTabBar_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsSplitNode_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsLeafNode_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiDockNode_IsEmpty_internal(ImGuiDockNode* target);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiDockNode_Rect_internal(ImGuiDockNode* target);
    /// <summary>
    /// sync merged flags
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiDockNode_SetLocalFlags_internal(ImGuiDockNode* target, ImGuiDockNodeFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiDockNode_UpdateMergedFlags_internal(ImGuiDockNode* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextDeactivatedState_ClearFreeMemory_internal(ImGuiInputTextDeactivatedState* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ClearText_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ClearFreeMemory_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_OnKeyPressed_internal(ImGuiInputTextState* target, int key); // Cannot be inline because we call in code in stb_textedit.h implementation
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_OnCharPressed_internal(ImGuiInputTextState* target, uint c);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_CursorAnimReset_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_CursorClamp_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImGuiInputTextState_HasSelection_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ClearSelection_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial int ImGuiInputTextState_GetCursorPos_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial int ImGuiInputTextState_GetSelectionStart_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial int ImGuiInputTextState_GetSelectionEnd_internal(ImGuiInputTextState* target);
    /// <summary>
    /// Select entire text (used by e.g. CTRL+A)
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_SelectAll_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ReloadUserBufAndSelectAll_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ReloadUserBufAndKeepSelection_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiInputTextState_ReloadUserBufAndMoveToEnd_internal(ImGuiInputTextState* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiKeyRoutingTable_Clear_internal(ImGuiKeyRoutingTable* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiListClipperData_Reset_internal(ImGuiListClipperData* target, ImGuiListClipper* clipper);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiListClipperRange ImGuiListClipperRange_FromIndices_internal(ImGuiListClipperRange* target, int min, int max);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiListClipperRange ImGuiListClipperRange_FromPositions_internal(ImGuiListClipperRange* target, float y1, float y2, int off_min, int off_max);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiMenuColumns_Update_internal(ImGuiMenuColumns* target, float spacing, Bool8 window_reappearing);
    [LibraryImport(NativeLibraryPath)] public static partial float ImGuiMenuColumns_DeclColumns_internal(ImGuiMenuColumns* target, float w_icon, float w_label, float w_shortcut, float w_mark);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiMenuColumns_CalcNextTotalWidth_internal(ImGuiMenuColumns* target, Bool8 update_offsets);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiMultiSelectTempData_Clear_internal(ImGuiMultiSelectTempData* target);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiMultiSelectTempData_ClearIO_internal(ImGuiMultiSelectTempData* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiNavItemData_Clear_internal(ImGuiNavItemData* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiNextItemData_ClearFlags_internal(ImGuiNextItemData* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiNextWindowData_ClearFlags_internal(ImGuiNextWindowData* target);

    [LibraryImport(NativeLibraryPath)] public static partial void* ImGuiStyleVarInfo_GetVarPtr_internal(ImGuiStyleVarInfo* target, void* parent);

    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTableColumnSettings* ImGuiTableSettings_GetColumnSettings_internal(ImGuiTableSettings* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiTextIndex_clear_internal(ImGuiTextIndex* target);
    [LibraryImport(NativeLibraryPath)] public static partial int ImGuiTextIndex_size_internal(ImGuiTextIndex* target);
    [LibraryImport(NativeLibraryPath)] public static partial byte* ImGuiTextIndex_get_line_begin_internal(ImGuiTextIndex* target, byte* @base, int n);
    [LibraryImport(NativeLibraryPath)] public static partial byte* ImGuiTextIndex_get_line_end_internal(ImGuiTextIndex* target, byte* @base, int n);
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiTextIndex_append_internal(ImGuiTextIndex* target, byte* @base, int old_size, int new_size);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiTypingSelectState_Clear_internal(ImGuiTypingSelectState* target);

    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiViewportP_ClearRequestFlags_internal(ImGuiViewportP* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImGuiViewportP_CalcWorkRectPos_internal(ImGuiViewportP* target, float2* inset_min);                       // Work Area: Area of viewport not obstructed by main menu bars, docking nodes, etc. == pos + ImGuiPlatformMonitor::WorkSize.
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImGuiViewportP_CalcWorkRectSize_internal(ImGuiViewportP* target, float2* inset_min, float2* inset_max);  // Work Area: Area of viewport not obstructed by main menu bars, docking nodes, etc. == pos + ImGuiPlatformMonitor::WorkSize.
    [LibraryImport(NativeLibraryPath)] public static partial void ImGuiViewportP_UpdateWorkRect_internal(ImGuiViewportP* target);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiViewportP_GetMainRect_internal(ImGuiViewportP* target);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiViewportP_GetWorkRect_internal(ImGuiViewportP* target);      // Work Area: Area of viewport not obstructed by main menu bars, docking nodes, etc.
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiViewportP_GetBuildWorkRect_internal(ImGuiViewportP* target);

    [LibraryImport(NativeLibraryPath)] public static partial byte* ImGuiWindowSettings_GetName_internal(ImGuiWindowSettings* target);

    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID ImGuiWindow_GetID_internal_0(ImGuiWindow* target, byte* str, byte* str_end);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID ImGuiWindow_GetID_internal_1(ImGuiWindow* target, void* ptr);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID ImGuiWindow_GetID_internal_2(ImGuiWindow* target, int n);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID ImGuiWindow_GetIDFromPos_internal(ImGuiWindow* target, float2* p_abs);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID ImGuiWindow_GetIDFromRectangle_internal(ImGuiWindow* target, floatRect* r_abs);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiWindow_Rect_internal(ImGuiWindow* target);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiWindow_TitleBarRect_internal(ImGuiWindow* target);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect ImGuiWindow_MenuBarRect_internal(ImGuiWindow* target);

    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetCenter_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetSize_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float ImRect_GetWidth_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float ImRect_GetHeight_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float ImRect_GetArea_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetTL_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetTR_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetBL_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ImRect_GetBR_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImRect_Contains_internal_0(floatRect* target, float2* p);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImRect_Contains_internal_1(floatRect* target, floatRect* r);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImRect_ContainsWithPad_internal(floatRect* target, float2* p, float2* pad);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImRect_Overlaps_internal(floatRect* target, floatRect* r);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Add_internal_0(floatRect* target, float2* p);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Add_internal_1(floatRect* target, floatRect* r);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Expand_internal_0(floatRect* target, float amount);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Expand_internal_1(floatRect* target, float2* amount);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Translate_internal(floatRect* target, float2* d);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_TranslateX_internal(floatRect* target, float dx);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_TranslateY_internal(floatRect* target, float dy);
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_ClipWith_internal(floatRect* target, floatRect* r);          // Simple version, may lead to an inverted rectangle, which is fine for Contains/Overlaps test but not for display.
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_ClipWithFull_internal(floatRect* target, floatRect* r);      // Full version, ensure both points are fully clipped.
    [LibraryImport(NativeLibraryPath)] public static partial void ImRect_Floor_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ImRect_IsInverted_internal(floatRect* target);
    [LibraryImport(NativeLibraryPath)] public static partial float4 ImRect_ToVec4_internal(floatRect* target);

    #region Miscellaneous internal ImGui functions

    [LibraryImport(NativeLibraryPath)] public static partial void Initialize_internal();

    [LibraryImport(NativeLibraryPath)] public static partial void InputTextDeactivateHook_internal(ImGuiID id);

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 InputTextEx_internal(byte* label, byte* hint, byte* buf, int buf_size, float2* size_arg, ImGuiInputTextFlags flags, nint callback, void* user_data);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsActiveIdUsingNavDir_internal(ImGuiDir dir);

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsAliasKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsClippedEx_internal(floatRect* bb, ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsDragDropActive_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsDragDropPayloadBeingAccepted_internal();

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsGamepadKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsItemActiveAsInputText_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsKeyboardKey_internal(ImGuiKey key);

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsKeyChordPressed_internal(ImGuiKeyChord key_chord, ImGuiInputFlags flags, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsKeyDown_internal(ImGuiKey key, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsKeyPressed_internal(ImGuiKey key, ImGuiInputFlags flags, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsKeyReleased_internal(ImGuiKey key, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsLegacyKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsLRModKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseClicked_internal(ImGuiMouseButton button, ImGuiInputFlags flags, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseDoubleClicked_internal(ImGuiMouseButton button, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseDown_internal(ImGuiMouseButton button, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseDragPastThreshold_internal(ImGuiMouseButton button, float lock_threshold);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsMouseReleased_internal(ImGuiMouseButton button, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsNamedKeyOrMod_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsNamedKey_internal(ImGuiKey key);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsPopupOpen_internal(ImGuiID id, ImGuiPopupFlags popup_flags);

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsWindowAbove_internal(ImGuiWindow* potential_above, ImGuiWindow* potential_below);
    /// <param name="popup_hierarchy">Consider popup window as child of parent window</param>
    /// <param name="dock_hierarchy">Consider docked window as child of parent window</param>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsWindowChildOf_internal(ImGuiWindow* window, ImGuiWindow* potential_parent, Bool8 popup_hierarchy, Bool8 dock_hierarchy);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsWindowContentHoverable_internal(ImGuiWindow* window, ImGuiHoveredFlags flags); // Test if mouse cursor is hovering given window and is visible and done within a layer we are allowed to hover into.
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsWindowNavFocusable_internal(ImGuiWindow* window);
    /// <summary>
    /// Is current window is within the begin stack of parent window?
    /// </summary>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 IsWindowWithinBeginStackOf_internal(ImGuiWindow* window, ImGuiWindow* potential_parent);

    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ItemAdd_internal(floatRect* bb, ImGuiID id, floatRect* nav_bb, ImGuiItemFlags extra_flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ItemHoverable_internal(floatRect* bb, ImGuiID id, ImGuiItemFlags item_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void ItemSize_internal_0(float2* size, float text_baseline_y);
    [LibraryImport(NativeLibraryPath)] public static partial void ItemSize_internal_1(floatRect* bb, float text_baseline_y);
    [LibraryImport(NativeLibraryPath)] public static partial void KeepAliveID_internal(ImGuiID id);

    [LibraryImport(NativeLibraryPath)] public static partial byte* LocalizeGetMsg_internal(ImGuiLocKey key);
    [LibraryImport(NativeLibraryPath)] public static partial void LocalizeRegisterEntries_internal(ImGuiLocEntry* entries, int count);
    [LibraryImport(NativeLibraryPath)] public static partial void LogBegin_internal(ImGuiLogFlags flags, int auto_open_depth);
    [LibraryImport(NativeLibraryPath)] public static partial void LogRenderedText_internal(float2* ref_pos, byte* text, byte* text_end);
    [LibraryImport(NativeLibraryPath)] public static partial void LogSetNextTextDecoration_internal(byte* prefix, byte* suffix);
    [LibraryImport(NativeLibraryPath)] public static partial void LogToBuffer_internal(int auto_open_depth);
    [LibraryImport(NativeLibraryPath)] public static partial void MarkIniSettingsDirty_internal_0();
    [LibraryImport(NativeLibraryPath)] public static partial void MarkIniSettingsDirty_internal_1(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void MarkItemEdited_internal(ImGuiID id); // Mark data associated to given item as "edited", used by IsItemDeactivatedAfterEdit() function.

    /// <returns>
    /// Return true when selected
    /// </returns>
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 MenuItemEx_internal(byte* label, byte* icon, byte* shortcut, Bool8 selected, Bool8 enabled);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiKey MouseButtonToKey_internal(ImGuiMouseButton button);
    [LibraryImport(NativeLibraryPath)] public static partial void MultiSelectAddSetAll_internal(ImGuiMultiSelectTempData* ms, Bool8 selected);
    [LibraryImport(NativeLibraryPath)] public static partial void MultiSelectAddSetRange_internal(ImGuiMultiSelectTempData* ms, Bool8 selected, int range_dir, ulong first_item, ulong last_item);
    [LibraryImport(NativeLibraryPath)] public static partial void MultiSelectItemFooter_internal(ImGuiID id, Bool8* p_selected, Bool8* p_pressed);
    [LibraryImport(NativeLibraryPath)] public static partial void MultiSelectItemHeader_internal(ImGuiID id, Bool8* p_selected, ImGuiButtonFlags* p_button_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void NavClearPreferredPosForAxis_internal(ImGuiAxis axis);
    [LibraryImport(NativeLibraryPath)] public static partial void NavHighlightActivated_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void NavInitRequestApplyResult_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void NavInitWindow_internal(ImGuiWindow* window, Bool8 force_reinit);
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestApplyResult_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 NavMoveRequestButNoResultYet_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestCancel_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestForward_internal(ImGuiDir move_dir, ImGuiDir clip_dir, ImGuiNavMoveFlags move_flags, ImGuiScrollFlags scroll_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestResolveWithLastItem_internal(ImGuiNavItemData* result);
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestResolveWithPastTreeNode_internal(ImGuiNavItemData* result, ImGuiTreeNodeStackData* tree_node_data);
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestSubmit_internal(ImGuiDir move_dir, ImGuiDir clip_dir, ImGuiNavMoveFlags move_flags, ImGuiScrollFlags scroll_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void NavMoveRequestTryWrapping_internal(ImGuiWindow* window, ImGuiNavMoveFlags move_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void NavUpdateCurrentWindowIsScrollPushableX_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void OpenPopupEx_internal(ImGuiID id, ImGuiPopupFlags popup_flags);

    [LibraryImport(NativeLibraryPath)] public static partial int PlotEx_internal(ImGuiPlotType plot_type, byte* label, nint values_getter, void* data, int values_count, int values_offset, byte* overlay_text, float scale_min, float scale_max, float2* size_arg);

    [LibraryImport(NativeLibraryPath)] public static partial void PopColumnsBackground_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void PopFocusScope_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void PopPasswordFont_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void PushColumnClipRect_internal(int column_index);
    [LibraryImport(NativeLibraryPath)] public static partial void PushColumnsBackground_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void PushFocusScope_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void PushMultiItemsWidths_internal(int components, float width_full);
    [LibraryImport(NativeLibraryPath)] public static partial void PushOverrideID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void PushPasswordFont_internal();

    [LibraryImport(NativeLibraryPath)] public static partial void RegisterFontAtlas_internal(ImFontAtlas* atlas);
    [LibraryImport(NativeLibraryPath)] public static partial void RegisterUserTexture_internal(ImTextureData* tex);
    [LibraryImport(NativeLibraryPath)] public static partial void RemoveContextHook_internal(ImGuiContext* context, ImGuiID hook_to_remove);
    [LibraryImport(NativeLibraryPath)] public static partial void RemoveSettingsHandler_internal(byte* type_name);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderArrowDockMenu_internal(ImDrawList* draw_list, float2 p_min, float sz, uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderArrowPointingAt_internal(ImDrawList* draw_list, float2 pos, float2 half_sz, ImGuiDir direction, uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderArrow_internal(ImDrawList* draw_list, float2 pos, uint col, ImGuiDir dir, float scale);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderBullet_internal(ImDrawList* draw_list, float2 pos, uint col);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderCheckMark_internal(ImDrawList* draw_list, float2 pos, uint col, float sz);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderColorRectWithAlphaCheckerboard_internal(ImDrawList* draw_list, float2 p_min, float2 p_max, uint fill_col, float grid_step, float2 grid_off, float rounding, ImDrawFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderDragDropTargetRect_internal(floatRect* bb, floatRect* item_clip_rect);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderFrameBorder_internal(float2 p_min, float2 p_max, float rounding);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderFrame_internal(float2 p_min, float2 p_max, uint fill_col, Bool8 borders, float rounding);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderMouseCursor_internal(float2 pos, float scale, ImGuiMouseCursor mouse_cursor, uint col_fill, uint col_border, uint col_shadow);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderNavCursor_internal(floatRect* bb, ImGuiID id, ImGuiNavRenderCursorFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderRectFilledRangeH_internal(ImDrawList* draw_list, floatRect* rect, uint col, float x_start_norm, float x_end_norm, float rounding);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderRectFilledWithHole_internal(ImDrawList* draw_list, floatRect* outer, floatRect* inner, uint col, float rounding);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderTextClippedEx_internal(ImDrawList* draw_list, float2* pos_min, float2* pos_max, byte* text, byte* text_end, float2* text_size_if_known, float2* align, floatRect* clip_rect);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderTextClipped_internal(float2* pos_min, float2* pos_max, byte* text, byte* text_end, float2* text_size_if_known, float2* align, floatRect* clip_rect);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderTextEllipsis_internal(ImDrawList* draw_list, float2* pos_min, float2* pos_max, float ellipsis_max_x, byte* text, byte* text_end, float2* text_size_if_known);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderTextWrapped_internal(float2 pos, byte* text, byte* text_end, float wrap_width);
    [LibraryImport(NativeLibraryPath)] public static partial void RenderText_internal(float2 pos, byte* text, byte* text_end, Bool8 hide_text_after_hash);
    [LibraryImport(NativeLibraryPath)] public static partial void ScaleWindowsInViewport_internal(ImGuiViewportP* viewport, float scale);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 ScrollbarEx_internal(floatRect* bb, ImGuiID id, ImGuiAxis axis, long* p_scroll_v, long avail_v, long contents_v, ImDrawFlags draw_rounding_flags);
    [LibraryImport(NativeLibraryPath)] public static partial void Scrollbar_internal(ImGuiAxis axis);// Vertical/Horizontal scrollbar
    [LibraryImport(NativeLibraryPath)] public static partial void ScrollToBringRectIntoView_internal(ImGuiWindow* window, floatRect* rect);
    [LibraryImport(NativeLibraryPath)] public static partial void ScrollToItem_internal(ImGuiScrollFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial float2 ScrollToRectEx_internal(ImGuiWindow* window, floatRect* rect, ImGuiScrollFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void ScrollToRect_internal(ImGuiWindow* window, floatRect* rect, ImGuiScrollFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void SeparatorEx_internal(ImGuiSeparatorFlags flags, float thickness);
    [LibraryImport(NativeLibraryPath)] public static partial void SeparatorTextEx_internal(ImGuiID id, byte* label, byte* label_end, float extra_width);
    [LibraryImport(NativeLibraryPath)] public static partial void SetActiveIdUsingAllKeyboardKeys_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void SetActiveID_internal(ImGuiID id, ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void SetCurrentFont_internal(ImFont* font, float font_size_before_scaling, float font_size_after_scaling);
    [LibraryImport(NativeLibraryPath)] public static partial void SetCurrentViewport_internal(ImGuiWindow* window, ImGuiViewportP* viewport);
    [LibraryImport(NativeLibraryPath)] public static partial void SetFocusID_internal(ImGuiID id, ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void SetFontRasterizerDensity_internal(float rasterizer_density);
    [LibraryImport(NativeLibraryPath)] public static partial void SetHoveredID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void SetItemKeyOwner_internal(ImGuiKey key, ImGuiInputFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void SetKeyOwnersForKeyChord_internal(ImGuiKeyChord key, ImGuiID owner_id, ImGuiInputFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void SetKeyOwner_internal(ImGuiKey key, ImGuiID owner_id, ImGuiInputFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void SetLastItemData_internal(ImGuiID item_id, ImGuiItemFlags item_flags, ImGuiItemStatusFlags status_flags, floatRect* item_rect);
    [LibraryImport(NativeLibraryPath)] public static partial void SetNavCursorVisibleAfterMove_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void SetNavFocusScope_internal(ImGuiID focus_scope_id);
    [LibraryImport(NativeLibraryPath)] public static partial void SetNavID_internal(ImGuiID id, ImGuiNavLayer nav_layer, ImGuiID focus_scope_id, floatRect* rect_rel);
    [LibraryImport(NativeLibraryPath)] public static partial void SetNavWindow_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void SetNextItemRefVal_internal(ImGuiDataType data_type, void* p_data);
    [LibraryImport(NativeLibraryPath)] public static partial void SetNextWindowRefreshPolicy_internal(ImGuiWindowRefreshFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void SetScrollFromPosX_internal(ImGuiWindow* window, float local_x, float center_x_ratio);
    [LibraryImport(NativeLibraryPath)] public static partial void SetScrollFromPosY_internal(ImGuiWindow* window, float local_y, float center_y_ratio);
    [LibraryImport(NativeLibraryPath)] public static partial void SetScrollX_internal(ImGuiWindow* window, float scroll_x);
    [LibraryImport(NativeLibraryPath)] public static partial void SetScrollY_internal(ImGuiWindow* window, float scroll_y);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 SetShortcutRouting_internal(ImGuiKeyChord key_chord, ImGuiInputFlags flags, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowClipRectBeforeSetChannel_internal(ImGuiWindow* window, floatRect* clip_rect);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowCollapsed_internal(ImGuiWindow* window, Bool8 collapsed, ImGuiCond cond);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowDock_internal(ImGuiWindow* window, ImGuiID dock_id, ImGuiCond cond);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowHiddenAndSkipItemsForCurrentFrame_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowHitTestHole_internal(ImGuiWindow* window, float2* pos, float2* size);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowParentWindowForFocusRoute_internal(ImGuiWindow* window, ImGuiWindow* parent_window);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowPos_internal(ImGuiWindow* window, float2* pos, ImGuiCond cond);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowSize_internal(ImGuiWindow* window, float2* size, ImGuiCond cond);
    [LibraryImport(NativeLibraryPath)] public static partial void SetWindowViewport_internal(ImGuiWindow* window, ImGuiViewportP* viewport);
    [LibraryImport(NativeLibraryPath)] public static partial void ShadeVertsLinearColorGradientKeepAlpha_internal(ImDrawList* draw_list, int vert_start_idx, int vert_end_idx, float2 gradient_p0, float2 gradient_p1, uint col0, uint col1);
    [LibraryImport(NativeLibraryPath)] public static partial void ShadeVertsLinearUV_internal(ImDrawList* draw_list, int vert_start_idx, int vert_end_idx, float2* a, float2* b, float2* uv_a, float2* uv_b, Bool8 clamp);
    [LibraryImport(NativeLibraryPath)] public static partial void ShadeVertsTransformPos_internal(ImDrawList* draw_list, int vert_start_idx, int vert_end_idx, float2* pivot_in, float cos_a, float sin_a, float2* pivot_out);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 Shortcut_internal(ImGuiKeyChord key_chord, ImGuiInputFlags flags, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial void ShowFontAtlas_internal(ImFontAtlas* atlas);
    /// <param name="width_excess">&gt;= 0.0f</param>
    [LibraryImport(NativeLibraryPath)] public static partial void ShrinkWidths_internal(ImGuiShrinkWidthItem* items, int count, float width_excess, float width_min);
    [LibraryImport(NativeLibraryPath)] public static partial void Shutdown_internal();
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 SliderBehavior_internal(floatRect* bb, ImGuiID id, ImGuiDataType data_type, void* p_v, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags, floatRect* out_grab_bb);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 SplitterBehavior_internal(floatRect* bb, ImGuiID id, ImGuiAxis axis, float* size1, float* size2, float min_size1, float min_size2, float hover_extend, float hover_visibility_delay, uint bg_col);
    [LibraryImport(NativeLibraryPath)] public static partial void StartMouseMovingWindowOrNode_internal(ImGuiWindow* window, ImGuiDockNode* node, Bool8 undock);
    [LibraryImport(NativeLibraryPath)] public static partial void StartMouseMovingWindow_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void StopMouseMovingWindow_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarAddTab_internal(ImGuiTabBar* tab_bar, ImGuiTabItemFlags tab_flags, ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarCloseTab_internal(ImGuiTabBar* tab_bar, ImGuiTabItem* tab);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTabItem* TabBarFindMostRecentlySelectedTabForActiveWindow_internal(ImGuiTabBar* tab_bar);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTabItem* TabBarFindTabByID_internal(ImGuiTabBar* tab_bar, ImGuiID tab_id);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTabItem* TabBarFindTabByOrder_internal(ImGuiTabBar* tab_bar, int order);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTabItem* TabBarGetCurrentTab_internal(ImGuiTabBar* tab_bar);
    [LibraryImport(NativeLibraryPath)] public static partial byte* TabBarGetTabName_internal(ImGuiTabBar* tab_bar, ImGuiTabItem* tab);
    [LibraryImport(NativeLibraryPath)] public static partial int TabBarGetTabOrder_internal(ImGuiTabBar* tab_bar, ImGuiTabItem* tab);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TabBarProcessReorder_internal(ImGuiTabBar* tab_bar);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarQueueFocus_internal_0(ImGuiTabBar* tab_bar, ImGuiTabItem* tab);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarQueueFocus_internal_1(ImGuiTabBar* tab_bar, byte* tab_name);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarQueueReorderFromMousePos_internal(ImGuiTabBar* tab_bar, ImGuiTabItem* tab, float2 mouse_pos);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarQueueReorder_internal(ImGuiTabBar* tab_bar, ImGuiTabItem* tab, int offset);
    [LibraryImport(NativeLibraryPath)] public static partial void TabBarRemoveTab_internal(ImGuiTabBar* tab_bar, ImGuiID tab_id);
    [LibraryImport(NativeLibraryPath)] public static partial void TabItemBackground_internal(ImDrawList* draw_list, floatRect* bb, ImGuiTabItemFlags flags, uint col);
    [LibraryImport(NativeLibraryPath)] public static partial float2 TabItemCalcSize_internal_0(byte* label, Bool8 has_close_button_or_unsaved_marker);
    [LibraryImport(NativeLibraryPath)] public static partial float2 TabItemCalcSize_internal_1(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TabItemEx_internal(ImGuiTabBar* tab_bar, byte* label, Bool8* p_open, ImGuiTabItemFlags flags, ImGuiWindow* docked_window);
    [LibraryImport(NativeLibraryPath)] public static partial void TabItemLabelAndCloseButton_internal(ImDrawList* draw_list, floatRect* bb, ImGuiTabItemFlags flags, float2 frame_padding, byte* label, ImGuiID tab_id, ImGuiID close_button_id, Bool8 is_contents_visible, Bool8* out_just_closed, Bool8* out_text_clipped);
    [LibraryImport(NativeLibraryPath)] public static partial void TabItemSpacing_internal(byte* str_id, ImGuiTabItemFlags flags, float width);// Adding a spacing / separator between tabs
    [LibraryImport(NativeLibraryPath)] public static partial void TableAngledHeadersRowEx_internal(ImGuiID row_id, float angle, float max_label_width, ImGuiTableHeaderData* data, int data_count);
    [LibraryImport(NativeLibraryPath)] public static partial void TableBeginApplyRequests_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableBeginCell_internal(ImGuiTable* table, int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TableBeginContextMenuPopup_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableBeginInitMemory_internal(ImGuiTable* table, int columns_count);
    [LibraryImport(NativeLibraryPath)] public static partial void TableBeginRow_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial float TableCalcMaxColumnWidth_internal(ImGuiTable* table, int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial void TableDrawBorders_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableDrawDefaultContextMenu_internal(ImGuiTable* table, ImGuiTableFlags flags_for_section_to_display);
    [LibraryImport(NativeLibraryPath)] public static partial void TableEndCell_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableEndRow_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTable* TableFindByID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void TableFixColumnSortDirection_internal(ImGuiTable* table, ImGuiTableColumn* column);
    [LibraryImport(NativeLibraryPath)] public static partial void TableGcCompactSettings_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void TableGcCompactTransientBuffers_internal_0(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableGcCompactTransientBuffers_internal_1(ImGuiTableTempData* table);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTableSettings* TableGetBoundSettings_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect TableGetCellBgRect_internal(ImGuiTable* table, int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial byte* TableGetColumnName_internal(ImGuiTable* table, int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiSortDirection TableGetColumnNextSortDirection_internal(ImGuiTableColumn* column);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID TableGetColumnResizeID_internal(ImGuiTable* table, int column_n, int instance_no);
    [LibraryImport(NativeLibraryPath)] public static partial float TableGetColumnWidthAuto_internal(ImGuiTable* table, ImGuiTableColumn* column);
    [LibraryImport(NativeLibraryPath)] public static partial float TableGetHeaderAngledMaxLabelWidth_internal();
    [LibraryImport(NativeLibraryPath)] public static partial float TableGetHeaderRowHeight_internal();
    [LibraryImport(NativeLibraryPath)] public static partial int TableGetHoveredRow_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTableInstanceData* TableGetInstanceData_internal(ImGuiTable* table, int instance_no);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiID TableGetInstanceID_internal(ImGuiTable* table, int instance_no);
    [LibraryImport(NativeLibraryPath)] public static partial void TableLoadSettings_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableMergeDrawChannels_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableOpenContextMenu_internal(int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial void TablePopBackgroundChannel_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void TablePopColumnChannel_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void TablePushBackgroundChannel_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void TablePushColumnChannel_internal(int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial void TableRemove_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableResetSettings_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSaveSettings_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSetColumnSortDirection_internal(int column_n, ImGuiSortDirection sort_direction, Bool8 append_to_sort_specs);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSetColumnWidthAutoAll_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSetColumnWidthAutoSingle_internal(ImGuiTable* table, int column_n);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSetColumnWidth_internal(int column_n, float width);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSettingsAddSettingsHandler_internal();
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTableSettings* TableSettingsCreate_internal(ImGuiID id, int columns_count);
    [LibraryImport(NativeLibraryPath)] public static partial ImGuiTableSettings* TableSettingsFindByID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSetupDrawChannels_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSortSpecsBuild_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableSortSpecsSanitize_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableUpdateBorders_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableUpdateColumnsWeightFromWidth_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TableUpdateLayout_internal(ImGuiTable* table);
    [LibraryImport(NativeLibraryPath)] public static partial void TeleportMousePos_internal(float2* pos);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TempInputIsActive_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TempInputScalar_internal(floatRect* bb, ImGuiID id, byte* label, ImGuiDataType data_type, void* p_data, byte* format, void* p_clamp_min, void* p_clamp_max);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TempInputText_internal(floatRect* bb, ImGuiID id, byte* label, byte* buf, int buf_size, ImGuiInputTextFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TestKeyOwner_internal(ImGuiKey key, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TestShortcutRouting_internal(ImGuiKeyChord key_chord, ImGuiID owner_id);
    [LibraryImport(NativeLibraryPath)] public static partial void TextAligned_internal(float align_x, float size_x, byte* fmt);
    [LibraryImport(NativeLibraryPath)] public static partial void TextEx_internal(byte* text, byte* text_end, ImGuiTextFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void TranslateWindowsInViewport_internal(ImGuiViewportP* viewport, float2* old_pos, float2* new_pos, float2* old_size, float2* new_size);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TreeNodeBehavior_internal(ImGuiID id, ImGuiTreeNodeFlags flags, byte* label, byte* label_end);
    [LibraryImport(NativeLibraryPath)] public static partial void TreeNodeDrawLineToChildNode_internal(float2* target_pos);
    [LibraryImport(NativeLibraryPath)] public static partial void TreeNodeDrawLineToTreePop_internal(ImGuiTreeNodeStackData* data);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TreeNodeGetOpen_internal(ImGuiID storage_id);
    [LibraryImport(NativeLibraryPath)] public static partial void TreeNodeSetOpen_internal(ImGuiID storage_id, Bool8 open);
    [LibraryImport(NativeLibraryPath)] public static partial Bool8 TreeNodeUpdateNextOpen_internal(ImGuiID storage_id, ImGuiTreeNodeFlags flags);
    [LibraryImport(NativeLibraryPath)] public static partial void TreePushOverrideID_internal(ImGuiID id);
    [LibraryImport(NativeLibraryPath)] public static partial int TypingSelectFindBestLeadingMatch_internal(ImGuiTypingSelectRequest* req, int items_count, nint get_item_name_func, void* user_data);
    [LibraryImport(NativeLibraryPath)] public static partial int TypingSelectFindMatch_internal(ImGuiTypingSelectRequest* req, int items_count, nint get_item_name_func, void* user_data, int nav_item_idx);
    [LibraryImport(NativeLibraryPath)] public static partial int TypingSelectFindNextSingleCharMatch_internal(ImGuiTypingSelectRequest* req, int items_count, nint get_item_name_func, void* user_data, int nav_item_idx);
    [LibraryImport(NativeLibraryPath)] public static partial void UnregisterFontAtlas_internal(ImFontAtlas* atlas);
    [LibraryImport(NativeLibraryPath)] public static partial void UnregisterUserTexture_internal(ImTextureData* tex);
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateCurrentFontSize_internal(float restore_font_size_after_scaling);
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateHoveredWindowAndCaptureFlags_internal(float2* mouse_pos);          // Find window being hovered by mouse and determine if io.WantCaptureMouse/io.WantCaptureKeyboard/io.NavActive.
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateInputEvents_internal(Bool8 trickle_fast_inputs);                     // Process input queue, trickle gradually over multiple frames to improve feel of very low framerate app.
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateMouseMovingWindowEndFrame_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateMouseMovingWindowNewFrame_internal();
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateWindowParentAndRootLinks_internal(ImGuiWindow* window, ImGuiWindowFlags flags, ImGuiWindow* parent_window);
    [LibraryImport(NativeLibraryPath)] public static partial void UpdateWindowSkipRefresh_internal(ImGuiWindow* window);
    [LibraryImport(NativeLibraryPath)] public static partial float2 WindowPosAbsToRel_internal(ImGuiWindow* window, float2* p);
    [LibraryImport(NativeLibraryPath)] public static partial float2 WindowPosRelToAbs_internal(ImGuiWindow* window, float2* p);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect WindowRectAbsToRel_internal(ImGuiWindow* window, floatRect* r);
    [LibraryImport(NativeLibraryPath)] public static partial floatRect WindowRectRelToAbs_internal(ImGuiWindow* window, floatRect* r);

    #endregion
}
