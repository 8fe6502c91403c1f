/*
 * Binds the native "imgui" library, a C export of Dear ImGui, through source-generated
 * LibraryImport stubs gathered in the nested PInvoke class, one static partial method per native
 * function. Text crosses as byte* pointing at null-terminated UTF-8, vectors and colors go in by
 * pointer and come back by value, widget state the native side edits is passed as a pointer it
 * writes through, and callbacks travel as nint function pointers. Native struct members appear
 * flattened as Type_Method with the struct pointer as target, and C++ overloads are told apart by
 * _0, _1, ... suffixes. Widget, layout and frame calls act on the native current context, so the
 * usual order is CreateContext, queue ImGuiIO events, NewFrame, widget and draw-list calls in
 * balanced Begin/End and Push/Pop pairs, Render, then GetDrawData for the renderer. No C++ default
 * arguments carry over, so callers pass every parameter explicitly.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi;

public abstract partial class ImGui
{
    public partial class PInvoke
    {
        /// <summary>
        /// Used between a BeginDragDropTarget that returned true and EndDragDropTarget; type must
        /// hold the same null-terminated tag the source gave SetDragDropPayload, and a null result
        /// means nothing of that type is hovering or being dropped. The payload belongs to the
        /// native context, so it is read in place and never freed here.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiPayload* AcceptDragDropPayload(byte* type, ImGuiDragDropFlags flags);

        /// <summary>
        /// Moves the cursor down by the frame padding so plain text placed before a framed widget
        /// on the same line sits on that widget's text baseline instead of above it.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void AlignTextToFramePadding();

        /// <summary>
        /// str_id is hashed into an ID and not drawn, so two arrows in the same ID scope need
        /// different strings; the result is true on the frame the arrow is clicked.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "ArrowButton")]
        public static unsafe partial Bool8 ArrowButton(byte* str_id, ImGuiDir dir);

        /// <summary>
        /// End is required after Begin whatever it returned; a false result only says the window is
        /// collapsed or clipped, so its contents can be skipped. With p_open null no close button
        /// is shown; with a valid pointer the native side writes false into it when the close
        /// button is pressed, and the caller keeps that flag across frames and stops calling Begin.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 Begin(byte* name, Bool8* p_open, ImGuiWindowFlags flags);

        /// <summary>
        /// C has no overloading, so the two BeginChild overloads are exported under suffixed names,
        /// _0 taking a string ID and _1 a numeric one; every other _N group follows the same
        /// scheme. EndChild follows whatever the result. In Dear ImGui a zero size component fills
        /// the remaining space on that axis and a negative one leaves that much free, so size (0,
        /// -50) spans the width and stops 50 pixels above the bottom.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "BeginChild_0")]
        public static unsafe partial Bool8 BeginChild_0(byte* str_id, float2* size, ImGuiChildFlags child_flags, ImGuiWindowFlags window_flags);

        /// <summary>
        /// The caller supplies the ImGuiID directly, for example from GetID_0, so the child's
        /// identity does not depend on a string at this call site.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "BeginChild_1")]
        public static unsafe partial Bool8 BeginChild_1(ImGuiID id, float2* size, ImGuiChildFlags child_flags, ImGuiWindowFlags window_flags);

        /// <summary>
        /// preview_value is the text shown in the closed box; EndCombo is called only when this
        /// returned true, because a false result means the popup is closed and nothing was pushed.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginCombo(byte* label, byte* preview_value, ImGuiComboFlags flags);

        /// <summary>
        /// EndDisabled is required even when disabled is false, since that call still pushes a
        /// level and nested Begin/EndDisabled pairs have to balance.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void BeginDisabled(Bool8 disabled);

        /// <summary>
        /// Called right after the item that should be draggable; on true the caller sets the
        /// payload with SetDragDropPayload, may draw a preview, then calls EndDragDropSource, which
        /// is skipped on false.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginDragDropSource(ImGuiDragDropFlags flags);

        /// <summary>
        /// Called right after the item that should receive drops; on true the caller tries
        /// AcceptDragDropPayload for each accepted tag and then calls EndDragDropTarget, which is
        /// skipped on false.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginDragDropTarget();

        /// <summary>
        /// Items between BeginGroup and EndGroup are merged into one item, so IsItemHovered,
        /// GetItemRect* or SameLine after EndGroup refer to the whole block.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void BeginGroup();

        /// <summary>
        /// Combines a hover test on the last item with BeginTooltip; EndTooltip follows only when
        /// this returned true.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginItemTooltip();

        /// <summary>
        /// A zero size component takes the default size on that axis; EndListBox is called only
        /// after a true result.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginListBox(byte* label, float2* size);

        /// <summary>
        /// Creates a full-width bar at the top of the main viewport; EndMainMenuBar is called only
        /// when this returned true.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginMainMenuBar();

        /// <summary>
        /// With enabled false the entry is greyed out and never opens; EndMenu follows only on
        /// true.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginMenu(byte* label, Bool8 enabled);

        /// <summary>
        /// Needs a window that was begun with the menu-bar window flag; EndMenuBar follows only on
        /// true.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginMenuBar();

        /// <summary>
        /// Returns a native-owned request block that the caller applies to its selection before
        /// submitting items, then items are submitted with SetNextItemSelectionUserData, and
        /// EndMultiSelect returns a second block to apply afterwards. selection_size and
        /// items_count tell the native side how many items are selected and how many exist.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiMultiSelectIO* BeginMultiSelect(ImGuiMultiSelectFlags flags, int selection_size, int items_count);

        /// <summary>
        /// Shows a popup previously opened by OpenPopup_0 or OpenPopup_1 with the same str_id under
        /// the same ID stack; true while open, and EndPopup is called only then.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginPopup(byte* str_id, ImGuiWindowFlags flags);

        /// <summary>
        /// Opens the popup when the last item is clicked with the button chosen in popup_flags; the
        /// C++ default argument asks for the right button, and since no default exists here the
        /// flag is passed explicitly. EndPopup follows only on true.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginPopupContextItem(byte* str_id, ImGuiPopupFlags popup_flags);

        /// <summary>
        /// Same as the item variant but triggers on a click where no window is hovered, which suits
        /// background context menus.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginPopupContextVoid(byte* str_id, ImGuiPopupFlags popup_flags);

        /// <summary>
        /// Triggers on a click anywhere inside the current window rather than on one item; EndPopup
        /// follows only on true.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginPopupContextWindow(byte* str_id, ImGuiPopupFlags popup_flags);

        /// <summary>
        /// Blocks interaction with everything behind it while open; a non-null p_open adds a close
        /// button that writes false into the flag when pressed.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginPopupModal(byte* name, Bool8* p_open, ImGuiWindowFlags flags);

        /// <summary>
        /// EndTabBar follows only when this returned true.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginTabBar(byte* str_id, ImGuiTabBarFlags flags);

        /// <summary>
        /// A non-null p_open adds a close button on the tab; true means this tab is the selected
        /// one, and only then is EndTabItem called.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginTabItem(byte* label, Bool8* p_open, ImGuiTabItemFlags flags);

        /// <summary>
        /// Row and column calls such as TableSetupColumn, TableNextRow and TableNextColumn belong
        /// between a true result and EndTable; on false EndTable is skipped. outer_size and
        /// inner_width shape the table only when sizing or scrolling flags use them.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 BeginTable(byte* str_id, int columns, ImGuiTableFlags flags, float2* outer_size, float inner_width);

        /// <summary>
        /// EndTooltip follows only when this returned true.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 BeginTooltip();

        [LibraryImport("imgui")]
        public static partial void Bullet();

        /// <summary>
        /// fmt is handed to the native side as a single argument with no variadic values
        /// marshalled, so only its own bytes are shown, after a bullet.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "BulletText")]
        public static unsafe partial void BulletText(byte* fmt);

        /// <summary>
        /// In Dear ImGui size (0, 0) fits the button to its label and a negative width aligns its
        /// right edge to the content edge; the result is true on the frame the click is released
        /// over the button.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 Button(byte* label, float2* size);

        /// <summary>
        /// Reports the width the next widget would get under the current PushItemWidth or
        /// SetNextItemWidth state, so custom widgets can match built-in ones.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float CalcItemWidth();

        /// <summary>
        /// With text_end null the native side measures up to the terminator;
        /// hide_text_after_double_hash true drops "##" and everything after it, so "Save##file"
        /// measures as "Save". A negative wrap_width disables wrapping. The size comes back by
        /// value.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial float2 CalcTextSize(byte* text, byte* text_end, Bool8 hide_text_after_double_hash, float wrap_width);

        /// <summary>
        /// Flips the flag behind v on a click and returns true on that frame; v has to point at
        /// memory that stays put for the duration of the call.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 Checkbox(byte* label, Bool8* v);

        /// <summary>
        /// Shows the box as checked when every bit of flags_value is set in *flags, and a click
        /// sets or clears those bits together; with *flags = 0b0101 and flags_value = 0b0100 it
        /// shows checked, and a click leaves 0b0001.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "CheckboxFlags_0")]
        public static unsafe partial Bool8 CheckboxFlags_0(byte* label, int* flags, int flags_value);

        /// <summary>
        /// Unsigned form of the same bit toggling as CheckboxFlags_0.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "CheckboxFlags_1")]
        public static unsafe partial Bool8 CheckboxFlags_1(byte* label, uint* flags, uint flags_value);

        /// <summary>
        /// Closes the popup currently being built, so it is called between a successful
        /// BeginPopup-style call and EndPopup.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void CloseCurrentPopup();

        /// <summary>
        /// True when the header is open; unlike TreeNode it pushes no ID level, so no TreePop
        /// follows.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "CollapsingHeader_0")]
        public static unsafe partial Bool8 CollapsingHeader_0(byte* label, ImGuiTreeNodeFlags flags);

        /// <summary>
        /// A non-null p_visible adds a close button that writes false into it; while it holds false
        /// the header is not drawn and the call returns false.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "CollapsingHeader_1")]
        public static unsafe partial Bool8 CollapsingHeader_1(byte* label, Bool8* p_visible, ImGuiTreeNodeFlags flags);

        /// <summary>
        /// desc_id gives both the ID and the tooltip text; col points at four floats and a zero
        /// size picks the default square.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ColorButton(byte* desc_id, float4* col, ImGuiColorEditFlags flags, float2* size);

        /// <summary>
        /// Clamps each component to 0..1 and scales it to a byte with rounding, so 0.5 becomes 128
        /// (0.5 × 255 + 0.5 truncated).
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial uint ColorConvertFloat4ToU32(float4* @in);

        /// <summary>
        /// All six values are in 0..1, hue included, rather than degrees; h = 1/3, s = 1, v = 1
        /// gives r = 0, g = 1, b = 0. The three output pointers each need to be valid.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ColorConvertHSVtoRGB(float h, float s, float v, float* out_r, float* out_g, float* out_b);

        /// <summary>
        /// Inverse of ColorConvertHSVtoRGB with hue in 0..1; (0, 0, 1) gives h = 2/3, s = 1, v = 1.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ColorConvertRGBtoHSV(float r, float g, float b, float* out_h, float* out_s, float* out_v);

        /// <summary>
        /// Divides each byte by 255, so a byte of 128 comes back as about 0.502, which is why a
        /// round trip through ColorConvertFloat4ToU32 is not exact.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float4 ColorConvertU32ToFloat4(uint @in);

        /// <summary>
        /// Edits the three floats behind col in place and returns true on frames where they
        /// changed.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ColorEdit3(byte* label, float3* col, ImGuiColorEditFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ColorEdit4(byte* label, float4* col, ImGuiColorEditFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ColorPicker3(byte* label, float3* col, ImGuiColorEditFlags flags);

        /// <summary>
        /// ref_col may be null; otherwise it points at four floats shown beside the current color
        /// for comparison.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ColorPicker4(byte* label, float4* col, ImGuiColorEditFlags flags, float* ref_col);

        /// <summary>
        /// Legacy column layout; a count of 1 ends the current column set, and NextColumn moves
        /// between columns.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void Columns(int count, byte* id, Bool8 borders);

        /// <summary>
        /// items points at items_count string pointers and current_item at the selected index,
        /// written when the user picks another entry; a negative popup_max_height_in_items takes
        /// the default height.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "Combo_0")]
        public static unsafe partial Bool8 Combo_0(byte* label, int* current_item, byte** items, int items_count, int popup_max_height_in_items);

        /// <summary>
        /// items_separated_by_zeros is one buffer of zero-terminated strings closed by an extra
        /// zero, so "Low\0High\0\0" yields two entries.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "Combo_1")]
        public static unsafe partial Bool8 Combo_1(byte* label, int* current_item, byte* items_separated_by_zeros, int popup_max_height_in_items);

        /// <summary>
        /// getter is an unmanaged function pointer the native side calls for each index it needs
        /// while this call runs, with user_data passed through; whatever backs the pointer has to
        /// stay alive until the call returns.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "Combo_2")]
        public static unsafe partial Bool8 Combo_2(byte* label, int* current_item, nint getter, void* user_data, int items_count, int popup_max_height_in_items);

        /// <summary>
        /// With shared_font_atlas null the context builds its own atlas; if no context is current
        /// the new one becomes current. The returned pointer stays valid until DestroyContext.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiContext* CreateContext(ImFontAtlas* shared_font_atlas);

        /// <summary>
        /// The caller passes the expected version string and the sizes of its managed mirrors of
        /// ImGuiIO, ImGuiStyle, ImVec2, ImVec4, ImDrawVert and ImDrawIdx, which the native side
        /// compares with its own; float2 holding two floats should report 8 to match ImVec2. A
        /// mismatch means managed layouts disagree with native ones, which would corrupt every
        /// pointer-based call in this class.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "DebugCheckVersionAndDataLayout")]
        public static unsafe partial Bool8 DebugCheckVersionAndDataLayout(byte* version_str, nuint sz_io, nuint sz_style, nuint sz_vec2, nuint sz_vec4, nuint sz_drawvert, nuint sz_drawidx);

        /// <summary>
        /// Briefly flashes the given style color so a maintainer can see where it is used on
        /// screen.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void DebugFlashStyleColor(ImGuiCol idx);

        /// <summary>
        /// fmt goes to the native debug log as one argument with no variadic values marshalled.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "DebugLog")]
        public static unsafe partial void DebugLog(byte* fmt);

        [LibraryImport("imgui")]
        public static partial void DebugStartItemPicker();

        /// <summary>
        /// Shows the bytes and code points of text, which helps when managed-to-UTF-8 conversion
        /// produced something unexpected.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void DebugTextEncoding(byte* text);

        /// <summary>
        /// ctx null destroys the current context; pointers obtained from it, such as GetIO,
        /// GetStyle or draw lists, dangle afterwards.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void DestroyContext(ImGuiContext* ctx);

        /// <summary>
        /// Tears down the platform windows backing secondary viewports, ahead of shutting down the
        /// platform and renderer backends.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void DestroyPlatformWindows();

        /// <summary>
        /// Submitted inside a window every frame with a stable dockspace_id, for example from
        /// GetID_0; window_class may be null. The dockspace ID is returned.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiID DockSpace(ImGuiID dockspace_id, float2* size, ImGuiDockNodeFlags flags, ImGuiWindowClass* window_class);

        /// <summary>
        /// With viewport null the dockspace covers the main viewport; the ID in use is returned so
        /// windows can be docked into it with SetNextWindowDockID.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiID DockSpaceOverViewport(ImGuiID dockspace_id, ImGuiViewport* viewport, ImGuiDockNodeFlags flags, ImGuiWindowClass* window_class);

        /// <summary>
        /// v_speed is value change per pixel of mouse movement, so 0.1 over a 30-pixel drag adds
        /// 3.0; v_min and v_max clamp when v_min is below v_max. format is a printf-style pattern
        /// such as "%.3f".
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragFloat(byte* label, float* v, float v_speed, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// v must point at two contiguous floats, which relies on float2 having exactly that
        /// layout; the same holds for float3, float4 and the int vectors below.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragFloat2(byte* label, float2* v, float v_speed, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragFloat3(byte* label, float3* v, float v_speed, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragFloat4(byte* label, float4* v, float v_speed, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// Edits a min/max pair as one widget; format_max may be null to reuse format for the upper
        /// value.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragFloatRange2(byte* label, float* v_current_min, float* v_current_max, float v_speed, float v_min, float v_max, byte* format, byte* format_max, ImGuiSliderFlags flags);

        /// <summary>
        /// The speed stays a float while values are ints, so 0.25 needs four pixels of drag per
        /// step.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragInt(byte* label, int* v, float v_speed, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragInt2(byte* label, int2* v, float v_speed, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragInt3(byte* label, int3* v, float v_speed, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragInt4(byte* label, int4* v, float v_speed, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragIntRange2(byte* label, int* v_current_min, int* v_current_max, float v_speed, int v_min, int v_max, byte* format, byte* format_max, ImGuiSliderFlags flags);

        /// <summary>
        /// data_type decides how p_data, p_min and p_max are read, so all three point at that same
        /// type; null bounds leave the value unbounded.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragScalar(byte* label, ImGuiDataType data_type, void* p_data, float v_speed, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// p_data points at components values of data_type laid out one after another.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 DragScalarN(byte* label, ImGuiDataType data_type, void* p_data, int components, float v_speed, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// Reserves layout space of the given size without drawing, for spacing or for custom
        /// drawing done through a draw list.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void Dummy(float2* size);

        /// <summary>
        /// Closes the window opened by the matching Begin, whatever Begin returned.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void End();

        /// <summary>
        /// Pairs with BeginChild_0 or BeginChild_1 whatever they returned.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void EndChild();

        [LibraryImport("imgui")]
        public static partial void EndCombo();

        [LibraryImport("imgui")]
        public static partial void EndDisabled();

        [LibraryImport("imgui")]
        public static partial void EndDragDropSource();

        [LibraryImport("imgui")]
        public static partial void EndDragDropTarget();

        /// <summary>
        /// Render ends the frame itself when needed; a direct call ends the frame without producing
        /// draw data.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void EndFrame();

        [LibraryImport("imgui")]
        public static partial void EndGroup();

        [LibraryImport("imgui")]
        public static partial void EndListBox();

        [LibraryImport("imgui")]
        public static partial void EndMainMenuBar();

        [LibraryImport("imgui")]
        public static partial void EndMenu();

        [LibraryImport("imgui")]
        public static partial void EndMenuBar();

        /// <summary>
        /// Returns the request block for changes made while items were submitted, which the caller
        /// applies to its selection as it did after BeginMultiSelect.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiMultiSelectIO* EndMultiSelect();

        [LibraryImport("imgui")]
        public static partial void EndPopup();

        [LibraryImport("imgui")]
        public static partial void EndTabBar();

        [LibraryImport("imgui")]
        public static partial void EndTabItem();

        [LibraryImport("imgui")]
        public static partial void EndTable();

        [LibraryImport("imgui")]
        public static partial void EndTooltip();

        /// <summary>
        /// Returns null when no viewport has that ID.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiViewport* FindViewportByID(ImGuiID id);

        /// <summary>
        /// platform_handle is the window handle the platform backend stored on the viewport; null
        /// comes back when none matches.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiViewport* FindViewportByPlatformHandle(void* platform_handle);

        /// <summary>
        /// Writes the allocator pair and user data in use into the three outputs, each of which
        /// must be valid; handing them to SetAllocatorFunctions in another module lets both share
        /// one heap.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void GetAllocatorFunctions(nint* p_alloc_func, nint* p_free_func, void** p_user_data);

        /// <summary>
        /// With viewport null the main viewport's list is used; shapes here are drawn behind every
        /// window, while GetForegroundDrawList draws in front.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImDrawList* GetBackgroundDrawList(ImGuiViewport* viewport);

        /// <summary>
        /// Returns bytes owned by the native side, so they are converted or copied right away
        /// rather than kept or freed.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial byte* GetClipboardText();

        /// <summary>
        /// Looks up a style color and scales its alpha by alpha_mul and by the style's global
        /// alpha; with both alphas at 1 and alpha_mul 0.5 the result's alpha byte is 128.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetColorU32_0")]
        public static partial uint GetColorU32_0(ImGuiCol idx, float alpha_mul);

        /// <summary>
        /// Packs an explicit color, applying the style's global alpha the same way.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetColorU32_1")]
        public static unsafe partial uint GetColorU32_1(float4* col);

        /// <summary>
        /// Scales the alpha byte of an already packed color; with alpha_mul 1 and a style alpha of
        /// 1, col comes back unchanged.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetColorU32_2")]
        public static partial uint GetColorU32_2(uint col, float alpha_mul);

        [LibraryImport("imgui")]
        public static partial int GetColumnIndex();

        [LibraryImport("imgui")]
        public static partial float GetColumnOffset(int column_index);

        [LibraryImport("imgui")]
        public static partial int GetColumnsCount();

        [LibraryImport("imgui")]
        public static partial float GetColumnWidth(int column_index);

        /// <summary>
        /// Measures from the cursor to the end of the content region; with 400 pixels of content
        /// width and the cursor 100 pixels in, the x component is 300.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetContentRegionAvail();

        [LibraryImport("imgui")]
        public static unsafe partial ImGuiContext* GetCurrentContext();

        /// <summary>
        /// Window-local position; the screen position equals it plus the window position minus the
        /// scroll, so a window at (100, 50) with no scroll and local (8, 30) puts the cursor at
        /// (108, 80) on screen.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetCursorPos();

        [LibraryImport("imgui")]
        public static partial float GetCursorPosX();

        [LibraryImport("imgui")]
        public static partial float GetCursorPosY();

        [LibraryImport("imgui")]
        public static partial float2 GetCursorScreenPos();

        /// <summary>
        /// The local position where the cursor started in this window, useful for measuring how far
        /// content has grown.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetCursorStartPos();

        /// <summary>
        /// Peeks at the drag payload from anywhere in the frame; null when no drag is in progress.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiPayload* GetDragDropPayload();

        /// <summary>
        /// Valid after Render and until the next NewFrame; a renderer backend walks its draw lists
        /// in that window of time.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImDrawData* GetDrawData();

        [LibraryImport("imgui")]
        public static unsafe partial ImDrawListSharedData* GetDrawListSharedData();

        [LibraryImport("imgui")]
        public static unsafe partial ImFont* GetFont();

        [LibraryImport("imgui")]
        public static unsafe partial ImFontBaked* GetFontBaked();

        [LibraryImport("imgui")]
        public static partial float GetFontSize();

        /// <summary>
        /// UV of a white texel in the font atlas, which lets solid shapes share the font texture
        /// and stay in the same draw command as text.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetFontTexUvWhitePixel();

        [LibraryImport("imgui")]
        public static unsafe partial ImDrawList* GetForegroundDrawList(ImGuiViewport* viewport);

        /// <summary>
        /// Increments once per NewFrame, which makes it usable for once-per-frame checks.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial int GetFrameCount();

        /// <summary>
        /// Equals the font size plus twice the vertical frame padding, so 13 + 2 × 3 = 19; the
        /// WithSpacing form adds the vertical item spacing, giving 23 with spacing 4.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float GetFrameHeight();

        [LibraryImport("imgui")]
        public static partial float GetFrameHeightWithSpacing();

        /// <summary>
        /// Hashes the string together with the ID stack top, so the same string under different
        /// PushID scopes gives different IDs.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetID_0")]
        public static unsafe partial ImGuiID GetID_0(byte* str_id);

        /// <summary>
        /// The range ends before str_id_end, so "abc" with the end at begin + 2 hashes only "ab"
        /// and no terminator is needed.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetID_1")]
        public static unsafe partial ImGuiID GetID_1(byte* str_id_begin, byte* str_id_end);

        /// <summary>
        /// Hashes the pointer value itself, not what it points at.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "GetID_2")]
        public static unsafe partial ImGuiID GetID_2(void* ptr_id);

        [LibraryImport("imgui", EntryPoint = "GetID_3")]
        public static partial ImGuiID GetID_3(int int_id);

        /// <summary>
        /// Points into the current context; it changes after SetCurrentContext and dangles after
        /// DestroyContext.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiIO* GetIO();

        [LibraryImport("imgui")]
        public static partial ImGuiID GetItemID();

        [LibraryImport("imgui")]
        public static partial float2 GetItemRectMax();

        [LibraryImport("imgui")]
        public static partial float2 GetItemRectMin();

        /// <summary>
        /// Equals GetItemRectMax minus GetItemRectMin for the last submitted item.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetItemRectSize();

        [LibraryImport("imgui")]
        public static unsafe partial byte* GetKeyName(ImGuiKey key);

        /// <summary>
        /// Counts how many repeat ticks, for the given initial delay and repeat rate, fell inside
        /// the last frame's time step; usually 0 or 1, more when a frame was long.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial int GetKeyPressedAmount(ImGuiKey key, float repeat_delay, float rate);

        [LibraryImport("imgui")]
        public static unsafe partial ImGuiViewport* GetMainViewport();

        /// <summary>
        /// Counts consecutive quick clicks on the frame they land, so a double click reports 2 on
        /// the frame of the second click.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial int GetMouseClickedCount(ImGuiMouseButton button);

        [LibraryImport("imgui")]
        public static partial ImGuiMouseCursor GetMouseCursor();

        /// <summary>
        /// Offset from the press position while the button is held; it stays (0, 0) until movement
        /// passes lock_threshold, and a negative threshold uses the IO setting.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetMouseDragDelta(ImGuiMouseButton button, float lock_threshold);

        [LibraryImport("imgui")]
        public static partial float2 GetMousePos();

        /// <summary>
        /// Mouse position captured when the current popup opened, so context-menu actions can
        /// target the spot that was clicked.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float2 GetMousePosOnOpeningCurrentPopup();

        [LibraryImport("imgui")]
        public static unsafe partial ImGuiPlatformIO* GetPlatformIO();

        /// <summary>
        /// GetScrollX and GetScrollY range from 0 up to these maxima; a value equal to the maximum
        /// means the view is at the end.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float GetScrollMaxX();

        [LibraryImport("imgui")]
        public static partial float GetScrollMaxY();

        [LibraryImport("imgui")]
        public static partial float GetScrollX();

        [LibraryImport("imgui")]
        public static partial float GetScrollY();

        /// <summary>
        /// The current window's key-value storage, reached through the ImGuiStorage_* functions
        /// below.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiStorage* GetStateStorage();

        /// <summary>
        /// Points into the current context's style; writes through it change every later widget
        /// and, unlike PushStyleVar or PushStyleColor, are not undone at the end of a scope.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiStyle* GetStyle();

        [LibraryImport("imgui")]
        public static unsafe partial byte* GetStyleColorName(ImGuiCol idx);

        /// <summary>
        /// Points into the live style color table, so the value read reflects any PushStyleColor in
        /// effect.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial float4* GetStyleColorVec4(ImGuiCol idx);

        /// <summary>
        /// Equals the font size; GetTextLineHeightWithSpacing adds the vertical item spacing.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial float GetTextLineHeight();

        [LibraryImport("imgui")]
        public static partial float GetTextLineHeightWithSpacing();

        /// <summary>
        /// Seconds since the context started, accumulated from the IO delta time, returned as
        /// double so long sessions keep precision.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial double GetTime();

        [LibraryImport("imgui")]
        public static partial float GetTreeNodeToLabelSpacing();

        [LibraryImport("imgui")]
        public static unsafe partial byte* GetVersion();

        /// <summary>
        /// The window queries that follow read the window being built, so they belong between Begin
        /// and End.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial ImGuiID GetWindowDockID();

        [LibraryImport("imgui")]
        public static partial float GetWindowDpiScale();

        [LibraryImport("imgui")]
        public static unsafe partial ImDrawList* GetWindowDrawList();

        [LibraryImport("imgui")]
        public static partial float GetWindowHeight();

        [LibraryImport("imgui")]
        public static partial float2 GetWindowPos();

        [LibraryImport("imgui")]
        public static partial float2 GetWindowSize();

        [LibraryImport("imgui")]
        public static unsafe partial ImGuiViewport* GetWindowViewport();

        [LibraryImport("imgui")]
        public static partial float GetWindowWidth();

        /// <summary>
        /// ImTextureRef travels by value while the sizes and UVs go by pointer; uv0 (0, 0) and uv1
        /// (1, 1) show the whole texture and uv1 (0.5, 1) only its left half.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void Image(ImTextureRef tex_ref, float2* image_size, float2* uv0, float2* uv1);

        /// <summary>
        /// str_id gives the button its ID; bg_col and tint_col point at four floats each.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImageButton(byte* str_id, ImTextureRef tex_ref, float2* image_size, float2* uv0, float2* uv1, float4* bg_col, float4* tint_col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImageWithBg(ImTextureRef tex_ref, float2* image_size, float2* uv0, float2* uv1, float4* bg_col, float4* tint_col);

        /// <summary>
        /// Resolves the texture handle a draw command refers to, for the loop a renderer backend
        /// runs over draw commands.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImTextureID ImDrawCmd_GetTexID(ImDrawCmd* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawData_Clear(ImDrawData* target);

        /// <summary>
        /// Appends one more list to the frame's draw data, so it renders after those already
        /// present.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawData_AddDrawList(ImDrawData* target, ImDrawList* draw_list);

        /// <summary>
        /// Expands indexed geometry into plain vertices for renderers without index buffers; a quad
        /// of 4 vertices and 6 indices becomes 6 vertices.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawData_DeIndexAllBuffers(ImDrawData* target);

        /// <summary>
        /// Multiplies every clip rectangle by fb_scale; with (2, 2), a rectangle (10, 10)-(100, 50)
        /// becomes (20, 20)-(200, 100), matching a framebuffer with twice the pixels.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawData_ScaleClipRects(ImDrawData* target, float2* fb_scale);

        /// <summary>
        /// With intersect_with_current_clip_rect true the new rectangle is cut to the current one,
        /// so it can only shrink the visible area; ImDrawList_PopClipRect restores the previous
        /// rectangle.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PushClipRect(ImDrawList* target, float2* clip_rect_min, float2* clip_rect_max, Bool8 intersect_with_current_clip_rect);

        /// <summary>
        /// Pushes a clip rectangle covering the whole drawable area; it is popped like any other.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PushClipRectFullScreen(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PopClipRect(ImDrawList* target);

        /// <summary>
        /// Each push is undone by ImDrawList_PopTexture; primitives added between them sample
        /// tex_ref.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PushTexture(ImDrawList* target, ImTextureRef tex_ref);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PopTexture(ImDrawList* target);

        /// <summary>
        /// ImDrawList_GetClipRectMin and ImDrawList_GetClipRectMax read the top of this list's clip
        /// stack.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial float2 ImDrawList_GetClipRectMin(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial float2 ImDrawList_GetClipRectMax(ImDrawList* target);

        /// <summary>
        /// col is a packed 32-bit color as returned by the GetColorU32_* functions; thickness is in
        /// pixels.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddLine(ImDrawList* target, float2* p1, float2* p2, uint col, float thickness);

        /// <summary>
        /// rounding is the corner radius and flags choose which corners it applies to; thickness is
        /// the outline width.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddRect(ImDrawList* target, float2* p_min, float2* p_max, uint col, float rounding, ImDrawFlags flags, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddRectFilled(ImDrawList* target, float2* p_min, float2* p_max, uint col, float rounding, ImDrawFlags flags);

        /// <summary>
        /// The four colors sit at the corners starting upper-left and going clockwise, and are
        /// blended across the rectangle.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddRectFilledMultiColor(ImDrawList* target, float2* p_min, float2* p_max, uint col_upr_left, uint col_upr_right, uint col_bot_right, uint col_bot_left);

        /// <summary>
        /// Points are joined in order p1 to p4 and back; ImDrawList_AddQuadFilled fills the same
        /// outline and expects it convex.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddQuad(ImDrawList* target, float2* p1, float2* p2, float2* p3, float2* p4, uint col, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddQuadFilled(ImDrawList* target, float2* p1, float2* p2, float2* p3, float2* p4, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddTriangle(ImDrawList* target, float2* p1, float2* p2, float2* p3, uint col, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddTriangleFilled(ImDrawList* target, float2* p1, float2* p2, float2* p3, uint col);

        /// <summary>
        /// num_segments 0 lets the native side choose from the radius, the same count
        /// ImDrawList_CalcCircleAutoSegmentCount returns.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddCircle(ImDrawList* target, float2* center, float radius, uint col, int num_segments, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddCircleFilled(ImDrawList* target, float2* center, float radius, uint col, int num_segments);

        /// <summary>
        /// num_segments is the exact number of sides, so 6 draws a hexagon.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddNgon(ImDrawList* target, float2* center, float radius, uint col, int num_segments, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddNgonFilled(ImDrawList* target, float2* center, float radius, uint col, int num_segments);

        /// <summary>
        /// radius holds separate x and y radii and rot is in radians.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddEllipse(ImDrawList* target, float2* center, float2* radius, uint col, float rot, int num_segments, float thickness);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddEllipseFilled(ImDrawList* target, float2* center, float2* radius, uint col, float rot, int num_segments);

        /// <summary>
        /// Uses the current font and size; text_end null reads up to the terminator.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddText_0(ImDrawList* target, float2* pos, uint col, byte* text_begin, byte* text_end);

        /// <summary>
        /// Font and size are given explicitly; wrap_width 0 disables wrapping and
        /// cpu_fine_clip_rect may be null.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddText_1(ImDrawList* target, ImFont* font, float font_size, float2* pos, uint col, byte* text_begin, byte* text_end, float wrap_width, float4* cpu_fine_clip_rect);

        /// <summary>
        /// num_segments 0 picks tessellation from the curve length.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddBezierCubic(ImDrawList* target, float2* p1, float2* p2, float2* p3, float2* p4, uint col, float thickness, int num_segments);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddBezierQuadratic(ImDrawList* target, float2* p1, float2* p2, float2* p3, uint col, float thickness, int num_segments);

        /// <summary>
        /// points is a contiguous array of num_points float2 values; closing flags join the last
        /// point back to the first.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddPolyline(ImDrawList* target, float2* points, int num_points, uint col, ImDrawFlags flags, float thickness);

        /// <summary>
        /// Fast path that gives wrong fills for concave shapes; ImDrawList_AddConcavePolyFilled
        /// handles those at more cost.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddConvexPolyFilled(ImDrawList* target, float2* points, int num_points, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddConcavePolyFilled(ImDrawList* target, float2* points, int num_points, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddImage(ImDrawList* target, ImTextureRef tex_ref, float2* p_min, float2* p_max, float2* uv_min, float2* uv_max, uint col);

        /// <summary>
        /// uv1 to uv4 map onto p1 to p4 in order, so the image can be drawn skewed or rotated.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddImageQuad(ImDrawList* target, ImTextureRef tex_ref, float2* p1, float2* p2, float2* p3, float2* p4, float2* uv1, float2* uv2, float2* uv3, float2* uv4, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddImageRounded(ImDrawList* target, ImTextureRef tex_ref, float2* p_min, float2* p_max, float2* uv_min, float2* uv_max, uint col, float rounding, ImDrawFlags flags);

        /// <summary>
        /// Path calls collect points that a later ImDrawList_PathStroke or ImDrawList_PathFill*
        /// turns into geometry and clears; ImDrawList_PathClear drops them without drawing.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathClear(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathLineTo(ImDrawList* target, float2* pos);

        /// <summary>
        /// Skips the point when it equals the last one, avoiding zero-length segments.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathLineToMergeDuplicate(ImDrawList* target, float2* pos);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathFillConvex(ImDrawList* target, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathFillConcave(ImDrawList* target, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathStroke(ImDrawList* target, uint col, ImDrawFlags flags, float thickness);

        /// <summary>
        /// Angles are radians, so a_min 0 and a_max π/2 add a quarter arc.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathArcTo(ImDrawList* target, float2* center, float radius, float a_min, float a_max, int num_segments);

        /// <summary>
        /// Angles are in twelfths of a turn from a precomputed table, so 0 to 3 covers 90 degrees
        /// without trigonometry.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathArcToFast(ImDrawList* target, float2* center, float radius, int a_min_of_12, int a_max_of_12);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathEllipticalArcTo(ImDrawList* target, float2* center, float2* radius, float rot, float a_min, float a_max, int num_segments);

        /// <summary>
        /// Starts from the path's last point as the first control point, so the path needs at least
        /// one point already.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathBezierCubicCurveTo(ImDrawList* target, float2* p2, float2* p3, float2* p4, int num_segments);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathBezierQuadraticCurveTo(ImDrawList* target, float2* p2, float2* p3, int num_segments);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathRect(ImDrawList* target, float2* rect_min, float2* rect_max, float rounding, ImDrawFlags flags);

        /// <summary>
        /// callback is an unmanaged function pointer the renderer backend calls when it reaches
        /// this command, so it has to stay valid until the frame has been rendered.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddCallback(ImDrawList* target, nint callback, void* userdata, nuint userdata_size);

        /// <summary>
        /// Starts a new draw command even when state has not changed, separating later primitives.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_AddDrawCmd(ImDrawList* target);

        /// <summary>
        /// Returns a new list holding copies of this list's commands, indices and vertices.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImDrawList* ImDrawList_CloneOutput(ImDrawList* target);

        /// <summary>
        /// Channel 0 is active after the split; drawing text in channel 1 and its background in
        /// channel 0, then merging, puts the background underneath whatever order they were
        /// submitted in.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_ChannelsSplit(ImDrawList* target, int count);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_ChannelsMerge(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_ChannelsSetCurrent(ImDrawList* target, int n);

        /// <summary>
        /// Reserves exactly idx_count indices and vtx_count vertices to be written with
        /// ImDrawList_PrimWriteVtx and ImDrawList_PrimWriteIdx; ImDrawList_PrimRect uses 6 and 4.
        /// ImDrawList_PrimUnreserve returns any not written.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimReserve(ImDrawList* target, int idx_count, int vtx_count);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimUnreserve(ImDrawList* target, int idx_count, int vtx_count);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimRect(ImDrawList* target, float2* a, float2* b, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimRectUV(ImDrawList* target, float2* a, float2* b, float2* uv_a, float2* uv_b, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimQuadUV(ImDrawList* target, float2* a, float2* b, float2* c, float2* d, float2* uv_a, float2* uv_b, float2* uv_c, float2* uv_d, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimWriteVtx(ImDrawList* target, float2* pos, float2* uv, uint col);

        /// <summary>
        /// The index is a 16-bit ushort, so one command addresses at most 65536 vertices from its
        /// vertex offset.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimWriteIdx(ImDrawList* target, ushort idx);

        /// <summary>
        /// Writes one vertex plus an index pointing at it, a shorthand for the two writes above.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PrimVtx(ImDrawList* target, float2* pos, float2* uv, uint col);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_SetDrawListSharedData(ImDrawList* target, ImDrawListSharedData* data);

        /// <summary>
        /// The calls from here to ImDrawList_OnChangedVtxOffset adjust the list's internal command
        /// state and are normally driven by the native frame logic.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_ResetForNewFrame(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_ClearFreeMemory(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PopUnusedDrawCmd(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_TryMergeDrawCmds(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_OnChangedClipRect(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_OnChangedTexture(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_OnChangedVtxOffset(ImDrawList* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_SetTexture(ImDrawList* target, ImTextureRef tex_ref);

        /// <summary>
        /// Gives the segment count auto mode would use for a radius, so a caller can request the
        /// same tessellation explicitly.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial int ImDrawList_CalcCircleAutoSegmentCount(ImDrawList* target, float radius);

        /// <summary>
        /// a_min_sample and a_max_sample index the precomputed circle table and a_step skips
        /// samples between them.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathArcToFastEx(ImDrawList* target, float2* center, float radius, int a_min_sample, int a_max_sample, int a_step);

        /// <summary>
        /// Uses exactly num_segments segments between the two angles, in radians.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawList_PathArcToN(ImDrawList* target, float2* center, float radius, float a_min, float a_max, int num_segments);

        /// <summary>
        /// A standalone channel splitter; ImDrawListSplitter_Split,
        /// ImDrawListSplitter_SetCurrentChannel and ImDrawListSplitter_Merge have to target the
        /// same draw_list, and ImDrawListSplitter_ClearFreeMemory releases its buffers.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawListSplitter_Clear(ImDrawListSplitter* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawListSplitter_ClearFreeMemory(ImDrawListSplitter* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawListSplitter_Split(ImDrawListSplitter* target, ImDrawList* draw_list, int count);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawListSplitter_Merge(ImDrawListSplitter* target, ImDrawList* draw_list);

        [LibraryImport("imgui")]
        public static unsafe partial void ImDrawListSplitter_SetCurrentChannel(ImDrawListSplitter* target, ImDrawList* draw_list, int channel_idx);

        /// <summary>
        /// c is a full 32-bit code point.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFont_IsGlyphInFont(ImFont* target, uint c);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFont_IsLoaded(ImFont* target);

        [LibraryImport("imgui")]
        public static unsafe partial byte* ImFont_GetDebugName(ImFont* target);

        /// <summary>
        /// Returns the baked glyph set for one size and pixel density, created on demand.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFontBaked* ImFont_GetFontBaked(ImFont* target, float font_size, float density);

        /// <summary>
        /// Stops measuring at max_width; remaining receives a pointer into the same buffer at the
        /// first byte not measured.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial float2 ImFont_CalcTextSizeA(ImFont* target, float size, float max_width, float wrap_width, byte* text_begin, byte* text_end, byte** remaining);

        /// <summary>
        /// Returns a pointer into text where a line of width wrap_width should break.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial byte* ImFont_CalcWordWrapPosition(ImFont* target, float size, byte* text, byte* text_end, float wrap_width);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFont_RenderChar(ImFont* target, ImDrawList* draw_list, float size, float2* pos, uint col, uint c, float4* cpu_fine_clip);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFont_RenderText(ImFont* target, ImDrawList* draw_list, float size, float2* pos, uint col, float4* clip_rect, byte* text_begin, byte* text_end, float wrap_width, Bool8 cpu_fine_clip);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFont_ClearOutputData(ImFont* target);

        /// <summary>
        /// Makes from_codepoint render with the glyph of to_codepoint.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImFont_AddRemapChar(ImFont* target, uint from_codepoint, uint to_codepoint);

        /// <summary>
        /// The range is inclusive of both c_begin and c_last.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFont_IsGlyphRangeUnused(ImFont* target, uint c_begin, uint c_last);

        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFont(ImFontAtlas* target, ImFontConfig* font_cfg);

        /// <summary>
        /// font_cfg may be null, in which case default settings are used.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFontDefault(ImFontAtlas* target, ImFontConfig* font_cfg);

        /// <summary>
        /// filename is a UTF-8 path; glyph_ranges is an array of inclusive code-point pairs ended
        /// by 0, such as {0x20, 0xFF, 0}, and null uses the default ranges.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFontFromFileTTF(ImFontAtlas* target, byte* filename, float size_pixels, ImFontConfig* font_cfg, uint* glyph_ranges);

        /// <summary>
        /// By default the atlas takes ownership of font_data and later frees it with the native
        /// allocator, so the data comes from MemAlloc unless font_cfg turns ownership off.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFontFromMemoryTTF(ImFontAtlas* target, void* font_data, int font_data_size, float size_pixels, ImFontConfig* font_cfg, uint* glyph_ranges);

        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFontFromMemoryCompressedTTF(ImFontAtlas* target, void* compressed_font_data, int compressed_font_data_size, float size_pixels, ImFontConfig* font_cfg, uint* glyph_ranges);

        [LibraryImport("imgui")]
        public static unsafe partial ImFont* ImFontAtlas_AddFontFromMemoryCompressedBase85TTF(ImFontAtlas* target, byte* compressed_font_data_base85, float size_pixels, ImFontConfig* font_cfg, uint* glyph_ranges);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_RemoveFont(ImFontAtlas* target, ImFont* font);

        /// <summary>
        /// Clears input data, fonts and texture data together, the three calls that follow
        /// combined.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_Clear(ImFontAtlas* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_CompactCache(ImFontAtlas* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_SetFontLoader(ImFontAtlas* target, ImFontLoader* font_loader);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_ClearInputData(ImFontAtlas* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_ClearFonts(ImFontAtlas* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_ClearTexData(ImFontAtlas* target);

        /// <summary>
        /// Points at a zero-terminated pair array owned by the native side.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial uint* ImFontAtlas_GetGlyphRangesDefault(ImFontAtlas* target);

        /// <summary>
        /// Reserves a width by height area in the atlas and writes its location into out_r; the
        /// returned ID stays valid while the position may change on rebuild, so
        /// ImFontAtlas_GetCustomRect re-reads it.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFontAtlasRectId ImFontAtlas_AddCustomRect(ImFontAtlas* target, int width, int height, ImFontAtlasRect* out_r);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontAtlas_RemoveCustomRect(ImFontAtlas* target, ImFontAtlasRectId id);

        /// <summary>
        /// Returns false when the ID does not name a rectangle in this atlas.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFontAtlas_GetCustomRect(ImFontAtlas* target, ImFontAtlasRectId id, ImFontAtlasRect* out_r);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontBaked_ClearOutputData(ImFontBaked* target);

        /// <summary>
        /// Falls back to the font's fallback glyph when c is missing, while
        /// ImFontBaked_FindGlyphNoFallback returns null.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImFontGlyph* ImFontBaked_FindGlyph(ImFontBaked* target, uint c);

        [LibraryImport("imgui")]
        public static unsafe partial ImFontGlyph* ImFontBaked_FindGlyphNoFallback(ImFontBaked* target, uint c);

        [LibraryImport("imgui")]
        public static unsafe partial float ImFontBaked_GetCharAdvance(ImFontBaked* target, uint c);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFontBaked_IsGlyphLoaded(ImFontBaked* target, uint c);

        /// <summary>
        /// Holds one bit per code point; ImFontGlyphRangesBuilder_AddChar and
        /// ImFontGlyphRangesBuilder_AddText set bits and ImFontGlyphRangesBuilder_BuildRanges
        /// writes them as zero-terminated inclusive pairs for the glyph_ranges parameters above.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_Clear(ImFontGlyphRangesBuilder* target);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImFontGlyphRangesBuilder_GetBit(ImFontGlyphRangesBuilder* target, nuint n);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_SetBit(ImFontGlyphRangesBuilder* target, nuint n);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_AddChar(ImFontGlyphRangesBuilder* target, uint c);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_AddText(ImFontGlyphRangesBuilder* target, byte* text, byte* text_end);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_AddRanges(ImFontGlyphRangesBuilder* target, uint* ranges);

        [LibraryImport("imgui")]
        public static unsafe partial void ImFontGlyphRangesBuilder_BuildRanges(ImFontGlyphRangesBuilder* target, ImVector<uint>* out_ranges);

        /// <summary>
        /// pos and bytes_count count bytes of the UTF-8 buffer, not characters, so removing "é"
        /// takes 2.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiInputTextCallbackData_DeleteChars(ImGuiInputTextCallbackData* target, int pos, int bytes_count);

        /// <summary>
        /// text_end null inserts up to the terminator.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiInputTextCallbackData_InsertChars(ImGuiInputTextCallbackData* target, int pos, byte* text, byte* text_end);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiInputTextCallbackData_SelectAll(ImGuiInputTextCallbackData* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiInputTextCallbackData_ClearSelection(ImGuiInputTextCallbackData* target);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiInputTextCallbackData_HasSelection(ImGuiInputTextCallbackData* target);

        /// <summary>
        /// Events are queued and applied in order at the next NewFrame, so presses and releases
        /// within one frame are not lost.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddKeyEvent(ImGuiIO* target, ImGuiKey key, Bool8 down);

        /// <summary>
        /// v carries an analog amount from 0 to 1, as from a gamepad trigger.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddKeyAnalogEvent(ImGuiIO* target, ImGuiKey key, Bool8 down, float v);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddMousePosEvent(ImGuiIO* target, float x, float y);

        /// <summary>
        /// button is an index, 0 for left, 1 for right and 2 for middle.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddMouseButtonEvent(ImGuiIO* target, int button, Bool8 down);

        /// <summary>
        /// One wheel notch is 1.0; positive wheel_y scrolls up.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddMouseWheelEvent(ImGuiIO* target, float wheel_x, float wheel_y);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddMouseSourceEvent(ImGuiIO* target, ImGuiMouseSource source);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddMouseViewportEvent(ImGuiIO* target, ImGuiID id);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddFocusEvent(ImGuiIO* target, Bool8 focused);

        /// <summary>
        /// c is a full code point.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddInputCharacter(ImGuiIO* target, uint c);

        /// <summary>
        /// Surrogate halves arrive one at a time and the high half is held until the low one comes,
        /// so U+1F600 is sent as 0xD83D then 0xDE00.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddInputCharacterUTF16(ImGuiIO* target, ushort c);

        /// <summary>
        /// str is a null-terminated UTF-8 string that may hold several characters.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_AddInputCharactersUTF8(ImGuiIO* target, byte* str);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_SetKeyEventNativeData(ImGuiIO* target, ImGuiKey key, int native_keycode, int native_scancode, int native_legacy_index);

        /// <summary>
        /// With accepting_events false, later Add*Event calls are dropped until it is turned back
        /// on.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_SetAppAcceptingEvents(ImGuiIO* target, Bool8 accepting_events);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_ClearEventsQueue(ImGuiIO* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_ClearInputKeys(ImGuiIO* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiIO_ClearInputMouse(ImGuiIO* target);

        /// <summary>
        /// Used as Begin, then a loop while ImGuiListClipper_Step returns true that draws the
        /// visible index range, then End; items_height below zero makes the first step measure one
        /// item.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiListClipper_Begin(ImGuiListClipper* target, int items_count, float items_height);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiListClipper_End(ImGuiListClipper* target);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiListClipper_Step(ImGuiListClipper* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiListClipper_IncludeItemByIndex(ImGuiListClipper* target, int item_index);

        /// <summary>
        /// The range ends before item_end, so indices 5 to 8 force items 5, 6 and 7 to be laid out
        /// even when scrolled away.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiListClipper_IncludeItemsByIndex(ImGuiListClipper* target, int item_begin, int item_end);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiListClipper_SeekCursorForItem(ImGuiListClipper* target, int item_index);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiPayload_Clear(ImGuiPayload* target);

        /// <summary>
        /// Compares type with the payload's tag; ImGuiPayload_IsPreview is true while hovering
        /// before release and ImGuiPayload_IsDelivery on the release frame.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiPayload_IsDataType(ImGuiPayload* target, byte* type);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiPayload_IsPreview(ImGuiPayload* target);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiPayload_IsDelivery(ImGuiPayload* target);

        /// <summary>
        /// Consumes the request blocks returned by BeginMultiSelect and EndMultiSelect and updates
        /// the stored set.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiSelectionBasicStorage_ApplyRequests(ImGuiSelectionBasicStorage* target, ImGuiMultiSelectIO* ms_io);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiSelectionBasicStorage_Contains(ImGuiSelectionBasicStorage* target, ImGuiID id);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiSelectionBasicStorage_Clear(ImGuiSelectionBasicStorage* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiSelectionBasicStorage_Swap(ImGuiSelectionBasicStorage* target, ImGuiSelectionBasicStorage* r);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiSelectionBasicStorage_SetItemSelected(ImGuiSelectionBasicStorage* target, ImGuiID id, Bool8 selected);

        /// <summary>
        /// opaque_it is set to null before the first call; each true result writes the next
        /// selected ID into out_id, and false ends the walk.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiSelectionBasicStorage_GetNextSelectedItem(ImGuiSelectionBasicStorage* target, void** opaque_it, ImGuiID* out_id);

        [LibraryImport("imgui")]
        public static unsafe partial ImGuiID ImGuiSelectionBasicStorage_GetStorageIdFromIndex(ImGuiSelectionBasicStorage* target, int idx);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiSelectionExternalStorage_ApplyRequests(ImGuiSelectionExternalStorage* target, ImGuiMultiSelectIO* ms_io);

        /// <summary>
        /// A key-to-value map keyed by ImGuiID; the Get* calls return default_val for a missing key
        /// without adding it.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_Clear(ImGuiStorage* target);

        [LibraryImport("imgui")]
        public static unsafe partial int ImGuiStorage_GetInt(ImGuiStorage* target, ImGuiID key, int default_val);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_SetInt(ImGuiStorage* target, ImGuiID key, int val);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiStorage_GetBool(ImGuiStorage* target, ImGuiID key, Bool8 default_val);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_SetBool(ImGuiStorage* target, ImGuiID key, Bool8 val);

        [LibraryImport("imgui")]
        public static unsafe partial float ImGuiStorage_GetFloat(ImGuiStorage* target, ImGuiID key, float default_val);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_SetFloat(ImGuiStorage* target, ImGuiID key, float val);

        [LibraryImport("imgui")]
        public static unsafe partial void* ImGuiStorage_GetVoidPtr(ImGuiStorage* target, ImGuiID key);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_SetVoidPtr(ImGuiStorage* target, ImGuiID key, void* val);

        /// <summary>
        /// Inserts default_val when the key is missing and returns a pointer into the storage,
        /// which goes stale once another key is added.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial int* ImGuiStorage_GetIntRef(ImGuiStorage* target, ImGuiID key, int default_val);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8* ImGuiStorage_GetBoolRef(ImGuiStorage* target, ImGuiID key, Bool8 default_val);

        [LibraryImport("imgui")]
        public static unsafe partial float* ImGuiStorage_GetFloatRef(ImGuiStorage* target, ImGuiID key, float default_val);

        [LibraryImport("imgui")]
        public static unsafe partial void** ImGuiStorage_GetVoidPtrRef(ImGuiStorage* target, ImGuiID key, void* default_val);

        /// <summary>
        /// Sorts entries by key, for use after bulk insertion that bypassed ordered inserts.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_BuildSortByKey(ImGuiStorage* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStorage_SetAllInt(ImGuiStorage* target, int val);

        /// <summary>
        /// Multiplies sizes in the style by scale_factor, so padding 8 becomes 16 at 2.0; applying
        /// it twice compounds, so it is applied once to a freshly built style.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiStyle_ScaleAllSizes(ImGuiStyle* target, float scale_factor);

        /// <summary>
        /// Draws the filter's text box and returns true when its text changed;
        /// ImGuiTextFilter_PassFilter then tests text against comma-separated terms, where a
        /// leading '-' excludes.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiTextFilter_Draw(ImGuiTextFilter* target, byte* label, float width);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiTextFilter_PassFilter(ImGuiTextFilter* target, byte* text, byte* text_end);

        /// <summary>
        /// Re-parses the filter's buffer into terms, needed after the buffer is changed directly.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiTextFilter_Build(ImGuiTextFilter* target);

        [LibraryImport("imgui")]
        public static unsafe partial void ImGuiTextFilter_Clear(ImGuiTextFilter* target);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ImGuiTextFilter_IsActive(ImGuiTextFilter* target);

        [LibraryImport("imgui")]
        public static unsafe partial float2 ImGuiViewport_GetCenter(ImGuiViewport* target);

        [LibraryImport("imgui")]
        public static unsafe partial float2 ImGuiViewport_GetWorkCenter(ImGuiViewport* target);

        /// <summary>
        /// Allocates pixels for a w by h image in format; for 4-byte RGBA32 at 256 by 128,
        /// ImTextureData_GetPitch gives 1024 and ImTextureData_GetSizeInBytes 131072.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImTextureData_Create(ImTextureData* target, ImTextureFormat format, int w, int h);

        [LibraryImport("imgui")]
        public static unsafe partial void ImTextureData_DestroyPixels(ImTextureData* target);

        [LibraryImport("imgui")]
        public static unsafe partial void* ImTextureData_GetPixels(ImTextureData* target);

        /// <summary>
        /// Returns the pixel base plus y times the pitch plus x times the bytes per pixel.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void* ImTextureData_GetPixelsAt(ImTextureData* target, int x, int y);

        [LibraryImport("imgui")]
        public static unsafe partial int ImTextureData_GetSizeInBytes(ImTextureData* target);

        [LibraryImport("imgui")]
        public static unsafe partial int ImTextureData_GetPitch(ImTextureData* target);

        [LibraryImport("imgui")]
        public static unsafe partial ImTextureRef ImTextureData_GetTexRef(ImTextureData* target);

        [LibraryImport("imgui")]
        public static unsafe partial ImTextureID ImTextureData_GetTexID(ImTextureData* target);

        /// <summary>
        /// The renderer backend records its own texture handle and the upload status through these
        /// two calls.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ImTextureData_SetTexID(ImTextureData* target, ImTextureID tex_id);

        [LibraryImport("imgui")]
        public static unsafe partial void ImTextureData_SetStatus(ImTextureData* target, ImTextureStatus status);

        [LibraryImport("imgui")]
        public static unsafe partial ImTextureID ImTextureRef_GetTexID(ImTextureRef* target);

        /// <summary>
        /// indent_w 0 uses the style's indent spacing; Unindent with the same value restores the
        /// cursor.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void Indent(float indent_w);

        /// <summary>
        /// A step of 0 hides the +/- buttons; step_fast applies while Ctrl is held.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "InputDouble")]
        public static unsafe partial Bool8 InputDouble(byte* label, double* v, double step, double step_fast, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputFloat(byte* label, float* v, float step, float step_fast, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputFloat2(byte* label, float2* v, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputFloat3(byte* label, float3* v, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputFloat4(byte* label, float4* v, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputInt(byte* label, int* v, int step, int step_fast, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputInt2(byte* label, int2* v, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputInt3(byte* label, int3* v, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputInt4(byte* label, int4* v, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputScalar(byte* label, ImGuiDataType data_type, void* p_data, void* p_step, void* p_step_fast, byte* format, ImGuiInputTextFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputScalarN(byte* label, ImGuiDataType data_type, void* p_data, int components, void* p_step, void* p_step_fast, byte* format, ImGuiInputTextFlags flags);

        /// <summary>
        /// buf is a writable buffer edited in place and buf_size counts the terminator, so 256
        /// bytes hold at most 255 bytes of UTF-8 text. callback is an unmanaged function pointer
        /// called during this call for the events requested in flags, with user_data passed
        /// through.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputText(byte* label, byte* buf, nuint buf_size, ImGuiInputTextFlags flags, nint callback, void* user_data);

        /// <summary>
        /// Same buffer rules as InputText, with size giving the box dimensions.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputTextMultiline(byte* label, byte* buf, nuint buf_size, float2* size, ImGuiInputTextFlags flags, nint callback, void* user_data);

        /// <summary>
        /// hint is shown greyed out while the buffer is empty.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InputTextWithHint(byte* label, byte* hint, byte* buf, nuint buf_size, ImGuiInputTextFlags flags, nint callback, void* user_data);

        /// <summary>
        /// Takes input without drawing anything; size needs both components above zero.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 InvisibleButton(byte* str_id, float2* size, ImGuiButtonFlags flags);

        /// <summary>
        /// The IsItem* queries below read the last item submitted, so they follow that item
        /// directly.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 IsAnyItemActive();

        [LibraryImport("imgui")]
        public static partial Bool8 IsAnyItemFocused();

        [LibraryImport("imgui")]
        public static partial Bool8 IsAnyItemHovered();

        [LibraryImport("imgui")]
        public static partial Bool8 IsAnyMouseDown();

        /// <summary>
        /// For a drag widget, IsItemActivated is true on the press frame, IsItemEdited on each
        /// frame the value changes, and IsItemDeactivatedAfterEdit on release only if something
        /// changed, which is the point to record an undo step.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 IsItemActivated();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemActive();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemClicked(ImGuiMouseButton mouse_button);

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemDeactivated();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemDeactivatedAfterEdit();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemEdited();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemFocused();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemHovered(ImGuiHoveredFlags flags);

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemToggledOpen();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemToggledSelection();

        [LibraryImport("imgui")]
        public static partial Bool8 IsItemVisible();

        /// <summary>
        /// key_chord combines a key with modifier bits, such as Ctrl plus S.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 IsKeyChordPressed(ImGuiKeyChord key_chord);

        [LibraryImport("imgui")]
        public static partial Bool8 IsKeyDown(ImGuiKey key);

        /// <summary>
        /// With repeat true the result is true again at the key-repeat rate while held.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 IsKeyPressed(ImGuiKey key, Bool8 repeat);

        [LibraryImport("imgui")]
        public static partial Bool8 IsKeyReleased(ImGuiKey key);

        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseClicked(ImGuiMouseButton button, Bool8 repeat);

        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseDoubleClicked(ImGuiMouseButton button);

        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseDown(ImGuiMouseButton button);

        /// <summary>
        /// A negative lock_threshold uses the IO drag threshold.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseDragging(ImGuiMouseButton button, float lock_threshold);

        /// <summary>
        /// With clip true the rectangle is first cut to the current clip rectangle.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 IsMouseHoveringRect(float2* r_min, float2* r_max, Bool8 clip);

        /// <summary>
        /// mouse_pos null checks the current mouse position.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 IsMousePosValid(float2* mouse_pos);

        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseReleased(ImGuiMouseButton button);

        [LibraryImport("imgui")]
        public static partial Bool8 IsMouseReleasedWithDelay(ImGuiMouseButton button, float delay);

        /// <summary>
        /// str_id is resolved against the current ID stack, so it matches only popups opened from
        /// the same scope unless flags widen the search.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 IsPopupOpen(byte* str_id, ImGuiPopupFlags flags);

        /// <summary>
        /// IsRectVisible_0 tests a size placed at the cursor; IsRectVisible_1 tests an absolute
        /// screen rectangle.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "IsRectVisible_0")]
        public static unsafe partial Bool8 IsRectVisible_0(float2* size);

        [LibraryImport("imgui", EntryPoint = "IsRectVisible_1")]
        public static unsafe partial Bool8 IsRectVisible_1(float2* rect_min, float2* rect_max);

        [LibraryImport("imgui")]
        public static partial Bool8 IsWindowAppearing();

        [LibraryImport("imgui")]
        public static partial Bool8 IsWindowCollapsed();

        [LibraryImport("imgui")]
        public static partial Bool8 IsWindowDocked();

        [LibraryImport("imgui")]
        public static partial Bool8 IsWindowFocused(ImGuiFocusedFlags flags);

        [LibraryImport("imgui")]
        public static partial Bool8 IsWindowHovered(ImGuiHoveredFlags flags);

        /// <summary>
        /// Shows fmt as a value beside label, laid out like a widget row.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void LabelText(byte* label, byte* fmt);

        [LibraryImport("imgui", EntryPoint = "ListBox_0")]
        public static unsafe partial Bool8 ListBox_0(byte* label, int* current_item, byte** items, int items_count, int height_in_items);

        /// <summary>
        /// getter is an unmanaged function pointer called for each visible index during this call,
        /// with user_data passed through.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "ListBox_1")]
        public static unsafe partial Bool8 ListBox_1(byte* label, int* current_item, nint getter, void* user_data, int items_count, int height_in_items);

        [LibraryImport("imgui")]
        public static unsafe partial void LoadIniSettingsFromDisk(byte* ini_filename);

        /// <summary>
        /// An ini_size of 0 reads ini_data up to its terminator.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void LoadIniSettingsFromMemory(byte* ini_data, nuint ini_size);

        [LibraryImport("imgui")]
        public static partial void LogButtons();

        [LibraryImport("imgui")]
        public static partial void LogFinish();

        [LibraryImport("imgui", EntryPoint = "LogText")]
        public static unsafe partial void LogText(byte* fmt);

        /// <summary>
        /// Log* calls capture widget text until LogFinish; auto_open_depth sets how many tree
        /// levels open automatically while logging.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void LogToClipboard(int auto_open_depth);

        [LibraryImport("imgui")]
        public static unsafe partial void LogToFile(int auto_open_depth, byte* filename);

        [LibraryImport("imgui")]
        public static partial void LogToTTY(int auto_open_depth);

        /// <summary>
        /// Allocates through the functions set by SetAllocatorFunctions; memory from here is
        /// released with MemFree.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void* MemAlloc(nuint size);

        [LibraryImport("imgui")]
        public static unsafe partial void MemFree(void* ptr);

        /// <summary>
        /// selected only draws a checkmark; the result is true on the frame the item is activated.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "MenuItem_0")]
        public static unsafe partial Bool8 MenuItem_0(byte* label, byte* shortcut, Bool8 selected, Bool8 enabled);

        /// <summary>
        /// Flips the flag behind p_selected when activated, in addition to returning true.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "MenuItem_1")]
        public static unsafe partial Bool8 MenuItem_1(byte* label, byte* shortcut, Bool8* p_selected, Bool8 enabled);

        /// <summary>
        /// Starts a frame and applies the IO events queued since the previous one; widget calls
        /// then run until Render.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void NewFrame();

        [LibraryImport("imgui")]
        public static partial void NewLine();

        [LibraryImport("imgui")]
        public static partial void NextColumn();

        /// <summary>
        /// Opens the popup now; a later BeginPopup with the same str_id under the same ID stack
        /// shows it.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "OpenPopup_0")]
        public static unsafe partial void OpenPopup_0(byte* str_id, ImGuiPopupFlags popup_flags);

        [LibraryImport("imgui", EntryPoint = "OpenPopup_1")]
        public static partial void OpenPopup_1(ImGuiID id, ImGuiPopupFlags popup_flags);

        [LibraryImport("imgui")]
        public static unsafe partial void OpenPopupOnItemClick(byte* str_id, ImGuiPopupFlags popup_flags);

        /// <summary>
        /// values_offset picks the starting index and wraps around, so a 90-sample ring with its
        /// oldest entry at 31 plots in time order; stride is in bytes, 4 for packed floats.
        /// graph_size is passed by value here.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "PlotHistogram_0")]
        public static unsafe partial void PlotHistogram_0(byte* label, float* values, int values_count, int values_offset, byte* overlay_text, float scale_min, float scale_max, float2 graph_size, int stride);

        /// <summary>
        /// values_getter is an unmanaged function pointer called per index with data passed
        /// through.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "PlotHistogram_1")]
        public static unsafe partial void PlotHistogram_1(byte* label, nint values_getter, void* data, int values_count, int values_offset, byte* overlay_text, float scale_min, float scale_max, float2 graph_size);

        [LibraryImport("imgui", EntryPoint = "PlotLines_0")]
        public static unsafe partial void PlotLines_0(byte* label, float* values, int values_count, int values_offset, byte* overlay_text, float scale_min, float scale_max, float2 graph_size, int stride);

        [LibraryImport("imgui", EntryPoint = "PlotLines_1")]
        public static unsafe partial void PlotLines_1(byte* label, nint values_getter, void* data, int values_count, int values_offset, byte* overlay_text, float scale_min, float scale_max, float2 graph_size);

        [LibraryImport("imgui")]
        public static partial void PopClipRect();

        [LibraryImport("imgui")]
        public static partial void PopFont();

        [LibraryImport("imgui")]
        public static partial void PopID();

        [LibraryImport("imgui")]
        public static partial void PopItemFlag();

        [LibraryImport("imgui")]
        public static partial void PopItemWidth();

        /// <summary>
        /// count says how many pushes to undo, so two PushStyleColor_0 calls are matched by
        /// PopStyleColor(2).
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void PopStyleColor(int count);

        [LibraryImport("imgui")]
        public static partial void PopStyleVar(int count);

        [LibraryImport("imgui")]
        public static partial void PopTextWrapPos();

        /// <summary>
        /// fraction runs from 0 to 1; overlay null shows the percentage.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ProgressBar(float fraction, float2* size_arg, byte* overlay);

        [LibraryImport("imgui")]
        public static unsafe partial void PushClipRect(float2* clip_rect_min, float2* clip_rect_max, Bool8 intersect_with_current_clip_rect);

        [LibraryImport("imgui")]
        public static unsafe partial void PushFont(ImFont* font, float font_size_base_unscaled);

        /// <summary>
        /// Each PushID_* is matched by PopID; IDs created in between mix in the pushed value.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "PushID_0")]
        public static unsafe partial void PushID_0(byte* str_id);

        [LibraryImport("imgui", EntryPoint = "PushID_1")]
        public static unsafe partial void PushID_1(byte* str_id_begin, byte* str_id_end);

        [LibraryImport("imgui", EntryPoint = "PushID_2")]
        public static unsafe partial void PushID_2(void* ptr_id);

        [LibraryImport("imgui", EntryPoint = "PushID_3")]
        public static partial void PushID_3(int int_id);

        [LibraryImport("imgui")]
        public static partial void PushItemFlag(ImGuiItemFlags option, Bool8 enabled);

        /// <summary>
        /// A positive value is a width in pixels and a negative one aligns to the right edge, so
        /// -100 leaves 100 pixels free.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void PushItemWidth(float item_width);

        [LibraryImport("imgui", EntryPoint = "PushStyleColor_0")]
        public static partial void PushStyleColor_0(ImGuiCol idx, uint col);

        [LibraryImport("imgui", EntryPoint = "PushStyleColor_1")]
        public static unsafe partial void PushStyleColor_1(ImGuiCol idx, float4* col);

        /// <summary>
        /// PushStyleVar_0 is for style values that are one float and PushStyleVar_1 for two-float
        /// values; PushStyleVarX and PushStyleVarY change one axis only. Each is undone by
        /// PopStyleVar.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "PushStyleVar_0")]
        public static partial void PushStyleVar_0(ImGuiStyleVar idx, float val);

        [LibraryImport("imgui", EntryPoint = "PushStyleVar_1")]
        public static unsafe partial void PushStyleVar_1(ImGuiStyleVar idx, float2* val);

        [LibraryImport("imgui")]
        public static partial void PushStyleVarX(ImGuiStyleVar idx, float val_x);

        [LibraryImport("imgui")]
        public static partial void PushStyleVarY(ImGuiStyleVar idx, float val_y);

        /// <summary>
        /// 0 wraps at the window edge and a negative value turns wrapping off.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void PushTextWrapPos(float wrap_local_pos_x);

        [LibraryImport("imgui", EntryPoint = "RadioButton_0")]
        public static unsafe partial Bool8 RadioButton_0(byte* label, Bool8 active);

        /// <summary>
        /// Shows active when *v equals v_button and writes v_button into v on click, so buttons for
        /// 0, 1 and 2 sharing one int act as one choice.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "RadioButton_1")]
        public static unsafe partial Bool8 RadioButton_1(byte* label, int* v, int v_button);

        /// <summary>
        /// Ends the frame and builds the draw data read through GetDrawData.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void Render();

        /// <summary>
        /// Called after UpdatePlatformWindows to render secondary viewports with the default
        /// backend hooks.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void RenderPlatformWindowsDefault(void* platform_render_arg, void* renderer_render_arg);

        [LibraryImport("imgui")]
        public static partial void ResetMouseDragDelta(ImGuiMouseButton button);

        /// <summary>
        /// No defaults exist here, so SameLine(0, -1) reproduces the default call, with -1 taking
        /// the style's item spacing.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void SameLine(float offset_from_start_x, float spacing);

        [LibraryImport("imgui")]
        public static unsafe partial void SaveIniSettingsToDisk(byte* ini_filename);

        /// <summary>
        /// out_ini_size may be null; the returned text belongs to the native side.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial byte* SaveIniSettingsToMemory(nuint* out_ini_size);

        [LibraryImport("imgui", EntryPoint = "Selectable_0")]
        public static unsafe partial Bool8 Selectable_0(byte* label, Bool8 selected, ImGuiSelectableFlags flags, float2* size);

        [LibraryImport("imgui", EntryPoint = "Selectable_1")]
        public static unsafe partial Bool8 Selectable_1(byte* label, Bool8* p_selected, ImGuiSelectableFlags flags, float2* size);

        [LibraryImport("imgui")]
        public static partial void Separator();

        [LibraryImport("imgui")]
        public static unsafe partial void SeparatorText(byte* label);

        /// <summary>
        /// The function pointers are stored natively and used for later allocations, so they have
        /// to stay valid for as long as any context is in use.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void SetAllocatorFunctions(nint alloc_func, nint free_func, void* user_data);

        [LibraryImport("imgui")]
        public static unsafe partial void SetClipboardText(byte* text);

        [LibraryImport("imgui")]
        public static partial void SetColorEditOptions(ImGuiColorEditFlags flags);

        [LibraryImport("imgui")]
        public static partial void SetColumnOffset(int column_index, float offset_x);

        [LibraryImport("imgui")]
        public static partial void SetColumnWidth(int column_index, float width);

        /// <summary>
        /// Every later call that acts on the current context follows this choice.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void SetCurrentContext(ImGuiContext* ctx);

        [LibraryImport("imgui")]
        public static unsafe partial void SetCursorPos(float2* local_pos);

        [LibraryImport("imgui")]
        public static partial void SetCursorPosX(float local_x);

        [LibraryImport("imgui")]
        public static partial void SetCursorPosY(float local_y);

        [LibraryImport("imgui")]
        public static unsafe partial void SetCursorScreenPos(float2* pos);

        /// <summary>
        /// type is the tag targets match in AcceptDragDropPayload; called inside a true
        /// BeginDragDropSource.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SetDragDropPayload(byte* type, void* data, nuint sz, ImGuiCond cond);

        [LibraryImport("imgui")]
        public static partial void SetItemDefaultFocus();

        [LibraryImport("imgui")]
        public static partial void SetItemKeyOwner(ImGuiKey key);

        [LibraryImport("imgui")]
        public static unsafe partial void SetItemTooltip(byte* fmt);

        /// <summary>
        /// offset 0 focuses the next widget, -1 the previous one and 1 the one after next.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void SetKeyboardFocusHere(int offset);

        [LibraryImport("imgui")]
        public static partial void SetMouseCursor(ImGuiMouseCursor cursor_type);

        [LibraryImport("imgui")]
        public static partial void SetNavCursorVisible(Bool8 visible);

        [LibraryImport("imgui")]
        public static partial void SetNextFrameWantCaptureKeyboard(Bool8 want_capture_keyboard);

        [LibraryImport("imgui")]
        public static partial void SetNextFrameWantCaptureMouse(Bool8 want_capture_mouse);

        [LibraryImport("imgui")]
        public static partial void SetNextItemAllowOverlap();

        /// <summary>
        /// The SetNext* calls affect only the next item or window and are consumed by it.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void SetNextItemOpen(Bool8 is_open, ImGuiCond cond);

        [LibraryImport("imgui")]
        public static partial void SetNextItemSelectionUserData(ulong selection_user_data);

        [LibraryImport("imgui")]
        public static partial void SetNextItemShortcut(ImGuiKeyChord key_chord, ImGuiInputFlags flags);

        [LibraryImport("imgui")]
        public static partial void SetNextItemStorageID(ImGuiID storage_id);

        [LibraryImport("imgui")]
        public static partial void SetNextItemWidth(float item_width);

        [LibraryImport("imgui")]
        public static partial void SetNextWindowBgAlpha(float alpha);

        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowClass(ImGuiWindowClass* window_class);

        [LibraryImport("imgui")]
        public static partial void SetNextWindowCollapsed(Bool8 collapsed, ImGuiCond cond);

        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowContentSize(float2* size);

        [LibraryImport("imgui")]
        public static partial void SetNextWindowDockID(ImGuiID dock_id, ImGuiCond cond);

        [LibraryImport("imgui")]
        public static partial void SetNextWindowFocus();

        /// <summary>
        /// pivot (0.5, 0.5) centers the window on pos, so passing the viewport center centers it on
        /// screen.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowPos(float2* pos, ImGuiCond cond, float2* pivot);

        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowScroll(float2* scroll);

        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowSize(float2* size, ImGuiCond cond);

        /// <summary>
        /// A negative component leaves that axis unconstrained; custom_callback is an unmanaged
        /// function pointer with custom_callback_data passed through.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void SetNextWindowSizeConstraints(float2* size_min, float2* size_max, nint custom_callback, void* custom_callback_data);

        [LibraryImport("imgui")]
        public static partial void SetNextWindowViewport(ImGuiID viewport_id);

        /// <summary>
        /// The ratio places the position in the view, 0 at the top or left, 0.5 in the middle, 1 at
        /// the bottom or right.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void SetScrollFromPosX(float local_x, float center_x_ratio);

        [LibraryImport("imgui")]
        public static partial void SetScrollFromPosY(float local_y, float center_y_ratio);

        [LibraryImport("imgui")]
        public static partial void SetScrollHereX(float center_x_ratio);

        [LibraryImport("imgui")]
        public static partial void SetScrollHereY(float center_y_ratio);

        [LibraryImport("imgui")]
        public static partial void SetScrollX(float scroll_x);

        [LibraryImport("imgui")]
        public static partial void SetScrollY(float scroll_y);

        [LibraryImport("imgui")]
        public static unsafe partial void SetStateStorage(ImGuiStorage* storage);

        [LibraryImport("imgui")]
        public static unsafe partial void SetTabItemClosed(byte* tab_or_docked_window_label);

        [LibraryImport("imgui")]
        public static unsafe partial void SetTooltip(byte* fmt);

        /// <summary>
        /// The _0 forms act on the window being built, between Begin and End; the _1 forms name a
        /// window.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "SetWindowCollapsed_0")]
        public static partial void SetWindowCollapsed_0(Bool8 collapsed, ImGuiCond cond);

        [LibraryImport("imgui", EntryPoint = "SetWindowCollapsed_1")]
        public static unsafe partial void SetWindowCollapsed_1(byte* name, Bool8 collapsed, ImGuiCond cond);

        [LibraryImport("imgui", EntryPoint = "SetWindowFocus_0")]
        public static partial void SetWindowFocus_0();

        [LibraryImport("imgui", EntryPoint = "SetWindowFocus_1")]
        public static unsafe partial void SetWindowFocus_1(byte* name);

        [LibraryImport("imgui", EntryPoint = "SetWindowPos_0")]
        public static unsafe partial void SetWindowPos_0(float2* pos, ImGuiCond cond);

        [LibraryImport("imgui", EntryPoint = "SetWindowPos_1")]
        public static unsafe partial void SetWindowPos_1(byte* name, float2* pos, ImGuiCond cond);

        [LibraryImport("imgui", EntryPoint = "SetWindowSize_0")]
        public static unsafe partial void SetWindowSize_0(float2* size, ImGuiCond cond);

        [LibraryImport("imgui", EntryPoint = "SetWindowSize_1")]
        public static unsafe partial void SetWindowSize_1(byte* name, float2* size, ImGuiCond cond);

        [LibraryImport("imgui")]
        public static partial Bool8 Shortcut(ImGuiKeyChord key_chord, ImGuiInputFlags flags);

        /// <summary>
        /// p_open may be null, or point at a flag that the window's close button sets to false.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void ShowAboutWindow(Bool8* p_open);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowDebugLogWindow(Bool8* p_open);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowDemoWindow(Bool8* p_open);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowFontSelector(byte* label);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowIDStackToolWindow(Bool8* p_open);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowMetricsWindow(Bool8* p_open);

        [LibraryImport("imgui")]
        public static unsafe partial void ShowStyleEditor(ImGuiStyle* @ref);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 ShowStyleSelector(byte* label);

        [LibraryImport("imgui")]
        public static partial void ShowUserGuide();

        /// <summary>
        /// v_rad is stored in radians while bounds and display use degrees, so with -360 to 360 a
        /// value of π/2 shows as 90.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderAngle(byte* label, float* v_rad, float v_degrees_min, float v_degrees_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// v_min and v_max bound dragging; values typed with Ctrl+click may leave that range unless
        /// flags force clamping.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderFloat(byte* label, float* v, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderFloat2(byte* label, float2* v, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderFloat3(byte* label, float3* v, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderFloat4(byte* label, float4* v, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderInt(byte* label, int* v, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderInt2(byte* label, int2* v, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderInt3(byte* label, int3* v, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderInt4(byte* label, int4* v, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// Same typed-pointer rules as DragScalar.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderScalar(byte* label, ImGuiDataType data_type, void* p_data, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SliderScalarN(byte* label, ImGuiDataType data_type, void* p_data, int components, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);

        /// <summary>
        /// Button without frame padding, for use inside text lines.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 SmallButton(byte* label);

        [LibraryImport("imgui")]
        public static partial void Spacing();

        /// <summary>
        /// dst null applies the colors to the current style.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void StyleColorsClassic(ImGuiStyle* dst);

        [LibraryImport("imgui")]
        public static unsafe partial void StyleColorsDark(ImGuiStyle* dst);

        [LibraryImport("imgui")]
        public static unsafe partial void StyleColorsLight(ImGuiStyle* dst);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 TabItemButton(byte* label, ImGuiTabItemFlags flags);

        /// <summary>
        /// The table calls below belong between a true BeginTable and EndTable; TableSetupColumn
        /// and TableSetupScrollFreeze come before the first row.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void TableAngledHeadersRow();

        [LibraryImport("imgui")]
        public static partial int TableGetColumnCount();

        [LibraryImport("imgui")]
        public static partial ImGuiTableColumnFlags TableGetColumnFlags(int column_n);

        [LibraryImport("imgui")]
        public static partial int TableGetColumnIndex();

        [LibraryImport("imgui")]
        public static unsafe partial byte* TableGetColumnName(int column_n);

        [LibraryImport("imgui")]
        public static partial int TableGetHoveredColumn();

        [LibraryImport("imgui")]
        public static partial int TableGetRowIndex();

        /// <summary>
        /// Returns null when the table is not sortable; when its dirty flag is set the caller
        /// re-sorts and clears it.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial ImGuiTableSortSpecs* TableGetSortSpecs();

        [LibraryImport("imgui")]
        public static unsafe partial void TableHeader(byte* label);

        [LibraryImport("imgui")]
        public static partial void TableHeadersRow();

        [LibraryImport("imgui")]
        public static partial Bool8 TableNextColumn();

        [LibraryImport("imgui")]
        public static partial void TableNextRow(ImGuiTableRowFlags row_flags, float min_row_height);

        /// <summary>
        /// column_n -1 targets the current column.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void TableSetBgColor(ImGuiTableBgTarget target, uint color, int column_n);

        [LibraryImport("imgui")]
        public static partial void TableSetColumnEnabled(int column_n, Bool8 v);

        [LibraryImport("imgui")]
        public static partial Bool8 TableSetColumnIndex(int column_n);

        [LibraryImport("imgui")]
        public static unsafe partial void TableSetupColumn(byte* label, ImGuiTableColumnFlags flags, float init_width_or_weight, ImGuiID user_id);

        [LibraryImport("imgui")]
        public static partial void TableSetupScrollFreeze(int cols, int rows);

        /// <summary>
        /// fmt is passed as the only argument with no variadic values marshalled.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void Text(byte* fmt);

        [LibraryImport("imgui")]
        public static unsafe partial void TextColored(float4* col, byte* fmt);

        [LibraryImport("imgui")]
        public static unsafe partial void TextDisabled(byte* fmt);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 TextLink(byte* label);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 TextLinkOpenURL(byte* label, byte* url);

        /// <summary>
        /// Shows the bytes as they are with no formatting; text_end null reads to the terminator.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void TextUnformatted(byte* text, byte* text_end);

        /// <summary>
        /// args is passed straight through as the native va_list argument.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial void TextV(byte* fmt, byte* args);

        [LibraryImport("imgui")]
        public static unsafe partial void TextWrapped(byte* fmt);

        /// <summary>
        /// True when open, in which case TreePop is called after the children.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "TreeNode_0")]
        public static unsafe partial Bool8 TreeNode_0(byte* label);

        [LibraryImport("imgui", EntryPoint = "TreeNode_1")]
        public static unsafe partial Bool8 TreeNode_1(byte* str_id, byte* fmt);

        [LibraryImport("imgui", EntryPoint = "TreeNode_2")]
        public static unsafe partial Bool8 TreeNode_2(void* ptr_id, byte* fmt);

        /// <summary>
        /// With the flag that suppresses the push on open, no TreePop follows a true result.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "TreeNodeEx_0")]
        public static unsafe partial Bool8 TreeNodeEx_0(byte* label, ImGuiTreeNodeFlags flags);

        [LibraryImport("imgui", EntryPoint = "TreeNodeEx_1")]
        public static unsafe partial Bool8 TreeNodeEx_1(byte* str_id, ImGuiTreeNodeFlags flags, byte* fmt);

        [LibraryImport("imgui", EntryPoint = "TreeNodeEx_2")]
        public static unsafe partial Bool8 TreeNodeEx_2(void* ptr_id, ImGuiTreeNodeFlags flags, byte* fmt);

        [LibraryImport("imgui")]
        public static partial void TreePop();

        /// <summary>
        /// Indents and pushes an ID like an open TreeNode, and needs its own TreePop.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "TreePush_0")]
        public static unsafe partial void TreePush_0(byte* str_id);

        [LibraryImport("imgui", EntryPoint = "TreePush_1")]
        public static unsafe partial void TreePush_1(void* ptr_id);

        [LibraryImport("imgui")]
        public static partial void Unindent(float indent_w);

        /// <summary>
        /// Updates platform windows for secondary viewports after Render, when multiple viewports
        /// are enabled.
        /// </summary>
        [LibraryImport("imgui")]
        public static partial void UpdatePlatformWindows();

        /// <summary>
        /// Shows "prefix: value"; in Value_3 float_format null uses a default pattern.
        /// </summary>
        [LibraryImport("imgui", EntryPoint = "Value_0")]
        public static unsafe partial void Value_0(byte* prefix, Bool8 b);

        [LibraryImport("imgui", EntryPoint = "Value_1")]
        public static unsafe partial void Value_1(byte* prefix, int v);

        [LibraryImport("imgui", EntryPoint = "Value_2")]
        public static unsafe partial void Value_2(byte* prefix, uint v);

        [LibraryImport("imgui", EntryPoint = "Value_3")]
        public static unsafe partial void Value_3(byte* prefix, float v, byte* float_format);

        /// <summary>
        /// size sets the slider's full box, which vertical sliders need because they have no
        /// natural height.
        /// </summary>
        [LibraryImport("imgui")]
        public static unsafe partial Bool8 VSliderFloat(byte* label, float2* size, float* v, float v_min, float v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 VSliderInt(byte* label, float2* size, int* v, int v_min, int v_max, byte* format, ImGuiSliderFlags flags);

        [LibraryImport("imgui")]
        public static unsafe partial Bool8 VSliderScalar(byte* label, float2* size, ImGuiDataType data_type, void* p_data, void* p_min, void* p_max, byte* format, ImGuiSliderFlags flags);
    }
}
