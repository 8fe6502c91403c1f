using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// [Internal] Temporary storage for multi-select
/// </summary>
// sizeof() == 96
[StructLayout(LayoutKind.Explicit, Size = 96)]
public struct ImGuiMultiSelectTempData // sizeof() == 96
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiMultiSelectIO IO; // Main public interface
    /* 0x28 */ [FieldOffset(0x28)] public ImGuiMultiSelectStatePtr Storage; // Usually == g.MultiSelectStorage.GetByIndex() unless multiple M.S. in same window./ Set by BeginMultiSelect()
    /* 0x30 */ [FieldOffset(0x30)] public ImGuiID FocusScopeId; // Copied from g.CurrentFocusScopeId (unless another selectable scope is focused)
    /* 0x34 */ [FieldOffset(0x34)] public ImGuiMultiSelectFlags Flags;
    /* 0x38 */ [FieldOffset(0x38)] public float2 ScopeRectMin;
    /* 0x40 */ [FieldOffset(0x40)] public float2 BackupCursorMaxPos;
    /* 0x48 */ [FieldOffset(0x48)] public ulong LastSubmittedItem; // SetNextItemSelected() data // Copy of last submitted item data, used to merge output from SetNextItemSelected(). This is generally ==NavIdItem except when user decorate NavID with extra SetNextItemSelected() calls.
    /* 0x50 */ [FieldOffset(0x50)] public ImGuiID BoxSelectId; // BoxSelect // Reserved for BoxSelect ops.
    /* 0x54 */ [FieldOffset(0x54)] public ImGuiKeyChord KeyMods; // Latest modifiers
    /* 0x58 */ [FieldOffset(0x58)] public sbyte LoopRequestSetAll; // Begin loop with requesting App to apply new selection state to some items (-1: no, 0: set do not set all items, 1: set all items)
    /* 0x59 */ [FieldOffset(0x59)] public Bool8 IsEndIO; // Set when switching IO from BeginMultiSelect() to EndMultiSelect() state.
    /* 0x5A */ [FieldOffset(0x5a)] public Bool8 IsFocused; // Set if currently focusing the selection scope (any item of the selection). May be used if you have custom shortcut associated to selection.
    /* 0x5B */ [FieldOffset(0x5b)] public Bool8 IsKeyboardSetRange; // Set by BeginMultiSelect() when using Shift+Navigation (for Shift+Space and other range ops). May be used by app.
    /* 0x5C */ [FieldOffset(0x5c)] public Bool8 NavIdPassedBy;
    /* 0x5D */ [FieldOffset(0x5d)] public Bool8 RangeSrcPassedBy; // Set by range source item
    /* 0x5E */ [FieldOffset(0x5e)] public Bool8 RangeDstPassedBy; // Set by range destination item
}
