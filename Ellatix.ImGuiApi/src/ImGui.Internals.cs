/*
 * Exposes internal functions of the native ImGui library as static C# methods on the nested
 * Internal class, each forwarding its arguments to a matching PInvoke entry point and converting
 * the result back. Wrapper pointer types such as ImGuiContextPtr, ImGuiWindowPtr and
 * ImGuiDockNodePtr are cast to raw native pointers going in, and native pointer results are cast
 * back to wrapper types coming out. Native boolean results are cast to bool, and bool arguments
 * are narrowed to Bool8 before the call. Arguments passed by in, ref or out reference are pinned
 * with fixed while the native call runs, so the runtime cannot move them as native code reads or
 * writes through the pointer. No state is kept on the managed side, so any call-order rules are
 * enforced only by the native library.
 */
using System.Runtime.CompilerServices;

using Ellatix.Numerics;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Strings;

using Ellatix.ImGuiApi.Internal;

namespace Ellatix.ImGuiApi;

public abstract partial class ImGui {
   public abstract partial class Internal : ImGui {
      #region Keyboard/Gamepad Navigation
      /// <summary>
      /// The key classification predicates from here through IsLRModKey share one shape: the
      /// ImGuiKey is passed by value and the native result is cast to bool. AggressiveInlining lets
      /// the JIT fold each one-line forwarder into its caller, leaving essentially just the native
      /// call.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsNamedKeyOrMod(ImGuiKey key) => (bool)PInvoke.IsNamedKeyOrMod_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsLegacyKey(ImGuiKey key) => (bool)PInvoke.IsLegacyKey_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsKeyboardKey(ImGuiKey key) => (bool)PInvoke.IsKeyboardKey_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsGamepadKey(ImGuiKey key) => (bool)PInvoke.IsGamepadKey_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseKey(ImGuiKey key) => (bool)PInvoke.IsMouseKey_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsAliasKey(ImGuiKey key) => (bool)PInvoke.IsAliasKey_internal(key);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsLRModKey(ImGuiKey key) => (bool)PInvoke.IsLRModKey_internal(key);
      /// <summary>
      /// The chord is passed and returned by value, so nothing is adjusted in place; callers must
      /// use the returned chord for the adjusted result to take effect.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiKeyChord FixupKeyChord(ImGuiKeyChord keyChord) => PInvoke.FixupKeyChord_internal(keyChord);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiKey ConvertSingleModFlagToKey(ImGuiKey key) => PInvoke.ConvertSingleModFlagToKey_internal(key);
      /// <summary>
      /// The two GetKeyData overloads map to separately suffixed native entry points (_0 and _1)
      /// because C# overloads cannot share one PInvoke name here. This overload reads from the
      /// context the caller supplies. No null check is made on either the argument or the returned
      /// pointer.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiKeyDataPtr GetKeyData(ImGuiContextPtr ctx, ImGuiKey key) => (ImGuiKeyDataPtr)PInvoke.GetKeyData_internal_0((ImGuiContext*)ctx, key);
      /// <summary>
      /// Passes no context argument, so the choice of which context to read is made by the native
      /// function, not by this wrapper.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiKeyDataPtr GetKeyData(ImGuiKey key) => (ImGuiKeyDataPtr)PInvoke.GetKeyData_internal_1(key);
      /// <summary>
      /// Returns the raw native pointer to the name bytes as Ptr&lt;byte&gt;; no managed string is
      /// built, so callers must decode the bytes themselves.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe Ptr<byte> GetKeyChordName(ImGuiKeyChord keyChord) => (Ptr<byte>)PInvoke.GetKeyChordName_internal(keyChord);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiKey MouseButtonToKey(ImGuiMouseButton button) => PInvoke.MouseButtonToKey_internal(button);
      /// <summary>
      /// lockThreshold defaults to -1.0f and is forwarded unchanged; any special handling of that
      /// value happens on the native side.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseDragPastThreshold(ImGuiMouseButton button, float lockThreshold = -1.0f) => (bool)PInvoke.IsMouseDragPastThreshold_internal(button, lockThreshold);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 GetKeyMagnitude2d(ImGuiKey keyLeft, ImGuiKey keyRight, ImGuiKey keyUp, ImGuiKey keyDown) => PInvoke.GetKeyMagnitude2d_internal(keyLeft, keyRight, keyUp, keyDown);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static float GetNavTweakPressedAmount(ImGuiAxis axis) => PInvoke.GetNavTweakPressedAmount_internal(axis);
      /// <summary>
      /// All four timing values go through untouched and the native call computes the repeat count,
      /// so this wrapper adds no rounding or clamping of its own.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static int CalcTypematicRepeatAmount(float t0, float t1, float repeatDelay, float repeatRate) => PInvoke.CalcTypematicRepeatAmount_internal(t0, t1, repeatDelay, repeatRate);
      /// <summary>
      /// repeatDelay and repeatRate are output slots that native code writes into. Unlike the in
      /// parameters elsewhere in this class, they are not pinned here, so the caller must supply
      /// pointers to storage that stays valid and unmoved for the whole call.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void GetTypematicRepeatRate(ImGuiInputFlags flags, Ptr<float> repeatDelay, Ptr<float> repeatRate) => PInvoke.GetTypematicRepeatRate_internal(flags, (float*)repeatDelay, (float*)repeatRate);
      /// <summary>
      /// The in modifier passes the float2 by readonly reference. Because that reference may point
      /// into a movable object, fixed pins it before its address is handed to native code, and the
      /// pin is released once the block exits.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void TeleportMousePos(in float2 pos) { fixed (float2* posPtr = &pos) { PInvoke.TeleportMousePos_internal(posPtr); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void SetActiveIdUsingAllKeyboardKeys() => PInvoke.SetActiveIdUsingAllKeyboardKeys_internal();
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsActiveIdUsingNavDir(ImGuiDir dir) => (bool)PInvoke.IsActiveIdUsingNavDir_internal(dir);
      #endregion

      #region Inputs
      /// <summary>
      /// The ownership queries and setters in this region take an ImGuiID owner and forward it
      /// untouched; any validation of owner ids happens natively.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiID GetKeyOwner(ImGuiKey key) => PInvoke.GetKeyOwner_internal(key);
      /// <summary>
      /// When flags are omitted, ImGuiInputFlags.None is forwarded. The same default applies to
      /// SetKeyOwnersForKeyChord below.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void SetKeyOwner(ImGuiKey key, ImGuiID ownerId, ImGuiInputFlags flags = ImGuiInputFlags.None) => PInvoke.SetKeyOwner_internal(key, ownerId, flags);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void SetKeyOwnersForKeyChord(ImGuiKeyChord key, ImGuiID ownerId, ImGuiInputFlags flags = ImGuiInputFlags.None) => PInvoke.SetKeyOwnersForKeyChord_internal(key, ownerId, flags);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void SetItemKeyOwner(ImGuiKey key, ImGuiInputFlags flags) => PInvoke.SetItemKeyOwner_internal(key, flags);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool TestKeyOwner(ImGuiKey key, ImGuiID ownerId) => (bool)PInvoke.TestKeyOwner_internal(key, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiKeyOwnerDataPtr GetKeyOwnerData(ImGuiContextPtr ctx, ImGuiKey key) => (ImGuiKeyOwnerDataPtr)PInvoke.GetKeyOwnerData_internal((ImGuiContext*)ctx, key);
      /// <summary>
      /// IsKeyDown, IsKeyReleased, IsMouseDown, IsMouseReleased and IsMouseDoubleClicked require
      /// ownerId explicitly. The variants that also take flags make ownerId optional, and when it
      /// is omitted they forward default(ImGuiID).
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsKeyDown(ImGuiKey key, ImGuiID ownerId) => (bool)PInvoke.IsKeyDown_internal(key, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsKeyPressed(ImGuiKey key, ImGuiInputFlags flags, ImGuiID ownerId = default) => (bool)PInvoke.IsKeyPressed_internal(key, flags, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsKeyReleased(ImGuiKey key, ImGuiID ownerId) => (bool)PInvoke.IsKeyReleased_internal(key, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsKeyChordPressed(ImGuiKeyChord keyChord, ImGuiInputFlags flags, ImGuiID ownerId = default) => (bool)PInvoke.IsKeyChordPressed_internal(keyChord, flags, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseDown(ImGuiMouseButton button, ImGuiID ownerId) => (bool)PInvoke.IsMouseDown_internal(button, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseClicked(ImGuiMouseButton button, ImGuiInputFlags flags, ImGuiID ownerId = default) => (bool)PInvoke.IsMouseClicked_internal(button, flags, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseReleased(ImGuiMouseButton button, ImGuiID ownerId) => (bool)PInvoke.IsMouseReleased_internal(button, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsMouseDoubleClicked(ImGuiMouseButton button, ImGuiID ownerId) => (bool)PInvoke.IsMouseDoubleClicked_internal(button, ownerId);
      /// <summary>
      /// Shortcut, SetShortcutRouting and TestShortcutRouting forward the chord and owner id as
      /// given and turn the native result into bool. None of them takes a context pointer.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool Shortcut(ImGuiKeyChord keyChord, ImGuiInputFlags flags, ImGuiID ownerId) => (bool)PInvoke.Shortcut_internal(keyChord, flags, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool SetShortcutRouting(ImGuiKeyChord keyChord, ImGuiInputFlags flags, ImGuiID ownerId) => (bool)PInvoke.SetShortcutRouting_internal(keyChord, flags, ownerId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool TestShortcutRouting(ImGuiKeyChord keyChord, ImGuiID ownerId) => (bool)PInvoke.TestShortcutRouting_internal(keyChord, ownerId);
      /// <summary>
      /// The routing data comes back as a native pointer cast straight to the wrapper type, with no
      /// null check made here.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiKeyRoutingDataPtr GetShortcutRoutingData(ImGuiKeyChord keyChord) => (ImGuiKeyRoutingDataPtr)PInvoke.GetShortcutRoutingData_internal(keyChord);
      #endregion

      #region Docking
      /// <summary>
      /// Every context-level docking call from here to DockContextFindNodeByID casts the caller's
      /// ImGuiContextPtr to ImGuiContext*, so operations act on whichever context the caller
      /// passes, not on one chosen by this wrapper.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextInitialize(ImGuiContextPtr ctx) => PInvoke.DockContextInitialize_internal((ImGuiContext*)ctx);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextShutdown(ImGuiContextPtr ctx) => PInvoke.DockContextShutdown_internal((ImGuiContext*)ctx);
      /// <summary>
      /// clearSettingsRefs is explicitly narrowed to Bool8 because the native signature takes that
      /// interop boolean rather than a managed bool.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextClearNodes(ImGuiContextPtr ctx, ImGuiID rootId, bool clearSettingsRefs) => PInvoke.DockContextClearNodes_internal((ImGuiContext*)ctx, rootId, (Bool8)clearSettingsRefs);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextRebuildNodes(ImGuiContextPtr ctx) => PInvoke.DockContextRebuildNodes_internal((ImGuiContext*)ctx);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextNewFrameUpdateUndocking(ImGuiContextPtr ctx) => PInvoke.DockContextNewFrameUpdateUndocking_internal((ImGuiContext*)ctx);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextNewFrameUpdateDocking(ImGuiContextPtr ctx) => PInvoke.DockContextNewFrameUpdateDocking_internal((ImGuiContext*)ctx);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextEndFrame(ImGuiContextPtr ctx) => PInvoke.DockContextEndFrame_internal((ImGuiContext*)ctx);
      /// <summary>
      /// Returns the new node id produced natively; this wrapper does not track or reserve ids
      /// itself.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiID DockContextGenNodeID(ImGuiContextPtr ctx) => PInvoke.DockContextGenNodeID_internal((ImGuiContext*)ctx);
      /// <summary>
      /// Four pointers and three split parameters are forwarded in declaration order; splitRatio is
      /// not range-checked here, and splitOuter is narrowed to Bool8.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextQueueDock(ImGuiContextPtr ctx, ImGuiWindowPtr target, ImGuiDockNodePtr targetNode, ImGuiWindowPtr payload, ImGuiDir splitDir, float splitRatio, bool splitOuter) => PInvoke.DockContextQueueDock_internal((ImGuiContext*)ctx, (ImGuiWindow*)target, (ImGuiDockNode*)targetNode, (ImGuiWindow*)payload, splitDir, splitRatio, (Bool8)splitOuter);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextQueueUndockWindow(ImGuiContextPtr ctx, ImGuiWindowPtr window) => PInvoke.DockContextQueueUndockWindow_internal((ImGuiContext*)ctx, (ImGuiWindow*)window);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextQueueUndockNode(ImGuiContextPtr ctx, ImGuiDockNodePtr node) => PInvoke.DockContextQueueUndockNode_internal((ImGuiContext*)ctx, (ImGuiDockNode*)node);
      /// <summary>
      /// clearPersistentDockingRef defaults to true, so callers who omit it get the true value
      /// narrowed to Bool8.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextProcessUndockWindow(ImGuiContextPtr ctx, ImGuiWindowPtr window, bool clearPersistentDockingRef = true) => PInvoke.DockContextProcessUndockWindow_internal((ImGuiContext*)ctx, (ImGuiWindow*)window, (Bool8)clearPersistentDockingRef);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockContextProcessUndockNode(ImGuiContextPtr ctx, ImGuiDockNodePtr node) => PInvoke.DockContextProcessUndockNode_internal((ImGuiContext*)ctx, (ImGuiDockNode*)node);
      /// <summary>
      /// Taking &amp;outPos inside fixed counts as definite assignment under C# rules, so the
      /// method compiles without any managed write to outPos. The value the caller sees is whatever
      /// native code stores through outPosPtr, and the bool result is returned from inside the
      /// fixed block so the pin lasts until the call has finished.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool DockContextCalcDropPosForDocking(ImGuiWindowPtr target, ImGuiDockNodePtr targetNode, ImGuiWindowPtr payloadWindow, ImGuiDockNodePtr payloadNode, ImGuiDir splitDir, bool splitOuter, out float2 outPos) { fixed (float2* outPosPtr = &outPos) { return (bool)PInvoke.DockContextCalcDropPosForDocking_internal((ImGuiWindow*)target, (ImGuiDockNode*)targetNode, (ImGuiWindow*)payloadWindow, (ImGuiDockNode*)payloadNode, splitDir, (Bool8)splitOuter, outPosPtr); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiDockNodePtr DockContextFindNodeByID(ImGuiContextPtr ctx, ImGuiID id) => (ImGuiDockNodePtr)PInvoke.DockContextFindNodeByID_internal((ImGuiContext*)ctx, id);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockNodeWindowMenuHandler_Default(ImGuiContextPtr ctx, ImGuiDockNodePtr node, ImGuiTabBarPtr tabBar) => PInvoke.DockNodeWindowMenuHandler_Default_internal((ImGuiContext*)ctx, (ImGuiDockNode*)node, (ImGuiTabBar*)tabBar);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool DockNodeBeginAmendTabBar(ImGuiDockNodePtr node) => (bool)PInvoke.DockNodeBeginAmendTabBar_internal((ImGuiDockNode*)node);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockNodeEndAmendTabBar() => PInvoke.DockNodeEndAmendTabBar_internal();
      /// <summary>
      /// The hierarchy helpers from here to DockNodeGetWindowMenuButtonId cast the node wrapper to
      /// ImGuiDockNode* and return the native result directly, adding no null handling.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiDockNodePtr DockNodeGetRootNode(ImGuiDockNodePtr node) => (ImGuiDockNodePtr)PInvoke.DockNodeGetRootNode_internal((ImGuiDockNode*)node);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool DockNodeIsInHierarchyOf(ImGuiDockNodePtr node, ImGuiDockNodePtr parent) => (bool)PInvoke.DockNodeIsInHierarchyOf_internal((ImGuiDockNode*)node, (ImGuiDockNode*)parent);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe int DockNodeGetDepth(ImGuiDockNodePtr node) => PInvoke.DockNodeGetDepth_internal((ImGuiDockNode*)node);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiID DockNodeGetWindowMenuButtonId(ImGuiDockNodePtr node) => PInvoke.DockNodeGetWindowMenuButtonId_internal((ImGuiDockNode*)node);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiDockNodePtr GetWindowDockNode() => (ImGuiDockNodePtr)PInvoke.GetWindowDockNode_internal();
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool GetWindowAlwaysWantOwnTabBar(ImGuiWindowPtr window) => (bool)PInvoke.GetWindowAlwaysWantOwnTabBar_internal((ImGuiWindow*)window);
      /// <summary>
      /// Pins the caller's bool and reinterprets its address as Bool8*, so native code reads and
      /// writes the open flag in the caller's own variable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void BeginDocked(ImGuiWindowPtr window, ref bool pOpen) { fixed (bool* pOpenPtr = &pOpen) { PInvoke.BeginDocked_internal((ImGuiWindow*)window, (Bool8*)pOpenPtr); } }
      /// <summary>
      /// Uses the same native entry point but passes null for the open flag, for callers that have
      /// no flag to share.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void BeginDocked(ImGuiWindowPtr window) { PInvoke.BeginDocked_internal((ImGuiWindow*)window, null); }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void BeginDockableDragDropSource(ImGuiWindowPtr window) => PInvoke.BeginDockableDragDropSource_internal((ImGuiWindow*)window);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void BeginDockableDragDropTarget(ImGuiWindowPtr window) => PInvoke.BeginDockableDragDropTarget_internal((ImGuiWindow*)window);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void SetWindowDock(ImGuiWindowPtr window, ImGuiID dockId, ImGuiCond cond) => PInvoke.SetWindowDock_internal((ImGuiWindow*)window, dockId, cond);
      /// <summary>
      /// GetPinnableReference yields a reference to the string's first byte; fixed pins it and
      /// passes it as byte*, so the string storage cannot move while native code reads the name.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockBuilderDockWindow(ImString windowName, ImGuiID nodeId) { fixed (byte* windowNamePtr = &windowName.GetPinnableReference()) { PInvoke.DockBuilderDockWindow_internal(windowNamePtr, nodeId); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiDockNodePtr DockBuilderGetNode(ImGuiID nodeId) => (ImGuiDockNodePtr)PInvoke.DockBuilderGetNode_internal(nodeId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiDockNodePtr DockBuilderGetCentralNode(ImGuiID nodeId) => (ImGuiDockNodePtr)PInvoke.DockBuilderGetCentralNode_internal(nodeId);
      /// <summary>
      /// Both parameters are optional: nodeId forwards default(ImGuiID) and flags forwards None
      /// when omitted. The id returned by the native call is handed back unchanged.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiID DockBuilderAddNode(ImGuiID nodeId = default, ImGuiDockNodeFlags flags = ImGuiDockNodeFlags.None) => PInvoke.DockBuilderAddNode_internal(nodeId, flags);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderRemoveNode(ImGuiID nodeId) => PInvoke.DockBuilderRemoveNode_internal(nodeId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderRemoveNodeDockedWindows(ImGuiID nodeId, bool clearSettingsRefs = true) => PInvoke.DockBuilderRemoveNodeDockedWindows_internal(nodeId, (Bool8)clearSettingsRefs);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderRemoveNodeChildNodes(ImGuiID nodeId) => PInvoke.DockBuilderRemoveNodeChildNodes_internal(nodeId);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderSetNodePos(ImGuiID nodeId, float2 pos) => PInvoke.DockBuilderSetNodePos_internal(nodeId, pos);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderSetNodeSize(ImGuiID nodeId, float2 size) => PInvoke.DockBuilderSetNodeSize_internal(nodeId, size);
      /// <summary>
      /// Both out ids are pinned in one fixed statement, and, as with
      /// DockContextCalcDropPosForDocking, their final values are whatever native code writes
      /// through the two pointers. sizeRatioForNodeAtDir is forwarded without range checks, and the
      /// method's own return value is the ImGuiID from the native call.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiID DockBuilderSplitNode(ImGuiID nodeId, ImGuiDir splitDir, float sizeRatioForNodeAtDir, out ImGuiID outIdAtDir, out ImGuiID outIdAtOppositeDir) { fixed (ImGuiID* outIdAtDirPtr = &outIdAtDir, outIdAtOppositeDirPtr = &outIdAtOppositeDir) { return PInvoke.DockBuilderSplitNode_internal(nodeId, splitDir, sizeRatioForNodeAtDir, outIdAtDirPtr, outIdAtOppositeDirPtr); } }
      /// <summary>
      /// inWindowRemapPairs is cast to a native vector pointer without pinning, so the caller must
      /// keep the vector it points at valid and unmoved during the call.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockBuilderCopyDockSpace(ImGuiID srcDockspaceId, ImGuiID dstDockspaceId, Ptr<ImVector<Ptr<byte>>> inWindowRemapPairs) => PInvoke.DockBuilderCopyDockSpace_internal(srcDockspaceId, dstDockspaceId, (ImVector<Ptr<byte>>*)inWindowRemapPairs);
      /// <summary>
      /// The whole ImVector&lt;uint&gt; struct behind outNodeRemapPairs is pinned and its address
      /// passed, so native code fills the caller's vector header directly.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockBuilderCopyNode(ImGuiID srcNodeId, ImGuiID dstNodeId, out ImVector<uint> outNodeRemapPairs) { fixed (ImVector<uint>* outNodeRemapPairsPtr = &outNodeRemapPairs) { PInvoke.DockBuilderCopyNode_internal(srcNodeId, dstNodeId, outNodeRemapPairsPtr); } }
      /// <summary>
      /// Both strings are pinned in a single fixed statement. The declaration order inside fixed
      /// does not matter, and the native call still receives the source name first and the
      /// destination name second, matching the parameter order.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void DockBuilderCopyWindowSettings(ImString srcName, ImString dstName) { fixed (byte* dstNamePtr = &dstName.GetPinnableReference(), srcNamePtr = &srcName.GetPinnableReference()) { PInvoke.DockBuilderCopyWindowSettings_internal(srcNamePtr, dstNamePtr); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void DockBuilderFinish(ImGuiID nodeId) => PInvoke.DockBuilderFinish_internal(nodeId);
      #endregion

      #region Focus
      /// <summary>
      /// The focus-scope wrappers keep no stack or count of their own, so balancing each
      /// PushFocusScope with a PopFocusScope is left entirely to callers and native code.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void PushFocusScope(ImGuiID id) => PInvoke.PushFocusScope_internal(id);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void PopFocusScope() => PInvoke.PopFocusScope_internal();
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ImGuiID GetCurrentFocusScope() => PInvoke.GetCurrentFocusScope_internal();
      #endregion

      #region Drag and Drop
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsDragDropActive() => (bool)PInvoke.IsDragDropActive_internal();
      /// <summary>
      /// bb is pinned for the duration of the call in the same way as other in-passed structs. The
      /// id and the rectangle pointer are forwarded as-is, and the native result is cast to bool.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool BeginDragDropTargetCustom(in floatRect bb, ImGuiID id) { fixed (floatRect* bbPtr = &bb) { return (bool)PInvoke.BeginDragDropTargetCustom_internal(bbPtr, id); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void ClearDragDrop() => PInvoke.ClearDragDrop_internal();
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool IsDragDropPayloadBeingAccepted() => (bool)PInvoke.IsDragDropPayloadBeingAccepted_internal();
      /// <summary>
      /// Both rectangles are pinned in one fixed statement, and the native call receives bb first
      /// and the clip rectangle second, whatever order the fixed declarations use.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void RenderDragDropTargetRect(in floatRect bb, in floatRect itemClipRect) { fixed (floatRect* itemClipRectPtr = &itemClipRect, bbPtr = &bb) { PInvoke.RenderDragDropTargetRect_internal(bbPtr, itemClipRectPtr); } }
      #endregion

      #region Typing Select API
      /// <summary>
      /// flags default to None. The returned wrapper holds the native request pointer that callers
      /// pass into the TypingSelectFind* methods below.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiTypingSelectRequestPtr GetTypingSelectRequest(ImGuiTypingSelectFlags flags = ImGuiTypingSelectFlags.None) => (ImGuiTypingSelectRequestPtr)PInvoke.GetTypingSelectRequest_internal(flags);
      /// <summary>
      /// getItemNameFunc is a raw function address passed as nint without conversion. If it comes
      /// from a marshalled delegate, that delegate must stay reachable until the native call
      /// returns. userData is cast from Ptr to void* and forwarded as-is.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe int TypingSelectFindMatch(ImGuiTypingSelectRequestPtr req, int itemsCount, nint getItemNameFunc, Ptr userData, int navItemIdx) => PInvoke.TypingSelectFindMatch_internal((ImGuiTypingSelectRequest*)req, itemsCount, getItemNameFunc, (void*)userData, navItemIdx);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe int TypingSelectFindNextSingleCharMatch(ImGuiTypingSelectRequestPtr req, int itemsCount, nint getItemNameFunc, Ptr userData, int navItemIdx) => PInvoke.TypingSelectFindNextSingleCharMatch_internal((ImGuiTypingSelectRequest*)req, itemsCount, getItemNameFunc, (void*)userData, navItemIdx);
      /// <summary>
      /// Unlike the two methods above, this search takes no navItemIdx, so only the request, item
      /// count, name function and user data reach native code.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe int TypingSelectFindBestLeadingMatch(ImGuiTypingSelectRequestPtr req, int itemsCount, nint getItemNameFunc, Ptr userData) => PInvoke.TypingSelectFindBestLeadingMatch_internal((ImGuiTypingSelectRequest*)req, itemsCount, getItemNameFunc, (void*)userData);
      #endregion

      #region Multi-Select API
      /// <summary>
      /// scopeRect is pinned across the call, and window is cast to ImGuiWindow* without a null
      /// check; the native result is cast to bool.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe bool BeginBoxSelect(in floatRect scopeRect, ImGuiWindowPtr window, ImGuiID boxSelectId, ImGuiMultiSelectFlags msFlags) { fixed (floatRect* scopeRectPtr = &scopeRect) { return (bool)PInvoke.BeginBoxSelect_internal(scopeRectPtr, (ImGuiWindow*)window, boxSelectId, msFlags); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void EndBoxSelect(in floatRect scopeRect, ImGuiMultiSelectFlags msFlags) { fixed (floatRect* scopeRectPtr = &scopeRect) { PInvoke.EndBoxSelect_internal(scopeRectPtr, msFlags); } }
      /// <summary>
      /// pSelected is pinned and reinterpreted as Bool8*, so native code can update the caller's
      /// selection flag in place. pButtonFlags is only cast to a native pointer, not pinned, so its
      /// storage must already be stable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void MultiSelectItemHeader(ImGuiID id, ref bool pSelected, Ptr<ImGuiButtonFlags> pButtonFlags) { fixed (bool* pSelectedPtr = &pSelected) { PInvoke.MultiSelectItemHeader_internal(id, (Bool8*)pSelectedPtr, (ImGuiButtonFlags*)pButtonFlags); } }
      /// <summary>
      /// pPressed is cast through void* to Bool8* because Ptr&lt;bool&gt; is reinterpreted rather
      /// than converted. That storage is not pinned here, while pSelected is pinned as in
      /// MultiSelectItemHeader.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void MultiSelectItemFooter(ImGuiID id, ref bool pSelected, Ptr<bool> pPressed) { fixed (bool* pSelectedPtr = &pSelected) { PInvoke.MultiSelectItemFooter_internal(id, (Bool8*)pSelectedPtr, (Bool8*)(void*)pPressed); } }
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void MultiSelectAddSetAll(ImGuiMultiSelectTempDataPtr ms, bool selected) => PInvoke.MultiSelectAddSetAll_internal((ImGuiMultiSelectTempData*)ms, (Bool8)selected);
      /// <summary>
      /// rangeDir, firstItem and lastItem are forwarded unchanged, and selected is narrowed to
      /// Bool8; any ordering or direction checks happen natively.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void MultiSelectAddSetRange(ImGuiMultiSelectTempDataPtr ms, bool selected, int rangeDir, ulong firstItem, ulong lastItem) => PInvoke.MultiSelectAddSetRange_internal((ImGuiMultiSelectTempData*)ms, (Bool8)selected, rangeDir, firstItem, lastItem);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiBoxSelectStatePtr GetBoxSelectState(ImGuiID id) => (ImGuiBoxSelectStatePtr)PInvoke.GetBoxSelectState_internal(id);
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe ImGuiMultiSelectStatePtr GetMultiSelectState(ImGuiID id) => (ImGuiMultiSelectStatePtr)PInvoke.GetMultiSelectState_internal(id);
      #endregion

      #region Internal Columns API
      /// <summary>
      /// clipRect is pinned for the native call, while window is cast to ImGuiWindow* directly with
      /// no null check made here.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)] public static unsafe void SetWindowClipRectBeforeSetChannel(ImGuiWindowPtr window, in floatRect clipRect) { fixed (floatRect* clipRectPtr = &clipRect) { PInvoke.SetWindowClipRectBeforeSetChannel_internal((ImGuiWindow*)window, clipRectPtr); } }
      #endregion
   }
}
