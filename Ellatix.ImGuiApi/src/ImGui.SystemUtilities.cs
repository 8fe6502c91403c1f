/*
 * Exposes native ImGui functions as static C# methods: mouse queries, clipboard and ini settings,
 * debug helpers, allocator hooks, platform windows, combo, list box and plot widgets, and a nested
 * Internal class for windows, fonts and input. Each method converts managed arguments into what
 * the native signature expects and forwards them to PInvoke or InternalPInvoke. Strings are pinned
 * with fixed at their first byte for the call, and bools cross as Bool8. Pointer wrapper types are
 * cast to raw pointers. Delegates become function pointers for a single call. Two Combo overloads
 * build or commit a native string table and release it in a finally block.
 */
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;
using InternalPInvoke = Ellatix.ImGuiApi.Internal.PInvoke;

namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    #region Functions

    public static float2 GetMousePos() => PInvoke.GetMousePos();
    public static float2 GetMousePosOnOpeningCurrentPopup() => PInvoke.GetMousePosOnOpeningCurrentPopup();
    /// <summary>
    /// The default lockThreshold of -1.0f is forwarded as given; this wrapper does not interpret
    /// it. The native Bool8 result is cast back to bool.
    /// </summary>
    public static bool IsMouseDragging(ImGuiMouseButton button, float lockThreshold = -1.0f) => (bool)PInvoke.IsMouseDragging(button, lockThreshold);
    public static float2 GetMouseDragDelta(ImGuiMouseButton button = ImGuiMouseButton.Left, float lockThreshold = -1.0f) => PInvoke.GetMouseDragDelta(button, lockThreshold);
    public static void ResetMouseDragDelta(ImGuiMouseButton button = ImGuiMouseButton.Left) => PInvoke.ResetMouseDragDelta(button);
    public static ImGuiMouseCursor GetMouseCursor() => PInvoke.GetMouseCursor();
    public static void SetMouseCursor(ImGuiMouseCursor cursorType) => PInvoke.SetMouseCursor(cursorType);
    /// <summary>
    /// The managed bool is narrowed to Bool8 to match the one-byte bool in the native signature.
    /// </summary>
    public static void SetNextFrameWantCaptureMouse(bool wantCaptureMouse) => PInvoke.SetNextFrameWantCaptureMouse((Bool8)wantCaptureMouse);
    /// <summary>
    /// The native call returns a pointer to a terminated byte string, and GetNullTerminatedSpan
    /// finds its length by scanning for the zero byte before the span is cast to ImString.
    /// </summary>
    public static ImString GetClipboardText() => (ImString)Utf8.GetNullTerminatedSpan((Ptr<byte>)PInvoke.GetClipboardText());
    public static void SetClipboardText(ImString text)
    {
        // Only a pointer crosses to native code, with no length, so the text must be
        // zero-terminated at its pinnable reference; fixed keeps the bytes from moving while the
        // call runs.
        fixed (byte* ptr_116 = &text.GetPinnableReference()) { PInvoke.SetClipboardText(ptr_116); }
    }
    public static void LoadIniSettingsFromDisk(ImString iniFilename)
    {
        fixed (byte* ptr_117 = &iniFilename.GetPinnableReference()) { PInvoke.LoadIniSettingsFromDisk(ptr_117); }
    }
    public static void LoadIniSettingsFromMemory(ImString iniData)
    {
        // Unlike the disk variants, the byte length is passed explicitly as nuint, so the native
        // side does not depend on a terminator; an empty ImString passes length 0.
        fixed (byte* ptr_118 = &iniData.GetPinnableReference()) { PInvoke.LoadIniSettingsFromMemory(ptr_118, (nuint)iniData.Length); }
    }
    public static void SaveIniSettingsToDisk(ImString iniFilename)
    {
        fixed (byte* ptr_119 = &iniFilename.GetPinnableReference()) { PInvoke.SaveIniSettingsToDisk(ptr_119); }
    }
    public static ImString SaveIniSettingsToMemory()
    {
        // Starts at zero and is filled by the native call through the pointer below; the returned
        // buffer has exactly this many bytes.
        nuint outIniSize = 0;
        var __result0 = PInvoke.SaveIniSettingsToMemory(&outIniSize);
        // The span is built from the native pointer plus the reported size. For example, a
        // reported size of 120 gives a 120-byte span.
        return (ImString)new ReadOnlySpan<byte>(__result0, (int)outIniSize);
    }
    public static void DebugTextEncoding(ImString text)
    {
        fixed (byte* ptr_120 = &text.GetPinnableReference()) { PInvoke.DebugTextEncoding(ptr_120); }
    }
    public static void DebugFlashStyleColor(ImGuiCol idx) => PInvoke.DebugFlashStyleColor(idx);
    public static void DebugStartItemPicker() => PInvoke.DebugStartItemPicker();
    public static bool DebugCheckVersionAndDataLayout(ImString versionStr, nuint szIo, nuint szStyle, nuint szVec2, nuint szVec4, nuint szDrawvert, nuint szDrawidx)
    {
        // The caller passes the sizes of its own structs and index type, and ImGui checks them
        // against its compiled layout; the version string is pinned like other text arguments.
        fixed (byte* ptr_121 = &versionStr.GetPinnableReference()) { return (bool)PInvoke.DebugCheckVersionAndDataLayout(ptr_121, szIo, szStyle, szVec2, szVec4, szDrawvert, szDrawidx); }
    }
    public static void DebugLog(ImString text)
    {
        fixed (byte* ptr_122 = &text.GetPinnableReference()) { PInvoke.DebugLog(ptr_122); }
    }
    /// <summary>
    /// The delegates are converted with Marshal.GetFunctionPointerForDelegate. ImGui keeps using
    /// the installed allocator after this returns, so these pointers stay callable only while the
    /// caller keeps allocFunc and freeFunc reachable.
    /// </summary>
    public static void SetAllocatorFunctions(ImGuiMemAllocFunc allocFunc, ImGuiMemFreeFunc freeFunc, Ptr userData = default) => PInvoke.SetAllocatorFunctions(Marshal.GetFunctionPointerForDelegate(allocFunc), Marshal.GetFunctionPointerForDelegate(freeFunc), (void*)userData);
    /// <summary>
    /// Unmanaged Cdecl function pointers are passed straight through as nint, so no delegate is
    /// involved and nothing managed needs to stay alive. The alloc pointer takes a size and the
    /// user data and returns memory; the free pointer takes that memory and the user data.
    /// </summary>
    public static void SetAllocatorFunctions(delegate* unmanaged[Cdecl]<nuint, void*, void*> allocFunc, delegate* unmanaged[Cdecl]<void*, void*, void> freeFunc, Ptr userData = default) => PInvoke.SetAllocatorFunctions((nint)allocFunc, (nint)freeFunc, (void*)userData);
    public static void GetAllocatorFunctions(out ImGuiMemAllocFunc pAllocFunc, out ImGuiMemFreeFunc pFreeFunc, out nint pUserData)
    {
        // Both locals start at zero, so if the native call leaves one untouched it maps to a null
        // delegate below.
        nint allocFuncPtr = 0;
        nint freeFuncPtr = 0;
        // pUserData is pinned so the native call writes the user-data pointer directly into the
        // caller's variable.
        fixed (nint* ptr_123 = &pUserData) { PInvoke.GetAllocatorFunctions(&allocFuncPtr, &freeFuncPtr, (void**)ptr_123); }
        // A zero pointer yields null; any other value is wrapped as a delegate with
        // GetDelegateForFunctionPointer, even if it was never created from a managed delegate.
        pAllocFunc = allocFuncPtr == 0 ? null : Marshal.GetDelegateForFunctionPointer<ImGuiMemAllocFunc>(allocFuncPtr);
        pFreeFunc = freeFuncPtr == 0 ? null : Marshal.GetDelegateForFunctionPointer<ImGuiMemFreeFunc>(freeFuncPtr);
    }
    /// <summary>
    /// Memory obtained here goes through ImGui's current allocator and is meant to be released with
    /// MemFree.
    /// </summary>
    public static Ptr MemAlloc(nuint size) => PInvoke.MemAlloc(size);
    public static void MemFree(Ptr ptr) => PInvoke.MemFree((void*)ptr);
    public static void UpdatePlatformWindows() => PInvoke.UpdatePlatformWindows();
    /// <summary>
    /// Default Ptr arguments are zero and reach native code as null render arguments.
    /// </summary>
    public static void RenderPlatformWindowsDefault(Ptr platformRenderArg = default, Ptr rendererRenderArg = default) => PInvoke.RenderPlatformWindowsDefault((void*)platformRenderArg, (void*)rendererRenderArg);
    public static void DestroyPlatformWindows() => PInvoke.DestroyPlatformWindows();
    public static ImGuiViewportPtr FindViewportByID(ImGuiID id) => PInvoke.FindViewportByID(id);
    public static ImGuiViewportPtr FindViewportByPlatformHandle(Ptr platformHandle) => PInvoke.FindViewportByPlatformHandle((void*)platformHandle);
    public static bool Combo(ImString label, ref int currentItem, ReadOnlySpan<Ptr<byte>> items, int popupMaxHeightInItems = -1)
    {
        // Each span element points to one zero-terminated label, and the pinned span is
        // reinterpreted as the byte** table the native Combo expects, with items.Length as the
        // count.
        fixed (Ptr<byte>* ptr_items = &items.GetPinnableReference())
        {
            // Pinning currentItem lets the native call write the selected index straight back into
            // the caller's variable.
            fixed (int* ptr_currentItem = &currentItem)
            {
                fixed (byte* ptr_label = &label.GetPinnableReference()) { return (bool)PInvoke.Combo_0(ptr_label, ptr_currentItem, (byte**)ptr_items, items.Length, popupMaxHeightInItems); }
            }
        }
    }
    /// <summary>
    /// The items array is disposed in the finally block on every path, including when the native
    /// call throws. The caller must not use items after this call.
    /// </summary>
    /// <summary>
    /// The first count labels are copied once into one NUL-separated native block for the call.
    /// </summary>
    public static bool Combo(ImString label, ref int currentItem, string[] labels, int count, int popupMaxHeightInItems = -1)
    {
        // Sums the UTF-8 length of each label plus one byte for its terminator. For example, "ab"
        // and "é" give 2+1 + 2+1 = 6. A count larger than labels.Length throws
        // IndexOutOfRangeException, and a null label makes GetByteCount throw, in both cases
        // before any native memory is allocated.
        int total = 0;
        for (int i = 0; i < count; i++)
            total += System.Text.Encoding.UTF8.GetByteCount(labels[i]) + 1;

        // Math.Max keeps both allocations non-zero when count is 0. In that case a one-byte block
        // and a one-slot table are allocated and never written.
        byte* block = (byte*)NativeMemory.Alloc((nuint)Math.Max(total, 1));
        byte** table = (byte**)NativeMemory.Alloc((nuint)(Math.Max(count, 1) * sizeof(byte*)));
        try
        {
            // offset walks through the block. Tracing "ab","é": table[0]=block+0 with bytes 0–1
            // written and block[2]=0, so offset is 3; table[1]=block+3 with bytes 3–4 written and
            // block[5]=0, so offset ends at 6, equal to total.
            int offset = 0;
            for (int i = 0; i < count; i++)
            {
                table[i] = block + offset;
                // The destination span is limited to total - offset, so each encoding stays within
                // the bytes counted earlier for the remaining labels.
                offset += System.Text.Encoding.UTF8.GetBytes(labels[i], new Span<byte>(block + offset, total - offset));
                block[offset++] = 0;
            }

            // Only currentItem and label need pinning here; the block and table live in native
            // memory that the GC never moves.
            fixed (int* ptr_currentItem = &currentItem)
            fixed (byte* ptr_label = &label.GetPinnableReference())
                return (bool)PInvoke.Combo_0(ptr_label, ptr_currentItem, table, count, popupMaxHeightInItems);
        }
        finally
        {
            // Both native buffers are freed on every exit, including when the native call throws.
            // The string table therefore must not be used after Combo returns.
            NativeMemory.Free(table);
            NativeMemory.Free(block);
        }
    }
    public static bool Combo(ImString label, ref int currentItem, RefString8Array items, int popupMaxHeightInItems = -1)
    {
        try
        {
            // The RefString8Array is pinned and CommitFixedRegion turns the pinned region into the
            // byte** table for the native call; its Length is narrowed to int for the count.
            fixed (byte* ptr_items = &items.GetPinnableReference())
            {
                fixed (int* ptr_currentItem = &currentItem)
                {
                    fixed (byte* ptr_label = &label.GetPinnableReference()) { return (bool)PInvoke.Combo_0(ptr_label, ptr_currentItem, items.CommitFixedRegion(ptr_items), (int)items.Length, popupMaxHeightInItems); }
                }
            }
        }
        finally
        {
            // Disposal runs here on return and on exception alike, so the array is consumed by
            // this overload.
            items.Dispose();
        }
    }
    /// <summary>
    /// The getter is converted to a function pointer for this call only. ImGui invokes it while the
    /// call runs, and GC.KeepAlive after the call keeps the delegate reachable until then.
    /// </summary>
    public static bool Combo(ImString label, ref int currentItem, ComboGetter getter, nint userData, int itemsCount, int popupMaxHeightInItems = -1)
    {
        fixed (int* ptr_125 = &currentItem)
        {
            // userData is passed through unchanged as void* for the getter to interpret, and
            // itemsCount tells ImGui how many indices it may request. The result is stored first
            // so that GC.KeepAlive comes after the native call.
            fixed (byte* ptr_124 = &label.GetPinnableReference()) { var __result = (bool)PInvoke.Combo_2(ptr_124, ptr_125, Marshal.GetFunctionPointerForDelegate(getter), (void*)userData, itemsCount, popupMaxHeightInItems); GC.KeepAlive(getter); return __result; }
        }
    }
    public static bool ListBox(ImString label, ref int currentItem, ReadOnlySpan<Ptr<byte>> items, int heightInItems = -1)
    {
        fixed (Ptr<byte>* ptr_items = &items.GetPinnableReference())
        {
            fixed (int* ptr_currentItem = &currentItem)
            {
                // Uses the same pointer-table convention as the span Combo overload; heightInItems
                // defaults to -1 and is forwarded unchanged.
                fixed (byte* ptr_label = &label.GetPinnableReference()) { return (bool)PInvoke.ListBox_0(ptr_label, ptr_currentItem, (byte**)ptr_items, items.Length, heightInItems); }
            }
        }
    }
    public static bool ListBox(ImString label, ref int currentItem, RefString8Array items, int heightInItems = -1)
    {
        try
        {
            fixed (byte* ptr_items = &items.GetPinnableReference())
            {
                fixed (int* ptr_currentItem = &currentItem)
                {
                    // CommitFixedRegion produces the byte** table from the pinned array, as in the
                    // matching Combo overload.
                    fixed (byte* ptr_label = &label.GetPinnableReference()) { return (bool)PInvoke.ListBox_0(ptr_label, ptr_currentItem, items.CommitFixedRegion(ptr_items), (int)items.Length, heightInItems); }
                }
            }
        }
        finally
        {
            // Disposal on every path means the caller cannot reuse items after the call.
            items.Dispose();
        }
    }
    /// <summary>
    /// GC.KeepAlive after the call keeps the getter delegate reachable for the duration of the
    /// native call, which is when ImGui invokes it.
    /// </summary>
    public static bool ListBox(ImString label, ref int currentItem, ListBoxGetter getter, nint userData, int itemsCount, int heightInItems = -1)
    {
        fixed (int* ptr_127 = &currentItem)
        {
            // The delegate's function pointer is valid only while getter is reachable; storing the
            // result first places the KeepAlive after the native call.
            fixed (byte* ptr_126 = &label.GetPinnableReference()) { var __result = (bool)PInvoke.ListBox_1(ptr_126, ptr_127, Marshal.GetFunctionPointerForDelegate(getter), (void*)userData, itemsCount, heightInItems); GC.KeepAlive(getter); return __result; }
        }
    }
    public static void PlotLines(ImString label, PlotLinesValuesGetter valuesGetter, nint data, int valuesCount, int valuesOffset = 0, ImString overlayText = default, float scaleMin = float.MaxValue, float scaleMax = float.MaxValue, float2? graphSize = null)
    {
        // A struct default can't be a non-constant expression, so graphSize is nullable and null
        // becomes (0,0).
        float2 defaultGraphSize6 = graphSize ?? new float2(0.0f, 0.0f);
        fixed (byte* ptr_128 = &overlayText.GetPinnableReference())
        {
            // float.MaxValue is ImGui's FLT_MAX marker for scale limits to be computed from the
            // values, and valuesOffset is forwarded unchanged. GC.KeepAlive follows the call
            // because ImGui invokes valuesGetter during it.
            fixed (byte* ptr_129 = &label.GetPinnableReference()) { PInvoke.PlotLines_1(ptr_129, Marshal.GetFunctionPointerForDelegate(valuesGetter), (void*)data, valuesCount, valuesOffset, ptr_128, scaleMin, scaleMax, defaultGraphSize6); GC.KeepAlive(valuesGetter); }
        }
    }
    public static void PlotHistogram(ImString label, PlotHistogramValuesGetter valuesGetter, nint data, int valuesCount, int valuesOffset = 0, ImString overlayText = default, float scaleMin = float.MaxValue, float scaleMax = float.MaxValue, float2? graphSize = null)
    {
        // Null graphSize becomes (0,0), as in PlotLines.
        float2 defaultGraphSize7 = graphSize ?? new float2(0.0f, 0.0f);
        fixed (byte* ptr_130 = &overlayText.GetPinnableReference())
        {
            // Same pinning and KeepAlive order as PlotLines, routed to the histogram entry point.
            fixed (byte* ptr_131 = &label.GetPinnableReference()) { PInvoke.PlotHistogram_1(ptr_131, Marshal.GetFunctionPointerForDelegate(valuesGetter), (void*)data, valuesCount, valuesOffset, ptr_130, scaleMin, scaleMax, defaultGraphSize7); GC.KeepAlive(valuesGetter); }
        }
    }
    #endregion

    #region Variants
    /// <summary>
    /// Forwards to TextUnformatted with a null end pointer, so the native side reads up to the
    /// terminator and never treats the text as a format string; a '%' is printed literally.
    /// </summary>
    public static void Text(ImString text) { fixed (byte* ptr_132 = &text.GetPinnableReference()) { PInvoke.TextUnformatted(ptr_132, null); } }
    #endregion

    #region Helpers

    /// <summary>Throws an exception if <paramref name="condition"/> is <c>false</c>.</summary>
    public static void Assert(bool condition, string? message = null)
    {
        // This check is ordinary code with no conditional attribute, so it runs in every build
        // configuration.
        if (!condition)
        {
            // When message is null, the fixed text "Assertion failed" is used.
            throw new ImException(message ?? "Assertion failed");
        }
    }

    #endregion

    #region Internals

    public abstract partial class Internal : ImGui
    {
        /// <summary>
        /// Takes an explicit context pointer rather than the current one, so this can be called for
        /// a context that is not active.
        /// </summary>
        public static ImGuiIOPtr GetIO(ImGuiContextPtr ctx) => InternalPInvoke.GetIO_internal((ImGuiContext*)ctx);
        public static ImGuiPlatformIOPtr GetPlatformIO(ImGuiContextPtr ctx) => InternalPInvoke.GetPlatformIO_internal((ImGuiContext*)ctx);
        public static ImGuiWindowPtr GetCurrentWindowRead() => InternalPInvoke.GetCurrentWindowRead_internal();
        public static ImGuiWindowPtr GetCurrentWindow() => InternalPInvoke.GetCurrentWindow_internal();
        public static ImGuiWindowPtr FindWindowByID(ImGuiID id) => InternalPInvoke.FindWindowByID_internal(id);
        public static ImGuiWindowPtr FindWindowByName(ImString name)
        {
            fixed (byte* ptr_133 = &name.GetPinnableReference()) { return InternalPInvoke.FindWindowByName_internal(ptr_133); }
        }
        public static void UpdateWindowParentAndRootLinks(ImGuiWindowPtr window, ImGuiWindowFlags flags, ImGuiWindowPtr parentWindow) => InternalPInvoke.UpdateWindowParentAndRootLinks_internal((ImGuiWindow*)window, flags, (ImGuiWindow*)parentWindow);
        public static void UpdateWindowSkipRefresh(ImGuiWindowPtr window) => InternalPInvoke.UpdateWindowSkipRefresh_internal((ImGuiWindow*)window);
        public static float2 CalcWindowNextAutoFitSize(ImGuiWindowPtr window) => InternalPInvoke.CalcWindowNextAutoFitSize_internal((ImGuiWindow*)window);
        public static bool IsWindowChildOf(ImGuiWindowPtr window, ImGuiWindowPtr potentialParent, bool popupHierarchy, bool dockHierarchy) => (bool)InternalPInvoke.IsWindowChildOf_internal((ImGuiWindow*)window, (ImGuiWindow*)potentialParent, (Bool8)popupHierarchy, (Bool8)dockHierarchy);
        public static bool IsWindowWithinBeginStackOf(ImGuiWindowPtr window, ImGuiWindowPtr potentialParent) => (bool)InternalPInvoke.IsWindowWithinBeginStackOf_internal((ImGuiWindow*)window, (ImGuiWindow*)potentialParent);
        public static bool IsWindowAbove(ImGuiWindowPtr potentialAbove, ImGuiWindowPtr potentialBelow) => (bool)InternalPInvoke.IsWindowAbove_internal((ImGuiWindow*)potentialAbove, (ImGuiWindow*)potentialBelow);
        public static bool IsWindowNavFocusable(ImGuiWindowPtr window) => (bool)InternalPInvoke.IsWindowNavFocusable_internal((ImGuiWindow*)window);
        public static void SetWindowPos(ImGuiWindowPtr window, in float2 pos, ImGuiCond cond = ImGuiCond.None)
        {
            // The in parameter is pinned so its address can be passed to native code without
            // copying the value into a separate local.
            fixed (float2* ptr_134 = &pos) { InternalPInvoke.SetWindowPos_internal((ImGuiWindow*)window, ptr_134, cond); }
        }
        public static void SetWindowSize(ImGuiWindowPtr window, in float2 size, ImGuiCond cond = ImGuiCond.None)
        {
            fixed (float2* ptr_135 = &size) { InternalPInvoke.SetWindowSize_internal((ImGuiWindow*)window, ptr_135, cond); }
        }
        public static void SetWindowCollapsed(ImGuiWindowPtr window, bool collapsed, ImGuiCond cond = ImGuiCond.None) => InternalPInvoke.SetWindowCollapsed_internal((ImGuiWindow*)window, (Bool8)collapsed, cond);
        public static void SetWindowHitTestHole(ImGuiWindowPtr window, in float2 pos, in float2 size)
        {
            // The size is pinned in the outer block and pos in the inner one, but the native call
            // receives them in the order pos, size.
            fixed (float2* ptr_136 = &size)
            {
                fixed (float2* ptr_137 = &pos) { InternalPInvoke.SetWindowHitTestHole_internal((ImGuiWindow*)window, ptr_137, ptr_136); }
            }
        }
        public static void SetWindowHiddenAndSkipItemsForCurrentFrame(ImGuiWindowPtr window) => InternalPInvoke.SetWindowHiddenAndSkipItemsForCurrentFrame_internal((ImGuiWindow*)window);
        public static void SetWindowParentWindowForFocusRoute(ImGuiWindowPtr window, ImGuiWindowPtr parentWindow) => InternalPInvoke.SetWindowParentWindowForFocusRoute_internal((ImGuiWindow*)window, (ImGuiWindow*)parentWindow);
        public static floatRect WindowRectAbsToRel(ImGuiWindowPtr window, in floatRect r)
        {
            // The input rectangle is passed by pointer and the converted rectangle is returned by
            // value; the caller's r is not modified.
            fixed (floatRect* ptr_138 = &r) { return InternalPInvoke.WindowRectAbsToRel_internal((ImGuiWindow*)window, ptr_138); }
        }
        public static floatRect WindowRectRelToAbs(ImGuiWindowPtr window, in floatRect r)
        {
            fixed (floatRect* ptr_139 = &r) { return InternalPInvoke.WindowRectRelToAbs_internal((ImGuiWindow*)window, ptr_139); }
        }
        public static float2 WindowPosAbsToRel(ImGuiWindowPtr window, in float2 p)
        {
            fixed (float2* ptr_140 = &p) { return InternalPInvoke.WindowPosAbsToRel_internal((ImGuiWindow*)window, ptr_140); }
        }
        public static float2 WindowPosRelToAbs(ImGuiWindowPtr window, in float2 p)
        {
            fixed (float2* ptr_141 = &p) { return InternalPInvoke.WindowPosRelToAbs_internal((ImGuiWindow*)window, ptr_141); }
        }
        public static void FocusWindow(ImGuiWindowPtr window, ImGuiFocusRequestFlags flags = ImGuiFocusRequestFlags.None) => InternalPInvoke.FocusWindow_internal((ImGuiWindow*)window, flags);
        public static void FocusTopMostWindowUnderOne(ImGuiWindowPtr underThisWindow, ImGuiWindowPtr ignoreWindow, ImGuiViewportPtr filterViewport, ImGuiFocusRequestFlags flags) => InternalPInvoke.FocusTopMostWindowUnderOne_internal((ImGuiWindow*)underThisWindow, (ImGuiWindow*)ignoreWindow, (ImGuiViewport*)filterViewport, flags);
        public static void BringWindowToFocusFront(ImGuiWindowPtr window) => InternalPInvoke.BringWindowToFocusFront_internal((ImGuiWindow*)window);
        public static void BringWindowToDisplayFront(ImGuiWindowPtr window) => InternalPInvoke.BringWindowToDisplayFront_internal((ImGuiWindow*)window);
        public static void BringWindowToDisplayBack(ImGuiWindowPtr window) => InternalPInvoke.BringWindowToDisplayBack_internal((ImGuiWindow*)window);
        public static void BringWindowToDisplayBehind(ImGuiWindowPtr window, ImGuiWindowPtr aboveWindow) => InternalPInvoke.BringWindowToDisplayBehind_internal((ImGuiWindow*)window, (ImGuiWindow*)aboveWindow);
        public static int FindWindowDisplayIndex(ImGuiWindowPtr window) => InternalPInvoke.FindWindowDisplayIndex_internal((ImGuiWindow*)window);
        public static ImGuiWindowPtr FindBottomMostVisibleWindowWithinBeginStack(ImGuiWindowPtr window) => InternalPInvoke.FindBottomMostVisibleWindowWithinBeginStack_internal((ImGuiWindow*)window);
        public static void SetNextWindowRefreshPolicy(ImGuiWindowRefreshFlags flags) => InternalPInvoke.SetNextWindowRefreshPolicy_internal(flags);
        public static void RegisterUserTexture(ImTextureDataPtr tex) => InternalPInvoke.RegisterUserTexture_internal((ImTextureData*)tex);
        public static void UnregisterUserTexture(ImTextureDataPtr tex) => InternalPInvoke.UnregisterUserTexture_internal((ImTextureData*)tex);
        public static void RegisterFontAtlas(ImFontAtlasPtr atlas) => InternalPInvoke.RegisterFontAtlas_internal((ImFontAtlas*)atlas);
        public static void UnregisterFontAtlas(ImFontAtlasPtr atlas) => InternalPInvoke.UnregisterFontAtlas_internal((ImFontAtlas*)atlas);
        public static void SetCurrentFont(ImFontPtr font, float fontSizeBeforeScaling, float fontSizeAfterScaling) => InternalPInvoke.SetCurrentFont_internal((ImFont*)font, fontSizeBeforeScaling, fontSizeAfterScaling);
        public static void UpdateCurrentFontSize(float restoreFontSizeAfterScaling) => InternalPInvoke.UpdateCurrentFontSize_internal(restoreFontSizeAfterScaling);
        public static void SetFontRasterizerDensity(float rasterizerDensity) => InternalPInvoke.SetFontRasterizerDensity_internal(rasterizerDensity);
        public static float GetFontRasterizerDensity() => InternalPInvoke.GetFontRasterizerDensity_internal();
        public static float GetRoundedFontSize(float size) => InternalPInvoke.GetRoundedFontSize_internal(size);
        public static ImFontPtr GetDefaultFont() => InternalPInvoke.GetDefaultFont_internal();
        public static void PushPasswordFont() => InternalPInvoke.PushPasswordFont_internal();
        public static void PopPasswordFont() => InternalPInvoke.PopPasswordFont_internal();
        public static ImDrawListPtr GetForegroundDrawList(ImGuiWindowPtr window) => InternalPInvoke.GetForegroundDrawList_internal((ImGuiWindow*)window);
        public static void AddDrawListToDrawDataEx(ImDrawDataPtr drawData, out ImVector<ImDrawListPtr> outList, ImDrawListPtr drawList)
        {
            // outList is pinned and its address is passed, so the native call writes the vector
            // directly into the caller's variable.
            fixed (ImVector<ImDrawListPtr>* ptr_142 = &outList) { InternalPInvoke.AddDrawListToDrawDataEx_internal((ImDrawData*)drawData, ptr_142, (ImDrawList*)drawList); }
        }
        public static void Initialize() => InternalPInvoke.Initialize_internal();
        public static void Shutdown() => InternalPInvoke.Shutdown_internal();
        public static void UpdateInputEvents(bool trickleFastInputs) => InternalPInvoke.UpdateInputEvents_internal((Bool8)trickleFastInputs);
        /// <summary>
        /// The nullable argument has to become either a pointer to a value or a null pointer for
        /// native code.
        /// </summary>
        public static void UpdateHoveredWindowAndCaptureFlags(in float2? mousePos)
        {
            float2* ptr_143;
            float2 mousePosValue;
            if (mousePos.HasValue)
            {
                // The value is copied into a stack local, which the GC does not move, so its
                // address stays valid for the call without fixed.
                mousePosValue = mousePos.GetValueOrDefault();
                ptr_143 = &mousePosValue;
            }
            else
            {
                // With no position given, the native call receives a null pointer.
                ptr_143 = null;
            }
            InternalPInvoke.UpdateHoveredWindowAndCaptureFlags_internal(ptr_143);
        }
        public static void FindHoveredWindowEx(in float2 pos, bool findFirstAndInAnyViewport, out ImGuiWindowPtr outHoveredWindow, out ImGuiWindowPtr outHoveredWindowUnderMovingWindow)
        {
            // Both out parameters are pinned and cast to ImGuiWindow**, which requires
            // ImGuiWindowPtr to have the same layout as a raw pointer. The native call fills both
            // in.
            fixed (ImGuiWindowPtr* ptr_144 = &outHoveredWindowUnderMovingWindow)
            {
                fixed (ImGuiWindowPtr* ptr_145 = &outHoveredWindow)
                {
                    fixed (float2* ptr_146 = &pos) { InternalPInvoke.FindHoveredWindowEx_internal(ptr_146, (Bool8)findFirstAndInAnyViewport, (ImGuiWindow**)ptr_145, (ImGuiWindow**)ptr_144); }
                }
            }
        }
        public static void StartMouseMovingWindow(ImGuiWindowPtr window) => InternalPInvoke.StartMouseMovingWindow_internal((ImGuiWindow*)window);
        /// <summary>
        /// The undock flag is narrowed to Bool8, and the window and dock node wrappers are cast to
        /// raw pointers.
        /// </summary>
        public static void StartMouseMovingWindowOrNode(ImGuiWindowPtr window, ImGuiDockNodePtr node, bool undock) => InternalPInvoke.StartMouseMovingWindowOrNode_internal((ImGuiWindow*)window, (ImGuiDockNode*)node, (Bool8)undock);
        public static void StopMouseMovingWindow() => InternalPInvoke.StopMouseMovingWindow_internal();
        /// <summary>
        /// The new-frame and end-frame updates are separate entry points and are forwarded without
        /// arguments.
        /// </summary>
        public static void UpdateMouseMovingWindowNewFrame() => InternalPInvoke.UpdateMouseMovingWindowNewFrame_internal();
        public static void UpdateMouseMovingWindowEndFrame() => InternalPInvoke.UpdateMouseMovingWindowEndFrame_internal();
    }
    #endregion
}
