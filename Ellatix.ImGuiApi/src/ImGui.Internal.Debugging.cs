/*
 * Wraps native debug and rectangle entry points as static members of the nested Internal class,
 * and each one makes a single call to a matching member of the nested PInvoke class. That nested
 * class declares nothing, so every call resolves to a static member it inherits from
 * Ellatix.ImGuiApi.Internal.PInvoke. Just before each call, managed arguments are put into native
 * form. A nullable color gets a default and becomes uint. Strings and in or out structs are pinned
 * with fixed so their addresses hold still. Pointer wrappers are cast to raw pointers, and bool is
 * converted to Bool8. No method keeps state between calls.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.Memory;

namespace Ellatix.ImGuiApi;

public abstract partial class ImGui
{
    public abstract partial class Internal : ImGui
    {
        /// <remarks>
        /// <pinvoke>igDebugDrawCursorPos</pinvoke>
        /// </remarks>
        public static void DebugDrawCursorPos(ImColor8? col = null)
        {
            // When col is null the uint literal takes its place, which needs an implicit
            // conversion from uint to ImColor8. The result is then cast back to uint, the type the
            // native call takes, so passing null and passing that literal explicitly produce the
            // same native call.
            ImColor8 _col = col ?? 0xFF0000FFu;
            PInvoke.DebugDrawCursorPos_internal((uint)_col);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugDrawLineExtents</pinvoke>
        /// </remarks>
        public static void DebugDrawLineExtents(ImColor8? col = null)
        {
            // This uses the same null-default and uint round trip as DebugDrawCursorPos. The
            // literal is repeated in each method, so changing it here leaves the other two methods
            // unchanged.
            ImColor8 _col = col ?? 0xFF0000FFu;
            PInvoke.DebugDrawLineExtents_internal((uint)_col);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugDrawItemRect</pinvoke>
        /// </remarks>
        public static void DebugDrawItemRect(ImColor8? col = null)
        {
            // The default is applied per call and is not stored anywhere, so a later call with
            // null falls back to the same literal again.
            ImColor8 _col = col ?? 0xFF0000FFu;
            PInvoke.DebugDrawItemRect_internal((uint)_col);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugTextUnformattedWithLocateItem</pinvoke>
        /// </remarks>
        public static unsafe void DebugTextUnformattedWithLocateItem(ImString lineBegin, ImString lineEnd)
        {
            // Both strings are pinned so their bytes keep a fixed address, and the pointers are
            // valid only inside this block, so nothing may keep them after the call returns.
            // lineEnd is pinned before lineBegin, but pin order has no effect; what matters is
            // that the native call receives lineBegin first and lineEnd second.
            fixed (byte* lineEndPtr = &lineEnd.GetPinnableReference()) fixed (byte* lineBeginPtr = &lineBegin.GetPinnableReference())
            {
                PInvoke.DebugTextUnformattedWithLocateItem_internal(lineBeginPtr, lineEndPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugLocateItem</pinvoke>
        /// </remarks>
        public static void DebugLocateItem(ImGuiID targetId)
        {
            // The ID is passed through unchanged, and this wrapper does no check that it belongs
            // to an existing item.
            PInvoke.DebugLocateItem_internal(targetId);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugLocateItemOnHover</pinvoke>
        /// </remarks>
        public static void DebugLocateItemOnHover(ImGuiID targetId)
        {
            // Same pass-through as DebugLocateItem, just to a different native entry point.
            PInvoke.DebugLocateItemOnHover_internal(targetId);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugLocateItemResolveWithLastItem</pinvoke>
        /// </remarks>
        public static void DebugLocateItemResolveWithLastItem()
        {
            PInvoke.DebugLocateItemResolveWithLastItem_internal();
        }
        /// <remarks>
        /// <pinvoke>igDebugBreakClearData</pinvoke>
        /// </remarks>
        public static void DebugBreakClearData()
        {
            // No arguments cross over, so any data this clears lives on the native side.
            PInvoke.DebugBreakClearData_internal();
        }
        
        /// <remarks>
        /// <pinvoke>igDebugBreakButton</pinvoke>
        /// </remarks>
        public static unsafe bool DebugBreakButton(ImString label, ImString descriptionOfLocation)
        {
            // Both strings stay pinned across the whole call, because the native side reads them
            // through the pointers while the call runs.
            fixed (byte* labelPtr = &label.GetPinnableReference()) fixed (byte* descriptionOfLocationPtr = &descriptionOfLocation.GetPinnableReference())
            {
                // The native result is turned into a managed bool by an explicit cast. This return
                // value is the only way a caller learns the outcome.
                return ((bool)PInvoke.DebugBreakButton_internal(labelPtr, descriptionOfLocationPtr));
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugBreakButtonTooltip</pinvoke>
        /// </remarks>
        public static unsafe void DebugBreakButtonTooltip(bool keyboardOnly, ImString descriptionOfLocation)
        {
            fixed (byte* descriptionOfLocationPtr = &descriptionOfLocation.GetPinnableReference())
            {
                // keyboardOnly is converted to Bool8 because the native signature takes that type
                // instead of a managed bool. The description string is pinned only for the length
                // of this call.
                PInvoke.DebugBreakButtonTooltip_internal((Bool8)keyboardOnly, descriptionOfLocationPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igShowFontAtlas</pinvoke>
        /// </remarks>
        public static unsafe void ShowFontAtlas(ImFontAtlasPtr atlas)
        {
            // The wrapper is cast straight to a raw pointer without pinning, so atlas must already
            // refer to memory that stays alive and in place during the call.
            PInvoke.ShowFontAtlas_internal((ImFontAtlas*)atlas);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugHookIdInfo</pinvoke>
        /// </remarks>
        public static unsafe void DebugHookIdInfo(ImGuiID id, ImGuiDataType dataType, Ellatix.Pointers.Ptr dataId, Ellatix.Pointers.Ptr dataIdEnd)
        {
            // dataId and dataIdEnd become untyped pointers, so dataType is the only type
            // information passed along with that range.
            PInvoke.DebugHookIdInfo_internal(id, dataType, (void*)dataId, (void*)dataIdEnd);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeColumns</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeColumns(Ellatix.ImGuiApi.Internal.ImGuiOldColumnsPtr columns)
        {
            // The columns wrapper is cast to a raw pointer with no pinning or checks, like the
            // other node wrappers here.
            PInvoke.DebugNodeColumns_internal((Ellatix.ImGuiApi.Internal.ImGuiOldColumns*)columns);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeDockNode</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeDockNode(Ellatix.ImGuiApi.Internal.ImGuiDockNodePtr node, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // The node pointer is cast with no pinning, while the label is pinned around the
                // call.
                PInvoke.DebugNodeDockNode_internal((Ellatix.ImGuiApi.Internal.ImGuiDockNode*)node, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeDrawList</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeDrawList(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport, ImDrawListPtr drawList, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // All three pointer wrappers are cast in the order they are declared; only the
                // label needs fixed, because the other three are already addresses.
                PInvoke.DebugNodeDrawList_internal((Ellatix.ImGuiApi.Internal.ImGuiWindow*)window, (Ellatix.ImGuiApi.Internal.ImGuiViewportP*)viewport, (ImDrawList*)drawList, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeDrawCmdShowMeshAndBoundingBox</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeDrawCmdShowMeshAndBoundingBox(out ImDrawList outDrawList, ImDrawListPtr drawList, ImDrawCmdPtr drawCmd, bool showMesh, bool showAabb)
        {
            // The address of the caller's out variable is pinned and handed to native code. This
            // wrapper never assigns outDrawList itself, so its contents after the call are
            // whatever the native side wrote there.
            fixed (ImDrawList* outDrawListPtr = &outDrawList)
            {
                // Both flags are converted to Bool8 so they match the native parameter types. The
                // source draw list and command are passed as raw pointers next to the pinned
                // output.
                PInvoke.DebugNodeDrawCmdShowMeshAndBoundingBox_internal(outDrawListPtr, (ImDrawList*)drawList, (ImDrawCmd*)drawCmd, (Bool8)showMesh, (Bool8)showAabb);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeFont</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeFont(ImFontPtr font)
        {
            PInvoke.DebugNodeFont_internal((ImFont*)font);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeFontGlyphesForSrcMask</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeFontGlyphesForSrcMask(ImFontPtr font, ImFontBakedPtr baked, int srcMask)
        {
            // srcMask is passed as a plain int with no range check; how its bits are read is up to
            // the native side.
            PInvoke.DebugNodeFontGlyphesForSrcMask_internal((ImFont*)font, (ImFontBaked*)baked, srcMask);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeFontGlyph</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeFontGlyph(ImFontPtr font, ImFontGlyphPtr glyph)
        {
            // The glyph wrapper is cast to the fully qualified ImFontGlyph pointer type so the
            // right type is chosen where names may clash.
            PInvoke.DebugNodeFontGlyph_internal((ImFont*)font, (Ellatix.ImGuiApi.ImFontGlyph*)glyph);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeTexture</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeTexture(ImTextureDataPtr tex, int intId, ImFontAtlasRectPtr highlightRect = default)
        {
            // If highlightRect is left out, its default wrapper value goes through the same
            // pointer cast as any other value. intId is passed unchanged.
            PInvoke.DebugNodeTexture_internal((ImTextureData*)tex, intId, (ImFontAtlasRect*)highlightRect);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeStorage</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeStorage(ImGuiStoragePtr storage, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // The storage pointer is cast without pinning, and only the label string is
                // pinned.
                PInvoke.DebugNodeStorage_internal((ImGuiStorage*)storage, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeTabBar</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeTabBar(Ellatix.ImGuiApi.Internal.ImGuiTabBarPtr tabBar, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // The tab bar is passed as a raw pointer, and the label stays pinned until the
                // native call returns.
                PInvoke.DebugNodeTabBar_internal((Ellatix.ImGuiApi.Internal.ImGuiTabBar*)tabBar, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeTable</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeTable(Ellatix.ImGuiApi.Internal.ImGuiTablePtr table)
        {
            // This is a direct cast and call with no string or flag conversion.
            PInvoke.DebugNodeTable_internal((Ellatix.ImGuiApi.Internal.ImGuiTable*)table);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeTableSettings</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeTableSettings(Ellatix.ImGuiApi.Internal.ImGuiTableSettingsPtr settings)
        {
            // The settings wrapper becomes a raw pointer and is passed on without checks.
            PInvoke.DebugNodeTableSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiTableSettings*)settings);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeInputTextState</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeInputTextState(Ellatix.ImGuiApi.Internal.ImGuiInputTextStatePtr state)
        {
            // The state pointer is passed unchanged after the cast.
            PInvoke.DebugNodeInputTextState_internal((Ellatix.ImGuiApi.Internal.ImGuiInputTextState*)state);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeTypingSelectState</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeTypingSelectState(Ellatix.ImGuiApi.Internal.ImGuiTypingSelectStatePtr state)
        {
            // This follows the same cast-and-forward shape as the other state inspectors.
            PInvoke.DebugNodeTypingSelectState_internal((Ellatix.ImGuiApi.Internal.ImGuiTypingSelectState*)state);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeMultiSelectState</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeMultiSelectState(Ellatix.ImGuiApi.Internal.ImGuiMultiSelectStatePtr state)
        {
            // The multi-select state is cast to its raw pointer type and forwarded.
            PInvoke.DebugNodeMultiSelectState_internal((Ellatix.ImGuiApi.Internal.ImGuiMultiSelectState*)state);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeWindow</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeWindow(Ellatix.ImGuiApi.Internal.ImGuiWindowPtr window, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // The window pointer is cast while the label is pinned, in the same order the
                // native signature expects.
                PInvoke.DebugNodeWindow_internal((Ellatix.ImGuiApi.Internal.ImGuiWindow*)window, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeWindowSettings</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeWindowSettings(Ellatix.ImGuiApi.Internal.ImGuiWindowSettingsPtr settings)
        {
            // Window settings go across as a raw pointer, with no strings involved.
            PInvoke.DebugNodeWindowSettings_internal((Ellatix.ImGuiApi.Internal.ImGuiWindowSettings*)settings);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeWindowsList</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeWindowsList(Ellatix.Pointers.Ptr<ImVector<Ellatix.ImGuiApi.Internal.ImGuiWindowPtr>> windows, ImString label)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // The wrapper for a pointer to the vector is cast to a raw vector pointer. The
                // vector itself is neither copied nor pinned, so its memory must stay in place for
                // the call.
                PInvoke.DebugNodeWindowsList_internal((ImVector<Ellatix.ImGuiApi.Internal.ImGuiWindowPtr>*)windows, labelPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeWindowsListByBeginStackParent</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeWindowsListByBeginStackParent(Ellatix.Pointers.Ptr<Ellatix.ImGuiApi.Internal.ImGuiWindowPtr> windows, int windowsSize, Ellatix.ImGuiApi.Internal.ImGuiWindowPtr parentInBeginStack)
        {
            // The cast goes through void* to reach a pointer-to-pointer type. windowsSize is
            // passed unchanged and never checked against the memory that windows points at.
            PInvoke.DebugNodeWindowsListByBeginStackParent_internal((Ellatix.ImGuiApi.Internal.ImGuiWindow**)(void*)windows, windowsSize, (Ellatix.ImGuiApi.Internal.ImGuiWindow*)parentInBeginStack);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodeViewport</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodeViewport(Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport)
        {
            // The viewport is passed as a raw pointer with no further conversion.
            PInvoke.DebugNodeViewport_internal((Ellatix.ImGuiApi.Internal.ImGuiViewportP*)viewport);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugNodePlatformMonitor</pinvoke>
        /// </remarks>
        public static unsafe void DebugNodePlatformMonitor(ImGuiPlatformMonitorPtr monitor, ImString label, int idx)
        {
            fixed (byte* labelPtr = &label.GetPinnableReference())
            {
                // idx goes through as a plain int after the pinned label, matching the native
                // argument order.
                PInvoke.DebugNodePlatformMonitor_internal((ImGuiPlatformMonitor*)monitor, labelPtr, idx);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igDebugRenderKeyboardPreview</pinvoke>
        /// </remarks>
        public static unsafe void DebugRenderKeyboardPreview(ImDrawListPtr drawList)
        {
            // The draw list is passed as a raw pointer, and any drawing is recorded into that list
            // by the native call.
            PInvoke.DebugRenderKeyboardPreview_internal((ImDrawList*)drawList);
        }
        
        /// <remarks>
        /// <pinvoke>igDebugRenderViewportThumbnail</pinvoke>
        /// </remarks>
        public static unsafe void DebugRenderViewportThumbnail(ImDrawListPtr drawList, Ellatix.ImGuiApi.Internal.ImGuiViewportPPtr viewport, in floatRect bb)
        {
            // The in parameter is pinned so the native call gets the address of the caller's
            // rectangle instead of a copy, and that address is valid only inside this block.
            fixed (floatRect* bbPtr = &bb)
            {
                PInvoke.DebugRenderViewportThumbnail_internal((ImDrawList*)drawList, (Ellatix.ImGuiApi.Internal.ImGuiViewportP*)viewport, bbPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetCenter</pinvoke>
        /// </remarks>
        public static unsafe float2 GetCenter(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // target is not pinned, so it must point at memory that will not move during the call.
            // The result comes back by value, so later changes to the rectangle do not affect it.
            return PInvoke.ImRect_GetCenter_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetSize</pinvoke>
        /// </remarks>
        public static unsafe float2 GetSize(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // Same unpinned pointer precondition as GetCenter; the size is returned by value.
            return PInvoke.ImRect_GetSize_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetWidth</pinvoke>
        /// </remarks>
        public static unsafe float GetWidth(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // A single float is returned, computed natively from the rectangle target points at.
            return PInvoke.ImRect_GetWidth_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetHeight</pinvoke>
        /// </remarks>
        public static unsafe float GetHeight(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // Same shape as GetWidth, but for the other axis.
            return PInvoke.ImRect_GetHeight_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetArea</pinvoke>
        /// </remarks>
        public static unsafe float GetArea(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // The area comes back as one float, and this wrapper adds nothing to it.
            return PInvoke.ImRect_GetArea_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetTL</pinvoke>
        /// </remarks>
        public static unsafe float2 GetTL(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // The corner getters differ only in which native entry point they call.
            return PInvoke.ImRect_GetTL_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetTR</pinvoke>
        /// </remarks>
        public static unsafe float2 GetTR(Ellatix.Pointers.Ptr<floatRect> target)
        {
            return PInvoke.ImRect_GetTR_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetBL</pinvoke>
        /// </remarks>
        public static unsafe float2 GetBL(Ellatix.Pointers.Ptr<floatRect> target)
        {
            return PInvoke.ImRect_GetBL_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_GetBR</pinvoke>
        /// </remarks>
        public static unsafe float2 GetBR(Ellatix.Pointers.Ptr<floatRect> target)
        {
            return PInvoke.ImRect_GetBR_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Contains</pinvoke>
        /// </remarks>
        public static unsafe bool Contains(Ellatix.Pointers.Ptr<floatRect> target, in float2 p)
        {
            fixed (float2* pPtr = &p)
            {
                // This overload takes a point and calls the entry point with suffix _0. C#
                // overload resolution on the argument type picks between it and the rectangle
                // overload.
                return ((bool)PInvoke.ImRect_Contains_internal_0((floatRect*)target, pPtr));
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Contains</pinvoke>
        /// </remarks>
        public static unsafe bool Contains(Ellatix.Pointers.Ptr<floatRect> target, in floatRect r)
        {
            fixed (floatRect* rPtr = &r)
            {
                // The rectangle overload calls the _1 entry point, and the compared rectangle is
                // pinned only for the call.
                return ((bool)PInvoke.ImRect_Contains_internal_1((floatRect*)target, rPtr));
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_ContainsWithPad</pinvoke>
        /// </remarks>
        public static unsafe bool ContainsWithPad(Ellatix.Pointers.Ptr<floatRect> target, in float2 p, in float2 pad)
        {
            // pad is pinned before p, but the call passes p first and then pad, and that argument
            // order is what the native side depends on.
            fixed (float2* padPtr = &pad) fixed (float2* pPtr = &p)
            {
                return ((bool)PInvoke.ImRect_ContainsWithPad_internal((floatRect*)target, pPtr, padPtr));
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Overlaps</pinvoke>
        /// </remarks>
        public static unsafe bool Overlaps(Ellatix.Pointers.Ptr<floatRect> target, in floatRect r)
        {
            fixed (floatRect* rPtr = &r)
            {
                // The rectangle is pinned and passed after target, in the same way as the
                // rectangle Contains overload.
                return ((bool)PInvoke.ImRect_Overlaps_internal((floatRect*)target, rPtr));
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Add</pinvoke>
        /// </remarks>
        public static unsafe void Add(Ellatix.Pointers.Ptr<floatRect> target, in float2 p)
        {
            fixed (float2* pPtr = &p)
            {
                // This returns nothing, so any effect happens through the rectangle target points
                // at. The point overload goes to entry point _0.
                PInvoke.ImRect_Add_internal_0((floatRect*)target, pPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Add</pinvoke>
        /// </remarks>
        public static unsafe void Add(Ellatix.Pointers.Ptr<floatRect> target, in floatRect r)
        {
            fixed (floatRect* rPtr = &r)
            {
                // The rectangle overload of Add goes to entry point _1. Its argument is pinned,
                // while target is not.
                PInvoke.ImRect_Add_internal_1((floatRect*)target, rPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Expand</pinvoke>
        /// </remarks>
        public static unsafe void Expand(Ellatix.Pointers.Ptr<floatRect> target, float amount)
        {
            // A float amount selects entry point _0, while a float2 amount selects _1. Which one
            // runs depends only on the static type of the argument.
            PInvoke.ImRect_Expand_internal_0((floatRect*)target, amount);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Expand</pinvoke>
        /// </remarks>
        public static unsafe void Expand(Ellatix.Pointers.Ptr<floatRect> target, in float2 amount)
        {
            fixed (float2* amountPtr = &amount)
            {
                // The float2 amount is pinned and passed by address to entry point _1.
                PInvoke.ImRect_Expand_internal_1((floatRect*)target, amountPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Translate</pinvoke>
        /// </remarks>
        public static unsafe void Translate(Ellatix.Pointers.Ptr<floatRect> target, in float2 d)
        {
            fixed (float2* dPtr = &d)
            {
                // The offset is passed by pinned address, while TranslateX and TranslateY take
                // their single offset by value.
                PInvoke.ImRect_Translate_internal((floatRect*)target, dPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_TranslateX</pinvoke>
        /// </remarks>
        public static unsafe void TranslateX(Ellatix.Pointers.Ptr<floatRect> target, float dx)
        {
            // dx is passed by value, and the rectangle target points at is the only memory
            // involved.
            PInvoke.ImRect_TranslateX_internal((floatRect*)target, dx);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_TranslateY</pinvoke>
        /// </remarks>
        public static unsafe void TranslateY(Ellatix.Pointers.Ptr<floatRect> target, float dy)
        {
            // Same as TranslateX for the vertical offset.
            PInvoke.ImRect_TranslateY_internal((floatRect*)target, dy);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_ClipWith</pinvoke>
        /// </remarks>
        public static unsafe void ClipWith(Ellatix.Pointers.Ptr<floatRect> target, in floatRect r)
        {
            fixed (floatRect* rPtr = &r)
            {
                // ClipWith and ClipWithFull call separate native entry points with the same
                // argument shape, so swapping them changes which native routine runs.
                PInvoke.ImRect_ClipWith_internal((floatRect*)target, rPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_ClipWithFull</pinvoke>
        /// </remarks>
        public static unsafe void ClipWithFull(Ellatix.Pointers.Ptr<floatRect> target, in floatRect r)
        {
            fixed (floatRect* rPtr = &r)
            {
                // r is pinned for the call, and any result is seen only through target.
                PInvoke.ImRect_ClipWithFull_internal((floatRect*)target, rPtr);
            }
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_Floor</pinvoke>
        /// </remarks>
        public static unsafe void Floor(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // This takes no arguments besides target, and any change lands in place.
            PInvoke.ImRect_Floor_internal((floatRect*)target);
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_IsInverted</pinvoke>
        /// </remarks>
        public static unsafe bool IsInverted(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // The native result is converted to bool with an explicit cast, like the other
            // predicates here.
            return ((bool)PInvoke.ImRect_IsInverted_internal((floatRect*)target));
        }
        
        /// <remarks>
        /// <pinvoke>igImRect_ToVec4</pinvoke>
        /// </remarks>
        public static unsafe float4 ToVec4(Ellatix.Pointers.Ptr<floatRect> target)
        {
            // The four components come back as one float4 by value.
            return PInvoke.ImRect_ToVec4_internal((floatRect*)target);
        }

        /// <summary>
        /// The class declares no members, so every PInvoke call in this file binds to a static
        /// member inherited from Ellatix.ImGuiApi.Internal.PInvoke.
        /// </summary>
        public abstract class PInvoke : Ellatix.ImGuiApi.Internal.PInvoke
        {
        }
    }
}
