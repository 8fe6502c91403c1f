/*
 * Exposes low-level entry points as static methods on the abstract partial class Internal, which
 * is nested in ImGui and derives from it. Each method forwards its arguments to a same-named
 * PInvoke member (suffixed _internal, or _internal_0 and _internal_1 for overloads) and returns
 * that member's result unchanged. The wrappers keep no fields. Any state they act on, such as
 * active, focused or hovered IDs or settings handlers, sits behind the PInvoke calls. Their only
 * work is marshalling: in-reference structs and ImString bytes are pinned with fixed so their
 * addresses can be passed, and Ptr<T> and the *Ptr wrapper types are handed over as they are.
 * Names are fully qualified so that Internal does not resolve to the enclosing nested class.
 */
namespace Ellatix.ImGuiApi
{
    // ============================================================ ImGui ===========================================================
    public abstract unsafe partial class ImGui
    {
        // ================================================== Public ====================================================

        public abstract partial class Internal : ImGui
        {
            /// <summary>
            /// Passes context and hook through and returns the callee's ImGuiID as is. This wrapper
            /// neither checks nor stores either argument.
            /// </summary>
            public static ImGuiID AddContextHook(ImGuiContextPtr context, Ellatix.ImGuiApi.Internal.ImGuiContextHookPtr hook) => Ellatix.ImGuiApi.Internal.PInvoke.AddContextHook_internal(context, hook);
            /// <summary>
            /// Removal is keyed by an ImGuiID rather than by the hook pointer, so the caller has to
            /// keep the ID it means to remove.
            /// </summary>
            public static void RemoveContextHook(ImGuiContextPtr context, ImGuiID hookToRemove) => Ellatix.ImGuiApi.Internal.PInvoke.RemoveContextHook_internal(context, hookToRemove);
            public static void CallContextHooks(ImGuiContextPtr context, Ellatix.ImGuiApi.Internal.ImGuiContextHookType type) => Ellatix.ImGuiApi.Internal.PInvoke.CallContextHooks_internal(context, type);
            /// <summary>
            /// All four float2 values are taken by in reference and pinned before the call, so
            /// their addresses stay fixed while the callee reads them. The pointers are valid only
            /// inside the fixed statements, and the callee must not keep them. The fixed statements
            /// are nested in reverse parameter order, which has no effect because the call passes
            /// them as oldPos, newPos, oldSize, newSize.
            /// </summary>
            public static void TranslateWindowsInViewport(Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport, in Ellatix.Numerics.float2 oldPos, in Ellatix.Numerics.float2 newPos, in Ellatix.Numerics.float2 oldSize, in Ellatix.Numerics.float2 newSize) { fixed (Ellatix.Numerics.float2* p_newSize = &newSize) fixed (Ellatix.Numerics.float2* p_oldSize = &oldSize) fixed (Ellatix.Numerics.float2* p_newPos = &newPos) fixed (Ellatix.Numerics.float2* p_oldPos = &oldPos) Ellatix.ImGuiApi.Internal.PInvoke.TranslateWindowsInViewport_internal(viewport, p_oldPos, p_newPos, p_oldSize, p_newSize); }
            public static void ScaleWindowsInViewport(Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport, float scale) => Ellatix.ImGuiApi.Internal.PInvoke.ScaleWindowsInViewport_internal(viewport, scale);
            public static void DestroyPlatformWindow(Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport) => Ellatix.ImGuiApi.Internal.PInvoke.DestroyPlatformWindow_internal(viewport);
            public static void SetWindowViewport(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport) => Ellatix.ImGuiApi.Internal.PInvoke.SetWindowViewport_internal(window, viewport);
            /// <summary>
            /// SetWindowViewport and SetCurrentViewport share the same (window, viewport) signature
            /// and differ only in which PInvoke member they reach, so swapping one for the other
            /// still compiles.
            /// </summary>
            public static void SetCurrentViewport(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport) => Ellatix.ImGuiApi.Internal.PInvoke.SetCurrentViewport_internal(window, viewport);
            /// <summary>
            /// Takes the ImGuiViewportPtr type, whereas the neighbouring viewport calls take
            /// Internal.ImGuiViewportPPtr. Check which of the two distinct pointer types a caller
            /// holds.
            /// </summary>
            public static ImGuiPlatformMonitorPtr GetViewportPlatformMonitor(ImGuiViewportPtr viewport) => Ellatix.ImGuiApi.Internal.PInvoke.GetViewportPlatformMonitor_internal(viewport);
            /// <summary>
            /// mousePlatformPos is pinned only for the duration of the call. The returned
            /// ImGuiViewportPPtr comes straight from the callee with no check in this wrapper.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr FindHoveredViewportFromPlatformWindowStack(in Ellatix.Numerics.float2 mousePlatformPos) { fixed (Ellatix.Numerics.float2* p_mousePlatformPos = &mousePlatformPos) return Ellatix.ImGuiApi.Internal.PInvoke.FindHoveredViewportFromPlatformWindowStack_internal(p_mousePlatformPos); }
            /// <summary>
            /// The overloads are routed by suffix: the parameterless form goes to
            /// MarkIniSettingsDirty_internal_0 and the window form to
            /// MarkIniSettingsDirty_internal_1. Keeping those suffixes paired with the right
            /// signature is what sends each call to the intended entry point.
            /// </summary>
            public static void MarkIniSettingsDirty() => Ellatix.ImGuiApi.Internal.PInvoke.MarkIniSettingsDirty_internal_0();
            public static void MarkIniSettingsDirty(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.MarkIniSettingsDirty_internal_1(window);
            public static void ClearIniSettings() => Ellatix.ImGuiApi.Internal.PInvoke.ClearIniSettings_internal();
            public static void AddSettingsHandler(Ellatix.ImGuiApi.Internal.ImGuiSettingsHandlerPtr handler) => Ellatix.ImGuiApi.Internal.PInvoke.AddSettingsHandler_internal(handler);
            /// <summary>
            /// typeName is pinned and only its start address is passed, with no length or end
            /// pointer. GetIDWithSeed and LogRenderedText pass both ends, but here nothing passed
            /// bounds how far the callee reads.
            /// </summary>
            public static void RemoveSettingsHandler(ImString typeName) { fixed (byte* p_typeName = &typeName.GetPinnableReference()) Ellatix.ImGuiApi.Internal.PInvoke.RemoveSettingsHandler_internal(p_typeName); }
            /// <summary>
            /// Returns the callee's handler pointer untouched. The pinned typeName is released when
            /// the fixed block ends, so the callee must not hold on to p_typeName.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiSettingsHandlerPtr FindSettingsHandler(ImString typeName) { fixed (byte* p_typeName = &typeName.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.FindSettingsHandler_internal(p_typeName); }
            /// <summary>
            /// name is passed by start address only, as in RemoveSettingsHandler, and the returned
            /// settings pointer is handed back exactly as the callee produced it.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowSettingsPtr CreateNewWindowSettings(ImString name) { fixed (byte* p_name = &name.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.CreateNewWindowSettings_internal(p_name); }
            /// <summary>
            /// FindWindowSettingsByID and FindWindowSettingsByWindow look up the same kind of
            /// record, one by ID and one by window pointer. Both return the callee's
            /// ImGuiWindowSettingsPtr without inspection.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowSettingsPtr FindWindowSettingsByID(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.FindWindowSettingsByID_internal(id);
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowSettingsPtr FindWindowSettingsByWindow(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.FindWindowSettingsByWindow_internal(window);
            public static void ClearWindowSettings(ImString name) { fixed (byte* p_name = &name.GetPinnableReference()) Ellatix.ImGuiApi.Internal.PInvoke.ClearWindowSettings_internal(p_name); }
            /// <summary>
            /// entries and count travel as separate arguments. The wrapper does not check that
            /// count matches the records behind entries, so keeping them consistent is up to the
            /// caller.
            /// </summary>
            public static void LocalizeRegisterEntries(Ellatix.ImGuiApi.Internal.ImGuiLocEntryPtr entries, int count) => Ellatix.ImGuiApi.Internal.PInvoke.LocalizeRegisterEntries_internal(entries, count);
            /// <summary>
            /// Returns a raw Ptr&lt;byte&gt; rather than a managed string. No copy or decoding
            /// happens here, so the caller decides how to read the bytes behind it.
            /// </summary>
            public static Ellatix.Pointers.Ptr<byte> LocalizeGetMsg(Ellatix.ImGuiApi.Internal.ImGuiLocKey key) => Ellatix.ImGuiApi.Internal.PInvoke.LocalizeGetMsg_internal(key);
            public static void SetScrollX(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, float scrollX) => Ellatix.ImGuiApi.Internal.PInvoke.SetScrollX_internal(window, scrollX);
            public static void SetScrollY(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, float scrollY) => Ellatix.ImGuiApi.Internal.PInvoke.SetScrollY_internal(window, scrollY);
            /// <summary>
            /// localX and centerXRatio, like the Y form below, are forwarded as plain floats with
            /// no clamping or range check in this wrapper.
            /// </summary>
            public static void SetScrollFromPosX(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, float localX, float centerXRatio) => Ellatix.ImGuiApi.Internal.PInvoke.SetScrollFromPosX_internal(window, localX, centerXRatio);
            public static void SetScrollFromPosY(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, float localY, float centerYRatio) => Ellatix.ImGuiApi.Internal.PInvoke.SetScrollFromPosY_internal(window, localY, centerYRatio);
            /// <summary>
            /// flags defaults to ImGuiScrollFlags.None. Optional parameter values are compile-time
            /// constants stored at each call site, so changing this default only affects callers
            /// once they are recompiled.
            /// </summary>
            public static void ScrollToItem(Ellatix.ImGuiApi.Internal.ImGuiScrollFlags flags = Ellatix.ImGuiApi.Internal.ImGuiScrollFlags.None) => Ellatix.ImGuiApi.Internal.PInvoke.ScrollToItem_internal(flags);
            /// <summary>
            /// rect is pinned so its address can be passed. The pointer is valid only while the
            /// call runs.
            /// </summary>
            public static void ScrollToRect(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, in Ellatix.Numerics.floatRect rect, Ellatix.ImGuiApi.Internal.ImGuiScrollFlags flags = Ellatix.ImGuiApi.Internal.ImGuiScrollFlags.None) { fixed (Ellatix.Numerics.floatRect* p_rect = &rect) Ellatix.ImGuiApi.Internal.PInvoke.ScrollToRect_internal(window, p_rect, flags); }
            /// <summary>
            /// Uses the same pinning as ScrollToRect, but returns the callee's float2 result
            /// instead of discarding it.
            /// </summary>
            public static Ellatix.Numerics.float2 ScrollToRectEx(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, in Ellatix.Numerics.floatRect rect, Ellatix.ImGuiApi.Internal.ImGuiScrollFlags flags = Ellatix.ImGuiApi.Internal.ImGuiScrollFlags.None) { fixed (Ellatix.Numerics.floatRect* p_rect = &rect) return Ellatix.ImGuiApi.Internal.PInvoke.ScrollToRectEx_internal(window, p_rect, flags); }
            public static void ScrollToBringRectIntoView(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, in Ellatix.Numerics.floatRect rect) { fixed (Ellatix.Numerics.floatRect* p_rect = &rect) Ellatix.ImGuiApi.Internal.PInvoke.ScrollToBringRectIntoView_internal(window, p_rect); }
            /// <summary>
            /// GetItemStatusFlags returns the Internal ImGuiItemStatusFlags type, while
            /// GetItemFlags below returns ImGuiItemFlags. Both values are passed back unchanged.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiItemStatusFlags GetItemStatusFlags() => Ellatix.ImGuiApi.Internal.PInvoke.GetItemStatusFlags_internal();
            public static ImGuiItemFlags GetItemFlags() => Ellatix.ImGuiApi.Internal.PInvoke.GetItemFlags_internal();
            public static ImGuiID GetActiveID() => Ellatix.ImGuiApi.Internal.PInvoke.GetActiveID_internal();
            public static ImGuiID GetFocusID() => Ellatix.ImGuiApi.Internal.PInvoke.GetFocusID_internal();
            /// <summary>
            /// SetActiveID and SetFocusID take the same (id, window) pair and differ only in the
            /// PInvoke member they call.
            /// </summary>
            public static void SetActiveID(ImGuiID id, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.SetActiveID_internal(id, window);
            public static void SetFocusID(ImGuiID id, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.SetFocusID_internal(id, window);

            /// <summary>Clear active id. A widget should only clear the active id on itself.</summary>
            public static void ClearActiveID() => Ellatix.ImGuiApi.Internal.PInvoke.ClearActiveID_internal();
            /// <summary>
            /// GetHoveredID and SetHoveredID form a getter and setter pair. No field in this class
            /// caches the value, so every read goes through PInvoke.
            /// </summary>
            public static ImGuiID GetHoveredID() => Ellatix.ImGuiApi.Internal.PInvoke.GetHoveredID_internal();
            public static void SetHoveredID(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.SetHoveredID_internal(id);
            /// <summary>Mark data associated to given item as "used". This is called automatically when calling ItemAdd(). Code not using ItemAdd() may need to call this manually.</summary>
            public static void KeepAliveID(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.KeepAliveID_internal(id);

            /// <summary>Mark item edited (value changed).</summary>
            public static void MarkItemEdited(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.MarkItemEdited_internal(id);

            /// <summary>Push given value as-is at the top of the ID stack (whereas PushID combines old and new hashes).</summary>
            public static void PushOverrideID(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.PushOverrideID_internal(id);

            /// <summary>Calculate unique ID (hash of whole ID stack + given parameter). e.g. if you want to query into ImGuiStorage yourself</summary>
            public static ImGuiID GetIDWithSeed(ImString strId, ImGuiID seed) { fixed (byte* p_strId = &strId.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.GetIDWithSeed_internal_0(p_strId, p_strId + strId.Length, seed); }

            /// <summary>Calculate unique ID (hash of whole ID stack + given parameter). e.g. if you want to query into ImGuiStorage yourself</summary>
            public static ImGuiID GetIDWithSeed(int n, ImGuiID seed) => Ellatix.ImGuiApi.Internal.PInvoke.GetIDWithSeed_internal_1(n, seed);

            /// <summary>
            /// textBaselineY defaults to -1.0f and is passed through unchanged. This float2
            /// overload reaches ItemSize_internal_0.
            /// </summary>
            public static void ItemSize(in Ellatix.Numerics.float2 size, float textBaselineY = -1.0f) { fixed (Ellatix.Numerics.float2* p_size = &size) Ellatix.ImGuiApi.Internal.PInvoke.ItemSize_internal_0(p_size, textBaselineY); }

            /// <summary>
            /// This rectangle overload reaches ItemSize_internal_1, so overload resolution on
            /// whether a float2 or a floatRect is passed decides which entry point runs.
            /// </summary>
            public static void ItemSize(in Ellatix.Numerics.floatRect bb, float textBaselineY = -1.0f) { fixed (Ellatix.Numerics.floatRect* p_bb = &bb) Ellatix.ImGuiApi.Internal.PInvoke.ItemSize_internal_1(p_bb, textBaselineY); }
            /// <summary>
            /// bb is pinned, but navBb is already a Ptr&lt;floatRect&gt; and goes through without
            /// pinning, so whatever it refers to must stay in place by itself during the call. Its
            /// default is default(Ptr&lt;floatRect&gt;). The bool result comes straight from the
            /// callee.
            /// </summary>
            public static bool ItemAdd(in Ellatix.Numerics.floatRect bb, ImGuiID id, Ellatix.Pointers.Ptr<Ellatix.Numerics.floatRect> navBb = default, ImGuiItemFlags extraFlags = ImGuiItemFlags.None) { fixed (Ellatix.Numerics.floatRect* p_bb = &bb) return Ellatix.ImGuiApi.Internal.PInvoke.ItemAdd_internal(p_bb, id, navBb, extraFlags); }
            public static bool ItemHoverable(in Ellatix.Numerics.floatRect bb, ImGuiID id, ImGuiItemFlags itemFlags) { fixed (Ellatix.Numerics.floatRect* p_bb = &bb) return Ellatix.ImGuiApi.Internal.PInvoke.ItemHoverable_internal(p_bb, id, itemFlags); }
            public static bool IsWindowContentHoverable(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, ImGuiHoveredFlags flags = ImGuiHoveredFlags.None) => Ellatix.ImGuiApi.Internal.PInvoke.IsWindowContentHoverable_internal(window, flags);
            /// <summary>
            /// bb is pinned for the call and id goes by value. The bool result is returned without
            /// further logic.
            /// </summary>
            public static bool IsClippedEx(in Ellatix.Numerics.floatRect bb, ImGuiID id) { fixed (Ellatix.Numerics.floatRect* p_bb = &bb) return Ellatix.ImGuiApi.Internal.PInvoke.IsClippedEx_internal(p_bb, id); }
            /// <summary>
            /// itemRect is pinned like the other rectangle parameters, while itemId, itemFlags and
            /// statusFlags are forwarded by value in parameter order.
            /// </summary>
            public static void SetLastItemData(ImGuiID itemId, ImGuiItemFlags itemFlags, Ellatix.ImGuiApi.Internal.ImGuiItemStatusFlags statusFlags, in Ellatix.Numerics.floatRect itemRect) { fixed (Ellatix.Numerics.floatRect* p_itemRect = &itemRect) Ellatix.ImGuiApi.Internal.PInvoke.SetLastItemData_internal(itemId, itemFlags, statusFlags, p_itemRect); }

            /// <summary>
            /// Unlike most wrappers here, size is taken by value rather than by in reference, so
            /// nothing is pinned and the float2 is copied into the call.
            /// </summary>
            public static Ellatix.Numerics.float2 CalcItemSize(Ellatix.Numerics.float2 size, float defaultW, float defaultH) => Ellatix.ImGuiApi.Internal.PInvoke.CalcItemSize_internal(size, defaultW, defaultH);

            /// <summary>
            /// pos is pinned for the call while wrapPosX is a plain float. The computed width comes
            /// straight back from the callee.
            /// </summary>
            public static float CalcWrapWidthForPos(in Ellatix.Numerics.float2 pos, float wrapPosX) { fixed (Ellatix.Numerics.float2* p_pos = &pos) return Ellatix.ImGuiApi.Internal.PInvoke.CalcWrapWidthForPos_internal(p_pos, wrapPosX); }
            /// <summary>
            /// components and widthFull are forwarded as given. No check here rejects a zero or
            /// negative components.
            /// </summary>
            public static void PushMultiItemsWidths(int components, float widthFull) => Ellatix.ImGuiApi.Internal.PInvoke.PushMultiItemsWidths_internal(components, widthFull);
            /// <summary>
            /// items and count are separate arguments, as in LocalizeRegisterEntries, so this
            /// wrapper cannot verify that items holds count records.
            /// </summary>
            public static void ShrinkWidths(Ellatix.ImGuiApi.Internal.ImGuiShrinkWidthItemPtr items, int count, float widthExcess, float widthMin) => Ellatix.ImGuiApi.Internal.PInvoke.ShrinkWidths_internal(items, count, widthExcess, widthMin);
            public static Ellatix.ImGuiApi.Internal.ImGuiStyleVarInfoPtr GetStyleVarInfo(ImGuiStyleVar idx) => Ellatix.ImGuiApi.Internal.PInvoke.GetStyleVarInfo_internal(idx);

            /// <summary>
            /// BeginDisabledOverrideReenable and EndDisabledOverrideReenable are independent calls.
            /// Nothing in this class ties a Begin call to its End.
            /// </summary>
            public static void BeginDisabledOverrideReenable() => Ellatix.ImGuiApi.Internal.PInvoke.BeginDisabledOverrideReenable_internal();

            public static void EndDisabledOverrideReenable() => Ellatix.ImGuiApi.Internal.PInvoke.EndDisabledOverrideReenable_internal();
            public static void LogBegin(Ellatix.ImGuiApi.Internal.ImGuiLogFlags flags, int autoOpenDepth) => Ellatix.ImGuiApi.Internal.PInvoke.LogBegin_internal(flags, autoOpenDepth);
            /// <summary>
            /// autoOpenDepth defaults to -1 and is forwarded unchanged. LogBegin above has no
            /// default for it.
            /// </summary>
            public static void LogToBuffer(int autoOpenDepth = -1) => Ellatix.ImGuiApi.Internal.PInvoke.LogToBuffer_internal(autoOpenDepth);
            /// <summary>
            /// text is passed as a start and an end pointer, the end being p_text + text.Length.
            /// For example, a 5-byte text pinned at address A spans A to A+5, so the callee gets an
            /// explicit bound. refPos is a Ptr&lt;float2&gt; handed over without pinning.
            /// </summary>
            public static void LogRenderedText(Ellatix.Pointers.Ptr<Ellatix.Numerics.float2> refPos, ImString text) { fixed (byte* p_text = &text.GetPinnableReference()) Ellatix.ImGuiApi.Internal.PInvoke.LogRenderedText_internal(refPos, p_text, p_text + text.Length); }
            /// <summary>
            /// prefix and suffix are both pinned and passed by start address only. The nested fixed
            /// statements keep both pinned for the whole call.
            /// </summary>
            public static void LogSetNextTextDecoration(ImString prefix, ImString suffix) { fixed (byte* p_suffix = &suffix.GetPinnableReference()) fixed (byte* p_prefix = &prefix.GetPinnableReference()) Ellatix.ImGuiApi.Internal.PInvoke.LogSetNextTextDecoration_internal(p_prefix, p_suffix); }

            // Windows
            public static bool BeginChildEx(ImString name, ImGuiID id, in Ellatix.Numerics.float2 sizeArg, ImGuiChildFlags childFlags, ImGuiWindowFlags windowFlags) { fixed (Ellatix.Numerics.float2* p_sizeArg = &sizeArg) fixed (byte* p_name = &name.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.BeginChildEx_internal(p_name, id, p_sizeArg, childFlags, windowFlags); }

            // Popups, Modals
            public static bool BeginPopupEx(ImGuiID id, ImGuiWindowFlags extraWindowFlags) => Ellatix.ImGuiApi.Internal.PInvoke.BeginPopupEx_internal(id, extraWindowFlags);

            /// <summary>
            /// label is pinned for the call and id is passed separately. The wrapper does not
            /// derive one from the other.
            /// </summary>
            public static bool BeginPopupMenuEx(ImGuiID id, ImString label, ImGuiWindowFlags extraWindowFlags) { fixed (byte* p_label = &label.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.BeginPopupMenuEx_internal(id, p_label, extraWindowFlags); }
            /// <summary>
            /// popupFlags defaults to ImGuiPopupFlags.None, a value fixed into each calling site at
            /// compile time.
            /// </summary>
            public static void OpenPopupEx(ImGuiID id, ImGuiPopupFlags popupFlags = ImGuiPopupFlags.None) => Ellatix.ImGuiApi.Internal.PInvoke.OpenPopupEx_internal(id, popupFlags);
            /// <summary>
            /// remaining is forwarded as an int with no range check in this wrapper.
            /// </summary>
            public static void ClosePopupToLevel(int remaining, bool restoreFocusToWindowUnderPopup) => Ellatix.ImGuiApi.Internal.PInvoke.ClosePopupToLevel_internal(remaining, restoreFocusToWindowUnderPopup);
            public static void ClosePopupsOverWindow(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr refWindow, bool restoreFocusToWindowUnderPopup) => Ellatix.ImGuiApi.Internal.PInvoke.ClosePopupsOverWindow_internal(refWindow, restoreFocusToWindowUnderPopup);

            // Close popups but leave modals.
            public static void ClosePopupsExceptModals() => Ellatix.ImGuiApi.Internal.PInvoke.ClosePopupsExceptModals_internal();
            /// <summary>
            /// Unlike OpenPopupEx, popupFlags has no default here, so every caller must pass it.
            /// </summary>
            public static bool IsPopupOpen(ImGuiID id, ImGuiPopupFlags popupFlags) => Ellatix.ImGuiApi.Internal.PInvoke.IsPopupOpen_internal(id, popupFlags);
            public static Ellatix.Numerics.floatRect GetPopupAllowedExtentRect(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.GetPopupAllowedExtentRect_internal(window);
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowPtr GetTopMostPopupModal() => Ellatix.ImGuiApi.Internal.PInvoke.GetTopMostPopupModal_internal();
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowPtr GetTopMostAndVisiblePopupModal() => Ellatix.ImGuiApi.Internal.PInvoke.GetTopMostAndVisiblePopupModal_internal();
            /// <summary>
            /// Returns the callee's window pointer untouched. Whether a blocking modal was found is
            /// left for the caller to determine from that pointer.
            /// </summary>
            public static Ellatix.ImGuiApi.Internal.ImGuiWindowPtr FindBlockingModal(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.FindBlockingModal_internal(window);
            public static Ellatix.Numerics.float2 FindBestWindowPosForPopup(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.FindBestWindowPosForPopup_internal(window);

            /// <summary>
            /// The four in parameters are pinned. lastDir is a Ptr&lt;ImGuiDir&gt; converted with
            /// an explicit (ImGuiDir*) cast and is not pinned, so the memory it refers to must stay
            /// put on its own for the call. The callee receives a pointer to the direction rather
            /// than a copy.
            /// </summary>
            public static Ellatix.Numerics.float2 FindBestWindowPosForPopupEx(in Ellatix.Numerics.float2 refPos, in Ellatix.Numerics.float2 size, Ellatix.Pointers.Ptr<ImGuiDir> lastDir, in Ellatix.Numerics.floatRect rOuter, in Ellatix.Numerics.floatRect rAvoid, Ellatix.ImGuiApi.Internal.ImGuiPopupPositionPolicy policy) { fixed (Ellatix.Numerics.floatRect* p_rAvoid = &rAvoid) fixed (Ellatix.Numerics.floatRect* p_rOuter = &rOuter) fixed (Ellatix.Numerics.float2* p_size = &size) fixed (Ellatix.Numerics.float2* p_refPos = &refPos) return Ellatix.ImGuiApi.Internal.PInvoke.FindBestWindowPosForPopupEx_internal(p_refPos, p_size, (ImGuiDir*)lastDir, p_rOuter, p_rAvoid, policy); }

            // Tooltips
            public static bool BeginTooltipEx(Ellatix.ImGuiApi.Internal.ImGuiTooltipFlags tooltipFlags, ImGuiWindowFlags extraWindowFlags) => Ellatix.ImGuiApi.Internal.PInvoke.BeginTooltipEx_internal(tooltipFlags, extraWindowFlags);
            public static bool BeginTooltipHidden() => Ellatix.ImGuiApi.Internal.PInvoke.BeginTooltipHidden_internal();

            /// <summary>
            /// name is pinned, while viewport, dir, size and windowFlags are forwarded by value.
            /// </summary>
            public static bool BeginViewportSideBar(ImString name, ImGuiViewportPtr viewport, ImGuiDir dir, float size, ImGuiWindowFlags windowFlags) { fixed (byte* p_name = &name.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.BeginViewportSideBar_internal(p_name, viewport, dir, size, windowFlags); }

            /// <summary>
            /// label and icon are each pinned and passed by start address. enabled defaults to
            /// true.
            /// </summary>
            public static bool BeginMenuEx(ImString label, ImString icon, bool enabled = true) { fixed (byte* p_icon = &icon.GetPinnableReference()) fixed (byte* p_label = &label.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.BeginMenuEx_internal(p_label, p_icon, enabled); }
            /// <summary>
            /// shortcut defaults to default(ImString), which still goes through
            /// GetPinnableReference like the other strings, so what an omitted shortcut becomes
            /// depends on that method. selected defaults to false and enabled to true.
            /// </summary>
            public static bool MenuItemEx(ImString label, ImString icon, ImString shortcut = default, bool selected = false, bool enabled = true) { fixed (byte* p_shortcut = &shortcut.GetPinnableReference()) fixed (byte* p_icon = &icon.GetPinnableReference()) fixed (byte* p_label = &label.GetPinnableReference()) return Ellatix.ImGuiApi.Internal.PInvoke.MenuItemEx_internal(p_label, p_icon, p_shortcut, selected, enabled); }
            /// <summary>
            /// bb is pinned for the call, while popupId and flags go by value.
            /// </summary>
            public static bool BeginComboPopup(ImGuiID popupId, in Ellatix.Numerics.floatRect bb, ImGuiComboFlags flags) { fixed (Ellatix.Numerics.floatRect* p_bb = &bb) return Ellatix.ImGuiApi.Internal.PInvoke.BeginComboPopup_internal(popupId, p_bb, flags); }

            /// <summary>
            /// BeginComboPreview and EndComboPreview are separate calls with no pairing enforced in
            /// this class. The Begin call's bool is handed back as returned.
            /// </summary>
            public static bool BeginComboPreview() => Ellatix.ImGuiApi.Internal.PInvoke.BeginComboPreview_internal();
            public static void EndComboPreview() => Ellatix.ImGuiApi.Internal.PInvoke.EndComboPreview_internal();

            public static void NavInitWindow(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, bool forceReinit) => Ellatix.ImGuiApi.Internal.PInvoke.NavInitWindow_internal(window, forceReinit);

            public static void NavInitRequestApplyResult() => Ellatix.ImGuiApi.Internal.PInvoke.NavInitRequestApplyResult_internal();

            public static bool NavMoveRequestButNoResultYet() => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestButNoResultYet_internal();
            /// <summary>
            /// NavMoveRequestSubmit and NavMoveRequestForward have identical parameter lists and
            /// differ only in the PInvoke member called, so using one for the other compiles
            /// without complaint.
            /// </summary>
            public static void NavMoveRequestSubmit(ImGuiDir moveDir, ImGuiDir clipDir, Ellatix.ImGuiApi.Internal.ImGuiNavMoveFlags moveFlags, Ellatix.ImGuiApi.Internal.ImGuiScrollFlags scrollFlags) => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestSubmit_internal(moveDir, clipDir, moveFlags, scrollFlags);
            public static void NavMoveRequestForward(ImGuiDir moveDir, ImGuiDir clipDir, Ellatix.ImGuiApi.Internal.ImGuiNavMoveFlags moveFlags, Ellatix.ImGuiApi.Internal.ImGuiScrollFlags scrollFlags) => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestForward_internal(moveDir, clipDir, moveFlags, scrollFlags);
            /// <summary>
            /// result is an ImGuiNavItemDataPtr passed as is. The tree-node variant below adds
            /// treeNodeData, another pointer wrapper passed the same way.
            /// </summary>
            public static void NavMoveRequestResolveWithLastItem(Ellatix.ImGuiApi.Internal.ImGuiNavItemDataPtr result) => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestResolveWithLastItem_internal(result);
            public static void NavMoveRequestResolveWithPastTreeNode(Ellatix.ImGuiApi.Internal.ImGuiNavItemDataPtr result, Ellatix.ImGuiApi.Internal.ImGuiTreeNodeStackDataPtr treeNodeData) => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestResolveWithPastTreeNode_internal(result, treeNodeData);
            public static void NavMoveRequestCancel() => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestCancel_internal();
            public static void NavMoveRequestApplyResult() => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestApplyResult_internal();
            public static void NavMoveRequestTryWrapping(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, Ellatix.ImGuiApi.Internal.ImGuiNavMoveFlags moveFlags) => Ellatix.ImGuiApi.Internal.PInvoke.NavMoveRequestTryWrapping_internal(window, moveFlags);

            public static void NavHighlightActivated(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.NavHighlightActivated_internal(id);
            public static void NavClearPreferredPosForAxis(Ellatix.ImGuiApi.Internal.ImGuiAxis axis) => Ellatix.ImGuiApi.Internal.PInvoke.NavClearPreferredPosForAxis_internal(axis);

            public static void SetNavCursorVisibleAfterMove() => Ellatix.ImGuiApi.Internal.PInvoke.SetNavCursorVisibleAfterMove_internal();

            public static void NavUpdateCurrentWindowIsScrollPushableX() => Ellatix.ImGuiApi.Internal.PInvoke.NavUpdateCurrentWindowIsScrollPushableX_internal();
            public static void SetNavWindow(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window) => Ellatix.ImGuiApi.Internal.PInvoke.SetNavWindow_internal(window);
            /// <summary>
            /// rectRel is pinned while id, navLayer and focusScopeId go by value. All four reach
            /// SetNavID_internal in parameter order.
            /// </summary>
            public static void SetNavID(ImGuiID id, Ellatix.ImGuiApi.Internal.ImGuiNavLayer navLayer, ImGuiID focusScopeId, in Ellatix.Numerics.floatRect rectRel) { fixed (Ellatix.Numerics.floatRect* p_rectRel = &rectRel) Ellatix.ImGuiApi.Internal.PInvoke.SetNavID_internal(id, navLayer, focusScopeId, p_rectRel); }
            public static void SetNavFocusScope(ImGuiID focusScopeId) => Ellatix.ImGuiApi.Internal.PInvoke.SetNavFocusScope_internal(focusScopeId);
            public static void FocusItem() => Ellatix.ImGuiApi.Internal.PInvoke.FocusItem_internal();
            public static void ActivateItemByID(ImGuiID id) => Ellatix.ImGuiApi.Internal.PInvoke.ActivateItemByID_internal(id);
            /// <summary>
            /// Returns the callee's bool for the given ImGuiKey. No key mapping or table lookup
            /// happens in this wrapper.
            /// </summary>
            public static bool IsNamedKey(ImGuiKey key) => Ellatix.ImGuiApi.Internal.PInvoke.IsNamedKey_internal(key);
        }
    }
}
