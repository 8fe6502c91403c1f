/*
 * Wraps raw pointers to native structures in small value types, one struct per pointee type, so
 * each address can be held, passed and tested for null as an ordinary struct. Every wrapper holds
 * a single private pointer set by its constructor and returned unchanged by Ptr. IsNull compares
 * that pointer with null. Two implicit operators convert between the wrapper and the raw pointer
 * in each direction, so the wrapper and the pointer can stand in for each other at call sites.
 * None of the wrappers allocates, frees or copies the memory it points at.
 */
namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Each struct below follows this same pattern for a different pointee type, so a change made here
/// has to be repeated in all of them to keep them matching.
/// </summary>
public struct ImBitVectorPtr : INullable
{
    /// <summary>
    /// This is the only field. It is set only by the constructor, so a wrapper keeps the address it
    /// was built with. For default(ImBitVectorPtr), no constructor runs and the field stays null.
    /// </summary>
    private unsafe ImBitVector* _ptr;

    /// <summary>
    /// Takes the address without checking it. Passing null gives a wrapper whose IsNull returns
    /// true rather than throwing.
    /// </summary>
    public unsafe ImBitVectorPtr(ImBitVector* ptr) => _ptr = ptr;

    /// <summary>
    /// Returns the stored address without checking it. A null wrapper hands back null, and reading
    /// through that pointer faults, so callers test IsNull first.
    /// </summary>
    public unsafe ImBitVector* Ptr => _ptr;

    /// <summary>
    /// Has no pointer type in its signature, so code outside an unsafe context can call it, while
    /// Ptr and the constructor can only be used in unsafe code.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Lets an ImBitVector* be assigned straight to an ImBitVectorPtr variable or parameter by
    /// calling the constructor.
    /// </summary>
    public static unsafe implicit operator ImBitVectorPtr(ImBitVector* ptr)
        => new ImBitVectorPtr(ptr);

    /// <summary>
    /// Lets the wrapper be passed wherever an ImBitVector* is expected. A round trip from pointer
    /// to wrapper to pointer returns the same address, and a null pointer comes back as null.
    /// </summary>
    public static unsafe implicit operator ImBitVector*(ImBitVectorPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Assigning one ImFontAtlasPostProcessDataPtr to another copies only the address, so both copies
/// point at the same ImFontAtlasPostProcessData and a write through one is seen through the other.
/// </summary>
public struct ImFontAtlasPostProcessDataPtr : INullable
{
    private unsafe ImFontAtlasPostProcessData* _ptr;

    public unsafe ImFontAtlasPostProcessDataPtr(ImFontAtlasPostProcessData* ptr) => _ptr = ptr;

    public unsafe ImFontAtlasPostProcessData* Ptr => _ptr;

    /// <summary>
    /// For default(ImFontAtlasPostProcessDataPtr) this returns true, because no constructor has set
    /// the field.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImFontAtlasPostProcessDataPtr(ImFontAtlasPostProcessData* ptr)
        => new ImFontAtlasPostProcessDataPtr(ptr);

    public static unsafe implicit operator ImFontAtlasPostProcessData*(ImFontAtlasPostProcessDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImFontAtlasRectEntryPtr never frees its ImFontAtlasRectEntry, so that memory has to stay alive
/// for as long as any copy of the wrapper is still used.
/// </summary>
public struct ImFontAtlasRectEntryPtr : INullable
{
    private unsafe ImFontAtlasRectEntry* _ptr;

    public unsafe ImFontAtlasRectEntryPtr(ImFontAtlasRectEntry* ptr) => _ptr = ptr;

    public unsafe ImFontAtlasRectEntry* Ptr => _ptr;

    /// <summary>
    /// Only ever compares the stored address. A pointer that is not null but dangling still returns
    /// false here.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImFontAtlasRectEntryPtr(ImFontAtlasRectEntry* ptr)
        => new ImFontAtlasRectEntryPtr(ptr);

    public static unsafe implicit operator ImFontAtlasRectEntry*(ImFontAtlasRectEntryPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImFontStackDataPtr holds nothing but the pointer, so passing it by value costs the same as
/// passing the raw ImFontStackData*.
/// </summary>
public struct ImFontStackDataPtr : INullable
{
    private unsafe ImFontStackData* _ptr;

    public unsafe ImFontStackDataPtr(ImFontStackData* ptr) => _ptr = ptr;

    public unsafe ImFontStackData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Does no null check, so converting a null ImFontStackData* yields a wrapper whose IsNull
    /// returns true instead of an error.
    /// </summary>
    public static unsafe implicit operator ImFontStackDataPtr(ImFontStackData* ptr)
        => new ImFontStackDataPtr(ptr);

    public static unsafe implicit operator ImFontStackData*(ImFontStackDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// To point an ImGuiBoxSelectStatePtr at a different ImGuiBoxSelectState, build a new wrapper,
/// because no member reassigns _ptr after construction.
/// </summary>
public struct ImGuiBoxSelectStatePtr : INullable
{
    private unsafe ImGuiBoxSelectState* _ptr;

    public unsafe ImGuiBoxSelectStatePtr(ImGuiBoxSelectState* ptr) => _ptr = ptr;

    public unsafe ImGuiBoxSelectState* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiBoxSelectStatePtr(ImGuiBoxSelectState* ptr)
        => new ImGuiBoxSelectStatePtr(ptr);

    /// <summary>
    /// Gives back the same address that went in, so code can store the wrapper and later hand the
    /// raw ImGuiBoxSelectState* to calls that need it.
    /// </summary>
    public static unsafe implicit operator ImGuiBoxSelectState*(ImGuiBoxSelectStatePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiColorModPtr adds no bounds or lifetime tracking, so any pointer arithmetic on the
/// ImGuiColorMod* taken from Ptr stays the caller's responsibility.
/// </summary>
public struct ImGuiColorModPtr : INullable
{
    private unsafe ImGuiColorMod* _ptr;

    public unsafe ImGuiColorModPtr(ImGuiColorMod* ptr) => _ptr = ptr;

    public unsafe ImGuiColorMod* Ptr => _ptr;

    /// <summary>
    /// Gives code without an unsafe context a way to check an ImGuiColorModPtr before handing it to
    /// code that reads through Ptr.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiColorModPtr(ImGuiColorMod* ptr)
        => new ImGuiColorModPtr(ptr);

    public static unsafe implicit operator ImGuiColorMod*(ImGuiColorModPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Building ImGuiComboPreviewDataPtr from null and converting it back yields null again, and IsNull
/// is true in between.
/// </summary>
public struct ImGuiComboPreviewDataPtr : INullable
{
    private unsafe ImGuiComboPreviewData* _ptr;

    public unsafe ImGuiComboPreviewDataPtr(ImGuiComboPreviewData* ptr) => _ptr = ptr;

    /// <summary>
    /// Returns the field as it is, so reads and writes through this pointer go straight to the
    /// ImGuiComboPreviewData it refers to.
    /// </summary>
    public unsafe ImGuiComboPreviewData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiComboPreviewDataPtr(ImGuiComboPreviewData* ptr)
        => new ImGuiComboPreviewDataPtr(ptr);

    public static unsafe implicit operator ImGuiComboPreviewData*(ImGuiComboPreviewDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// A copy of ImGuiContextHookPtr shares its ImGuiContextHook with the original, and the wrapper has
/// no way to tell when that memory has been released.
/// </summary>
public struct ImGuiContextHookPtr : INullable
{
    private unsafe ImGuiContextHook* _ptr;

    public unsafe ImGuiContextHookPtr(ImGuiContextHook* ptr) => _ptr = ptr;

    public unsafe ImGuiContextHook* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Lets an ImGuiContextHook* be assigned directly to an ImGuiContextHookPtr without calling the
    /// constructor.
    /// </summary>
    public static unsafe implicit operator ImGuiContextHookPtr(ImGuiContextHook* ptr)
        => new ImGuiContextHookPtr(ptr);

    public static unsafe implicit operator ImGuiContextHook*(ImGuiContextHookPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// The default value of ImGuiDataTypeInfoPtr is a null wrapper, so a field or array slot that has
/// never been assigned reports IsNull as true.
/// </summary>
public struct ImGuiDataTypeInfoPtr : INullable
{
    private unsafe ImGuiDataTypeInfo* _ptr;

    public unsafe ImGuiDataTypeInfoPtr(ImGuiDataTypeInfo* ptr) => _ptr = ptr;

    public unsafe ImGuiDataTypeInfo* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDataTypeInfoPtr(ImGuiDataTypeInfo* ptr)
        => new ImGuiDataTypeInfoPtr(ptr);

    /// <summary>
    /// Lets an ImGuiDataTypeInfoPtr go straight into a parameter typed ImGuiDataTypeInfo* without
    /// writing .Ptr.
    /// </summary>
    public static unsafe implicit operator ImGuiDataTypeInfo*(ImGuiDataTypeInfoPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiDataTypeStoragePtr copies only the address and never the ImGuiDataTypeStorage contents, so
/// changes made through Ptr reach the shared memory.
/// </summary>
public struct ImGuiDataTypeStoragePtr : INullable
{
    private unsafe ImGuiDataTypeStorage* _ptr;

    public unsafe ImGuiDataTypeStoragePtr(ImGuiDataTypeStorage* ptr) => _ptr = ptr;

    public unsafe ImGuiDataTypeStorage* Ptr => _ptr;

    /// <summary>
    /// True only when the stored ImGuiDataTypeStorage* equals null; any other address returns
    /// false.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDataTypeStoragePtr(ImGuiDataTypeStorage* ptr)
        => new ImGuiDataTypeStoragePtr(ptr);

    public static unsafe implicit operator ImGuiDataTypeStorage*(ImGuiDataTypeStoragePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiDeactivatedItemDataPtr neither allocates nor frees, so whoever owns the
/// ImGuiDeactivatedItemData decides how long this wrapper stays usable.
/// </summary>
public struct ImGuiDeactivatedItemDataPtr : INullable
{
    private unsafe ImGuiDeactivatedItemData* _ptr;

    /// <summary>
    /// Stores the address unchanged with no validation, so a null argument gives a null wrapper.
    /// </summary>
    public unsafe ImGuiDeactivatedItemDataPtr(ImGuiDeactivatedItemData* ptr) => _ptr = ptr;

    public unsafe ImGuiDeactivatedItemData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDeactivatedItemDataPtr(ImGuiDeactivatedItemData* ptr)
        => new ImGuiDeactivatedItemDataPtr(ptr);

    public static unsafe implicit operator ImGuiDeactivatedItemData*(ImGuiDeactivatedItemDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// An array of ImGuiDebugAllocEntryPtr values is one pointer per element, and elements that were
/// never set start out null.
/// </summary>
public struct ImGuiDebugAllocEntryPtr : INullable
{
    private unsafe ImGuiDebugAllocEntry* _ptr;

    public unsafe ImGuiDebugAllocEntryPtr(ImGuiDebugAllocEntry* ptr) => _ptr = ptr;

    public unsafe ImGuiDebugAllocEntry* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Wraps the ImGuiDebugAllocEntry* without checking it, so a null argument gives a wrapper
    /// whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator ImGuiDebugAllocEntryPtr(ImGuiDebugAllocEntry* ptr)
        => new ImGuiDebugAllocEntryPtr(ptr);

    public static unsafe implicit operator ImGuiDebugAllocEntry*(ImGuiDebugAllocEntryPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Because _ptr changes only in the constructor, an ImGuiDebugAllocInfoPtr keeps referring to the
/// same ImGuiDebugAllocInfo until it is replaced.
/// </summary>
public struct ImGuiDebugAllocInfoPtr : INullable
{
    private unsafe ImGuiDebugAllocInfo* _ptr;

    public unsafe ImGuiDebugAllocInfoPtr(ImGuiDebugAllocInfo* ptr) => _ptr = ptr;

    public unsafe ImGuiDebugAllocInfo* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDebugAllocInfoPtr(ImGuiDebugAllocInfo* ptr)
        => new ImGuiDebugAllocInfoPtr(ptr);

    /// <summary>
    /// Returns the exact ImGuiDebugAllocInfo* the wrapper was built from, including null.
    /// </summary>
    public static unsafe implicit operator ImGuiDebugAllocInfo*(ImGuiDebugAllocInfoPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Two copies of ImGuiDockContextPtr alias one ImGuiDockContext, so an update through either copy
/// is seen by both.
/// </summary>
public struct ImGuiDockContextPtr : INullable
{
    private unsafe ImGuiDockContext* _ptr;

    public unsafe ImGuiDockContextPtr(ImGuiDockContext* ptr) => _ptr = ptr;

    public unsafe ImGuiDockContext* Ptr => _ptr;

    /// <summary>
    /// Callable without an unsafe context, which lets code that cannot touch ImGuiDockContext*
    /// still branch on whether the wrapper is null.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDockContextPtr(ImGuiDockContext* ptr)
        => new ImGuiDockContextPtr(ptr);

    public static unsafe implicit operator ImGuiDockContext*(ImGuiDockContextPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiDockNodePtr adds no ownership, so the ImGuiDockNode it refers to must outlive every stored
/// copy of the wrapper.
/// </summary>
public struct ImGuiDockNodePtr : INullable
{
    private unsafe ImGuiDockNode* _ptr;

    public unsafe ImGuiDockNodePtr(ImGuiDockNode* ptr) => _ptr = ptr;

    /// <summary>
    /// Reading through this pointer when IsNull is true faults, so checking IsNull comes first.
    /// </summary>
    public unsafe ImGuiDockNode* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiDockNodePtr(ImGuiDockNode* ptr)
        => new ImGuiDockNodePtr(ptr);

    public static unsafe implicit operator ImGuiDockNode*(ImGuiDockNodePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// default(ImGuiErrorRecoveryStatePtr) and a wrapper built from a null pointer behave the same:
/// both report IsNull as true.
/// </summary>
public struct ImGuiErrorRecoveryStatePtr : INullable
{
    private unsafe ImGuiErrorRecoveryState* _ptr;

    public unsafe ImGuiErrorRecoveryStatePtr(ImGuiErrorRecoveryState* ptr) => _ptr = ptr;

    public unsafe ImGuiErrorRecoveryState* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiErrorRecoveryStatePtr(ImGuiErrorRecoveryState* ptr)
        => new ImGuiErrorRecoveryStatePtr(ptr);

    /// <summary>
    /// Converting a wrapper built from an ImGuiErrorRecoveryState* back to a pointer returns that
    /// same address.
    /// </summary>
    public static unsafe implicit operator ImGuiErrorRecoveryState*(ImGuiErrorRecoveryStatePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiFocusScopeDataPtr is the size of a single pointer, so keeping it in collections costs no
/// more than the raw address.
/// </summary>
public struct ImGuiFocusScopeDataPtr : INullable
{
    private unsafe ImGuiFocusScopeData* _ptr;

    public unsafe ImGuiFocusScopeDataPtr(ImGuiFocusScopeData* ptr) => _ptr = ptr;

    public unsafe ImGuiFocusScopeData* Ptr => _ptr;

    /// <summary>
    /// Looks only at the address, not at the ImGuiFocusScopeData behind it.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiFocusScopeDataPtr(ImGuiFocusScopeData* ptr)
        => new ImGuiFocusScopeDataPtr(ptr);

    public static unsafe implicit operator ImGuiFocusScopeData*(ImGuiFocusScopeDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// No member of ImGuiGroupDataPtr writes _ptr after construction, so repointing means assigning a
/// freshly built wrapper.
/// </summary>
public struct ImGuiGroupDataPtr : INullable
{
    private unsafe ImGuiGroupData* _ptr;

    public unsafe ImGuiGroupDataPtr(ImGuiGroupData* ptr) => _ptr = ptr;

    public unsafe ImGuiGroupData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiGroupDataPtr(ImGuiGroupData* ptr)
        => new ImGuiGroupDataPtr(ptr);

    /// <summary>
    /// Allows an ImGuiGroupDataPtr to be passed where ImGuiGroupData* is expected, with no
    /// conversion written at the call site.
    /// </summary>
    public static unsafe implicit operator ImGuiGroupData*(ImGuiGroupDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Assigning an ImGuiIDStackToolPtr copies only the pointer, so all the copies share one
/// ImGuiIDStackTool.
/// </summary>
public struct ImGuiIDStackToolPtr : INullable
{
    private unsafe ImGuiIDStackTool* _ptr;

    public unsafe ImGuiIDStackToolPtr(ImGuiIDStackTool* ptr) => _ptr = ptr;

    /// <summary>
    /// Returns null unchanged for a null wrapper, so dereferencing the result without a check
    /// faults.
    /// </summary>
    public unsafe ImGuiIDStackTool* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiIDStackToolPtr(ImGuiIDStackTool* ptr)
        => new ImGuiIDStackToolPtr(ptr);

    public static unsafe implicit operator ImGuiIDStackTool*(ImGuiIDStackToolPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// The ImGuiInputEvent behind an ImGuiInputEventPtr is never freed by the wrapper, so its lifetime
/// is set by whatever allocated it.
/// </summary>
public struct ImGuiInputEventPtr : INullable
{
    private unsafe ImGuiInputEvent* _ptr;

    public unsafe ImGuiInputEventPtr(ImGuiInputEvent* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEvent* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Does no null check, so a null ImGuiInputEvent* becomes a wrapper for which IsNull returns
    /// true.
    /// </summary>
    public static unsafe implicit operator ImGuiInputEventPtr(ImGuiInputEvent* ptr)
        => new ImGuiInputEventPtr(ptr);

    public static unsafe implicit operator ImGuiInputEvent*(ImGuiInputEventPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Converting an ImGuiInputEventAppFocused* into this wrapper and back returns the same address, so
/// the conversion can be repeated without losing anything.
/// </summary>
public struct ImGuiInputEventAppFocusedPtr : INullable
{
    private unsafe ImGuiInputEventAppFocused* _ptr;

    public unsafe ImGuiInputEventAppFocusedPtr(ImGuiInputEventAppFocused* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventAppFocused* Ptr => _ptr;

    /// <summary>
    /// Callable without an unsafe context, unlike Ptr, which needs one to read the
    /// ImGuiInputEventAppFocused*.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventAppFocusedPtr(ImGuiInputEventAppFocused* ptr)
        => new ImGuiInputEventAppFocusedPtr(ptr);

    public static unsafe implicit operator ImGuiInputEventAppFocused*(ImGuiInputEventAppFocusedPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// An unassigned ImGuiInputEventKeyPtr field holds null, so IsNull is true until a pointer is
/// stored.
/// </summary>
public struct ImGuiInputEventKeyPtr : INullable
{
    private unsafe ImGuiInputEventKey* _ptr;

    public unsafe ImGuiInputEventKeyPtr(ImGuiInputEventKey* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventKey* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventKeyPtr(ImGuiInputEventKey* ptr)
        => new ImGuiInputEventKeyPtr(ptr);

    /// <summary>
    /// Hands back the stored ImGuiInputEventKey* exactly as it was given.
    /// </summary>
    public static unsafe implicit operator ImGuiInputEventKey*(ImGuiInputEventKeyPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Copies of ImGuiInputEventMouseButtonPtr alias the same ImGuiInputEventMouseButton, and writes
/// through one copy are visible through all of them.
/// </summary>
public struct ImGuiInputEventMouseButtonPtr : INullable
{
    private unsafe ImGuiInputEventMouseButton* _ptr;

    /// <summary>
    /// Keeps the argument as given, so a null ImGuiInputEventMouseButton* is stored and later
    /// reported by IsNull.
    /// </summary>
    public unsafe ImGuiInputEventMouseButtonPtr(ImGuiInputEventMouseButton* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventMouseButton* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventMouseButtonPtr(ImGuiInputEventMouseButton* ptr)
        => new ImGuiInputEventMouseButtonPtr(ptr);

    public static unsafe implicit operator ImGuiInputEventMouseButton*(ImGuiInputEventMouseButtonPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiInputEventMousePosPtr holds only a pointer, so passing it costs the same as the raw
/// ImGuiInputEventMousePos*.
/// </summary>
public struct ImGuiInputEventMousePosPtr : INullable
{
    private unsafe ImGuiInputEventMousePos* _ptr;

    public unsafe ImGuiInputEventMousePosPtr(ImGuiInputEventMousePos* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventMousePos* Ptr => _ptr;

    /// <summary>
    /// A nonzero but stale ImGuiInputEventMousePos* still reports false, because only null is
    /// tested.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventMousePosPtr(ImGuiInputEventMousePos* ptr)
        => new ImGuiInputEventMousePosPtr(ptr);

    public static unsafe implicit operator ImGuiInputEventMousePos*(ImGuiInputEventMousePosPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiInputEventMouseViewportPtr keeps its address for life, since only the constructor sets
/// _ptr.
/// </summary>
public struct ImGuiInputEventMouseViewportPtr : INullable
{
    private unsafe ImGuiInputEventMouseViewport* _ptr;

    public unsafe ImGuiInputEventMouseViewportPtr(ImGuiInputEventMouseViewport* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventMouseViewport* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Lets an ImGuiInputEventMouseViewport* be assigned directly to the wrapper type without a
    /// cast.
    /// </summary>
    public static unsafe implicit operator ImGuiInputEventMouseViewportPtr(ImGuiInputEventMouseViewport* ptr)
        => new ImGuiInputEventMouseViewportPtr(ptr);

    public static unsafe implicit operator ImGuiInputEventMouseViewport*(ImGuiInputEventMouseViewportPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiInputEventMouseWheelPtr does not own its ImGuiInputEventMouseWheel, so freeing that memory
/// elsewhere leaves every copy of the wrapper pointing at freed memory.
/// </summary>
public struct ImGuiInputEventMouseWheelPtr : INullable
{
    private unsafe ImGuiInputEventMouseWheel* _ptr;

    public unsafe ImGuiInputEventMouseWheelPtr(ImGuiInputEventMouseWheel* ptr) => _ptr = ptr;

    /// <summary>
    /// Check IsNull before reading fields through this pointer, because a null address faults.
    /// </summary>
    public unsafe ImGuiInputEventMouseWheel* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventMouseWheelPtr(ImGuiInputEventMouseWheel* ptr)
        => new ImGuiInputEventMouseWheelPtr(ptr);

    public static unsafe implicit operator ImGuiInputEventMouseWheel*(ImGuiInputEventMouseWheelPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// default(ImGuiInputEventTextPtr) has a null _ptr, so IsNull is true for a wrapper that has never
/// been set.
/// </summary>
public struct ImGuiInputEventTextPtr : INullable
{
    private unsafe ImGuiInputEventText* _ptr;

    public unsafe ImGuiInputEventTextPtr(ImGuiInputEventText* ptr) => _ptr = ptr;

    public unsafe ImGuiInputEventText* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputEventTextPtr(ImGuiInputEventText* ptr)
        => new ImGuiInputEventTextPtr(ptr);

    /// <summary>
    /// Gives the ImGuiInputEventText* back unchanged, so converting from a pointer and back keeps
    /// the original address.
    /// </summary>
    public static unsafe implicit operator ImGuiInputEventText*(ImGuiInputEventTextPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Each copy of ImGuiInputTextDeactivatedStatePtr refers to the same
/// ImGuiInputTextDeactivatedState, because copying the struct copies only the address.
/// </summary>
public struct ImGuiInputTextDeactivatedStatePtr : INullable
{
    private unsafe ImGuiInputTextDeactivatedState* _ptr;

    public unsafe ImGuiInputTextDeactivatedStatePtr(ImGuiInputTextDeactivatedState* ptr) => _ptr = ptr;

    public unsafe ImGuiInputTextDeactivatedState* Ptr => _ptr;

    /// <summary>
    /// Can be called without an unsafe context before the wrapper is handed on to code that
    /// dereferences Ptr.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiInputTextDeactivatedStatePtr(ImGuiInputTextDeactivatedState* ptr)
        => new ImGuiInputTextDeactivatedStatePtr(ptr);

    public static unsafe implicit operator ImGuiInputTextDeactivatedState*(ImGuiInputTextDeactivatedStatePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// The wrapper never releases the ImGuiInputTextState, so whatever allocated it has to keep it
/// alive while any copy of the wrapper is still used.
/// </summary>
public struct ImGuiInputTextStatePtr : INullable
{
    private unsafe ImGuiInputTextState* _ptr;

    public unsafe ImGuiInputTextStatePtr(ImGuiInputTextState* ptr) => _ptr = ptr;

    public unsafe ImGuiInputTextState* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Does no validation, so a null ImGuiInputTextState* gives a wrapper with IsNull true.
    /// </summary>
    public static unsafe implicit operator ImGuiInputTextStatePtr(ImGuiInputTextState* ptr)
        => new ImGuiInputTextStatePtr(ptr);

    public static unsafe implicit operator ImGuiInputTextState*(ImGuiInputTextStatePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiKeyOwnerDataPtr occupies one pointer's worth of memory, so arrays of it are laid out like
/// arrays of ImGuiKeyOwnerData*.
/// </summary>
public struct ImGuiKeyOwnerDataPtr : INullable
{
    private unsafe ImGuiKeyOwnerData* _ptr;

    public unsafe ImGuiKeyOwnerDataPtr(ImGuiKeyOwnerData* ptr) => _ptr = ptr;

    /// <summary>
    /// Returns the field as stored, so a null wrapper yields null here.
    /// </summary>
    public unsafe ImGuiKeyOwnerData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiKeyOwnerDataPtr(ImGuiKeyOwnerData* ptr)
        => new ImGuiKeyOwnerDataPtr(ptr);

    public static unsafe implicit operator ImGuiKeyOwnerData*(ImGuiKeyOwnerDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Since only the constructor writes _ptr, an ImGuiKeyRoutingDataPtr keeps the same
/// ImGuiKeyRoutingData address for as long as the wrapper exists.
/// </summary>
public struct ImGuiKeyRoutingDataPtr : INullable
{
    private unsafe ImGuiKeyRoutingData* _ptr;

    public unsafe ImGuiKeyRoutingDataPtr(ImGuiKeyRoutingData* ptr) => _ptr = ptr;

    public unsafe ImGuiKeyRoutingData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiKeyRoutingDataPtr(ImGuiKeyRoutingData* ptr)
        => new ImGuiKeyRoutingDataPtr(ptr);

    /// <summary>
    /// Lets the wrapper be passed straight to any parameter typed ImGuiKeyRoutingData*.
    /// </summary>
    public static unsafe implicit operator ImGuiKeyRoutingData*(ImGuiKeyRoutingDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Copying an ImGuiKeyRoutingTablePtr shares one ImGuiKeyRoutingTable between the copies rather
/// than duplicating its contents.
/// </summary>
public struct ImGuiKeyRoutingTablePtr : INullable
{
    private unsafe ImGuiKeyRoutingTable* _ptr;

    public unsafe ImGuiKeyRoutingTablePtr(ImGuiKeyRoutingTable* ptr) => _ptr = ptr;

    public unsafe ImGuiKeyRoutingTable* Ptr => _ptr;

    /// <summary>
    /// Returns true for default(ImGuiKeyRoutingTablePtr) and for any wrapper built from null.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiKeyRoutingTablePtr(ImGuiKeyRoutingTable* ptr)
        => new ImGuiKeyRoutingTablePtr(ptr);

    public static unsafe implicit operator ImGuiKeyRoutingTable*(ImGuiKeyRoutingTablePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiLastItemDataPtr does not manage the ImGuiLastItemData it points at, so that memory has to
/// be kept alive for as long as the wrapper is used.
/// </summary>
public struct ImGuiLastItemDataPtr : INullable
{
    private unsafe ImGuiLastItemData* _ptr;

    public unsafe ImGuiLastItemDataPtr(ImGuiLastItemData* ptr) => _ptr = ptr;

    public unsafe ImGuiLastItemData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// A null ImGuiLastItemData* is accepted and gives a wrapper that reports IsNull as true.
    /// </summary>
    public static unsafe implicit operator ImGuiLastItemDataPtr(ImGuiLastItemData* ptr)
        => new ImGuiLastItemDataPtr(ptr);

    public static unsafe implicit operator ImGuiLastItemData*(ImGuiLastItemDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// An ImGuiListClipperDataPtr slot that was never assigned defaults to null, so IsNull is true for
/// it.
/// </summary>
public struct ImGuiListClipperDataPtr : INullable
{
    private unsafe ImGuiListClipperData* _ptr;

    public unsafe ImGuiListClipperDataPtr(ImGuiListClipperData* ptr) => _ptr = ptr;

    /// <summary>
    /// Dereferencing the returned ImGuiListClipperData* while it is null faults, so test IsNull
    /// first.
    /// </summary>
    public unsafe ImGuiListClipperData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiListClipperDataPtr(ImGuiListClipperData* ptr)
        => new ImGuiListClipperDataPtr(ptr);

    public static unsafe implicit operator ImGuiListClipperData*(ImGuiListClipperDataPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Converting an ImGuiListClipperRange* in and then out returns the same address, for null as well
/// as for non-null pointers.
/// </summary>
public struct ImGuiListClipperRangePtr : INullable
{
    private unsafe ImGuiListClipperRange* _ptr;

    public unsafe ImGuiListClipperRangePtr(ImGuiListClipperRange* ptr) => _ptr = ptr;

    public unsafe ImGuiListClipperRange* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiListClipperRangePtr(ImGuiListClipperRange* ptr)
        => new ImGuiListClipperRangePtr(ptr);

    /// <summary>
    /// Lets the wrapper stand in for ImGuiListClipperRange* at call sites that need the raw
    /// pointer.
    /// </summary>
    public static unsafe implicit operator ImGuiListClipperRange*(ImGuiListClipperRangePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Assigning one ImGuiLocEntryPtr to another copies the address only, so both refer to a single
/// ImGuiLocEntry.
/// </summary>
public struct ImGuiLocEntryPtr : INullable
{
    private unsafe ImGuiLocEntry* _ptr;

    public unsafe ImGuiLocEntryPtr(ImGuiLocEntry* ptr) => _ptr = ptr;

    public unsafe ImGuiLocEntry* Ptr => _ptr;

    /// <summary>
    /// Callable without an unsafe context because the pointer comparison happens inside the method
    /// body.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiLocEntryPtr(ImGuiLocEntry* ptr)
        => new ImGuiLocEntryPtr(ptr);

    public static unsafe implicit operator ImGuiLocEntry*(ImGuiLocEntryPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiMenuColumnsPtr neither allocates nor frees an ImGuiMenuColumns, so that memory has to stay
/// alive while any copy of the wrapper is used.
/// </summary>
public struct ImGuiMenuColumnsPtr : INullable
{
    private unsafe ImGuiMenuColumns* _ptr;

    public unsafe ImGuiMenuColumnsPtr(ImGuiMenuColumns* ptr) => _ptr = ptr;

    public unsafe ImGuiMenuColumns* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    /// <summary>
    /// Performs no null check, so converting a null ImGuiMenuColumns* gives a wrapper whose IsNull
    /// returns true.
    /// </summary>
    public static unsafe implicit operator ImGuiMenuColumnsPtr(ImGuiMenuColumns* ptr)
        => new ImGuiMenuColumnsPtr(ptr);

    public static unsafe implicit operator ImGuiMenuColumns*(ImGuiMenuColumnsPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// ImGuiMetricsConfigPtr holds only a single pointer, so passing it by value costs the same as
/// passing the raw pointer.
/// </summary>
public struct ImGuiMetricsConfigPtr : INullable
{
    private unsafe ImGuiMetricsConfig* _ptr;

    public unsafe ImGuiMetricsConfigPtr(ImGuiMetricsConfig* ptr) => _ptr = ptr;

    public unsafe ImGuiMetricsConfig* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiMetricsConfigPtr(ImGuiMetricsConfig* ptr)
        => new ImGuiMetricsConfigPtr(ptr);

    /// <summary>
    /// Gives back exactly the ImGuiMetricsConfig* stored at construction.
    /// </summary>
    public static unsafe implicit operator ImGuiMetricsConfig*(ImGuiMetricsConfigPtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// No member reassigns _ptr, so an ImGuiMultiSelectStatePtr keeps referring to one
/// ImGuiMultiSelectState until a new wrapper replaces it.
/// </summary>
public struct ImGuiMultiSelectStatePtr : INullable
{
    private unsafe ImGuiMultiSelectState* _ptr;

    public unsafe ImGuiMultiSelectStatePtr(ImGuiMultiSelectState* ptr) => _ptr = ptr;

    public unsafe ImGuiMultiSelectState* Ptr => _ptr;

    /// <summary>
    /// Compares only the address with null and never reads the ImGuiMultiSelectState behind it.
    /// </summary>
    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiMultiSelectStatePtr(ImGuiMultiSelectState* ptr)
        => new ImGuiMultiSelectStatePtr(ptr);

    public static unsafe implicit operator ImGuiMultiSelectState*(ImGuiMultiSelectStatePtr wrapper)
        => wrapper.Ptr;
}

/// <summary>
/// Copies of ImGuiMultiSelectTempDataPtr share one ImGuiMultiSelectTempData, and the wrapper does
/// not track whether that memory is still valid.
/// </summary>
public struct ImGuiMultiSelectTempDataPtr : INullable
{
    private unsafe ImGuiMultiSelectTempData* _ptr;

    public unsafe ImGuiMultiSelectTempDataPtr(ImGuiMultiSelectTempData* ptr) => _ptr = ptr;

    public unsafe ImGuiMultiSelectTempData* Ptr => _ptr;

    public unsafe bool IsNull() => _ptr == null;

    public static unsafe implicit operator ImGuiMultiSelectTempDataPtr(ImGuiMultiSelectTempData* ptr)
        => new ImGuiMultiSelectTempDataPtr(ptr);

    /// <summary>
    /// Returns the stored address unchanged, so a wrapper built from null gives back null here.
    /// </summary>
    public static unsafe implicit operator ImGuiMultiSelectTempData*(ImGuiMultiSelectTempDataPtr wrapper)
        => wrapper.Ptr;
}
