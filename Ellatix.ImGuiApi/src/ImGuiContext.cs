/*
 * Lays out, field by field, an 11,320-byte block of UI context state. It covers input queues,
 * windows, hovered and active item IDs, navigation, drag and drop, tables, settings, logging,
 * debugging and frame timing. Every field has an explicit byte offset, so the runtime places it
 * exactly there instead of choosing its own order or padding, and the declared Size fixes the
 * total length. Nested state is either embedded by value or reached through pointer-sized …Ptr,
 * nint and Ptr<byte> fields, and collections through ImVector, ImPool and ImChunkStream headers.
 * The struct declares no methods, so any behaviour comes from code that reads or writes these
 * bytes, typically in place through a pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.Internal;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi;

/// <summary>
/// Explicit layout ignores declaration order and automatic padding, and Size = 11320 fixes the
/// struct's total length. The last field meets it exactly: TempKeychordName starts at 11256, and
/// its 64 bytes end at 11320.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 11320)]
public unsafe struct ImGuiContext
{
    /// <summary>
    /// Occupies one byte at offset 0; no field is placed in bytes 1 to 7, because IO starts at 8.
    /// </summary>
    [FieldOffset(0)]
    public Bool8 Initialized;

    /// <summary>
    /// Embedded by value rather than through a pointer; the next field starts at 3072, leaving 3072
    /// − 8 = 3064 bytes for it.
    /// </summary>
    [FieldOffset(8)]
    public ImGuiIO IO;

    [FieldOffset(3072)]
    public ImGuiPlatformIO PlatformIO;

    /// <summary>
    /// Style is embedded by value and has 4676 − 3400 = 1276 bytes before ConfigFlagsCurrFrame.
    /// </summary>
    [FieldOffset(3400)]
    public ImGuiStyle Style;

    [FieldOffset(4676)]
    public ImGuiConfigFlags ConfigFlagsCurrFrame;

    /// <summary>
    /// The two config-flag slots sit 4 bytes apart at 4676 and 4680; bytes 4684 to 4687 hold no
    /// field, so FontAtlases starts on offset 4688.
    /// </summary>
    [FieldOffset(4680)]
    public ImGuiConfigFlags ConfigFlagsLastFrame;

    /// <summary>
    /// Each ImVector header here takes 16 bytes, e.g. FontAtlases at 4688 is followed by Font at
    /// 4704, and the same 16-byte spacing repeats for every ImVector field below.
    /// </summary>
    [FieldOffset(4688)]
    public ImVector<ImFontAtlasPtr> FontAtlases;

    [FieldOffset(4704)]
    public ImFontPtr Font;

    [FieldOffset(4712)]
    public ImFontBakedPtr FontBaked;

    [FieldOffset(4720)]
    public float FontSize;

    [FieldOffset(4724)]
    public float FontSizeBase;

    [FieldOffset(4728)]
    public float FontBakedScale;

    [FieldOffset(4732)]
    public float FontRasterizerDensity;

    [FieldOffset(4736)]
    public float CurrentDpiScale;

    /// <summary>
    /// Embedded by value across 5312 − 4744 = 568 bytes, ending where the 8-byte Time double
    /// begins.
    /// </summary>
    [FieldOffset(4744)]
    public ImDrawListSharedData DrawListSharedData;

    [FieldOffset(5312)]
    public double Time;

    [FieldOffset(5320)]
    public int FrameCount;

    [FieldOffset(5324)]
    public int FrameCountEnded;

    [FieldOffset(5328)]
    public int FrameCountPlatformEnded;

    [FieldOffset(5332)]
    public int FrameCountRendered;

    [FieldOffset(5336)]
    public ImGuiID WithinEndChildID;

    /// <summary>
    /// Four Bool8 flags are placed one byte apart at 5340 to 5343, which fills the space before the
    /// pointer-sized TestEngine at 5344.
    /// </summary>
    [FieldOffset(5340)]
    public Bool8 WithinFrameScope;

    [FieldOffset(5341)]
    public Bool8 WithinFrameScopeWithImplicitWindow;

    [FieldOffset(5342)]
    public Bool8 GcCompactAll;

    [FieldOffset(5343)]
    public Bool8 TestEngineHookItems;

    /// <summary>
    /// Stored as a bare nint, so it carries no type information; it is 8 bytes wide here, since
    /// ContextName begins at 5352.
    /// </summary>
    [FieldOffset(5344)]
    public nint TestEngine;

    /// <summary>
    /// A fixed buffer is stored inline in the struct rather than as a separate array object, so it
    /// needs unsafe code to index; its 16 bytes end exactly at InputEventsQueue (5352 + 16 = 5368).
    /// </summary>
    [FieldOffset(5352)]
    public fixed byte ContextName[16];

    [FieldOffset(5368)]
    public ImVector<ImGuiInputEvent> InputEventsQueue;

    [FieldOffset(5384)]
    public ImVector<ImGuiInputEvent> InputEventsTrail;

    [FieldOffset(5400)]
    public ImGuiMouseSource InputEventsNextMouseSource;

    [FieldOffset(5404)]
    public uint InputEventsNextEventId;

    [FieldOffset(5408)]
    public ImVector<ImGuiWindowPtr> Windows;

    [FieldOffset(5424)]
    public ImVector<ImGuiWindowPtr> WindowsFocusOrder;

    [FieldOffset(5440)]
    public ImVector<ImGuiWindowPtr> WindowsTempSortBuffer;

    [FieldOffset(5456)]
    public ImVector<ImGuiWindowStackData> CurrentWindowStack;

    [FieldOffset(5472)]
    public ImGuiStorage WindowsById;

    [FieldOffset(5488)]
    public int WindowsActiveCount;

    [FieldOffset(5492)]
    public float WindowsBorderHoverPadding;

    [FieldOffset(5496)]
    public ImGuiID DebugBreakInWindow;

    /// <summary>
    /// Consecutive …Ptr fields from here to MovingWindow and WheelingWindow sit 8 bytes apart
    /// (5504, 5512, …, 5544), so each holds one 8-byte address rather than a copy of the pointed-to
    /// data.
    /// </summary>
    [FieldOffset(5504)]
    public ImGuiWindowPtr CurrentWindow;

    [FieldOffset(5512)]
    public ImGuiWindowPtr HoveredWindow;

    [FieldOffset(5520)]
    public ImGuiWindowPtr HoveredWindowUnderMovingWindow;

    [FieldOffset(5528)]
    public ImGuiWindowPtr HoveredWindowBeforeClear;

    [FieldOffset(5536)]
    public ImGuiWindowPtr MovingWindow;

    [FieldOffset(5544)]
    public ImGuiWindowPtr WheelingWindow;

    /// <summary>
    /// A float2 takes 8 bytes (5552 to 5560); the float2 fields at 5572 and 5580 are not on 8-byte
    /// boundaries, so this layout only places them on 4-byte boundaries.
    /// </summary>
    [FieldOffset(5552)]
    public float2 WheelingWindowRefMousePos;

    [FieldOffset(5560)]
    public int WheelingWindowStartFrame;

    [FieldOffset(5564)]
    public int WheelingWindowScrolledFrame;

    [FieldOffset(5568)]
    public float WheelingWindowReleaseTimer;

    [FieldOffset(5572)]
    public float2 WheelingWindowWheelRemainder;

    [FieldOffset(5580)]
    public float2 WheelingAxisAvg;

    [FieldOffset(5588)]
    public ImGuiID DebugDrawIdConflictsId;

    [FieldOffset(5592)]
    public ImGuiID DebugHookIdInfo;

    [FieldOffset(5596)]
    public ImGuiID HoveredId;

    [FieldOffset(5600)]
    public ImGuiID HoveredIdPreviousFrame;

    [FieldOffset(5604)]
    public int HoveredIdPreviousFrameItemCount;

    [FieldOffset(5608)]
    public float HoveredIdTimer;

    [FieldOffset(5612)]
    public float HoveredIdNotActiveTimer;

    /// <summary>
    /// Three Bool8 flags fill bytes 5616 to 5618; byte 5619 is left empty so ActiveId starts on a
    /// 4-byte boundary at 5620.
    /// </summary>
    [FieldOffset(5616)]
    public Bool8 HoveredIdAllowOverlap;

    [FieldOffset(5617)]
    public Bool8 HoveredIdIsDisabled;

    [FieldOffset(5618)]
    public Bool8 ItemUnclipByLog;

    [FieldOffset(5620)]
    public ImGuiID ActiveId;

    [FieldOffset(5624)]
    public ImGuiID ActiveIdIsAlive;

    [FieldOffset(5628)]
    public float ActiveIdTimer;

    /// <summary>
    /// Seven one-byte Bool8 flags fill 5632 to 5638; byte 5639 is skipped so the int at 5640 is
    /// 4-byte aligned.
    /// </summary>
    [FieldOffset(5632)]
    public Bool8 ActiveIdIsJustActivated;

    [FieldOffset(5633)]
    public Bool8 ActiveIdAllowOverlap;

    [FieldOffset(5634)]
    public Bool8 ActiveIdNoClearOnFocusLoss;

    [FieldOffset(5635)]
    public Bool8 ActiveIdHasBeenPressedBefore;

    [FieldOffset(5636)]
    public Bool8 ActiveIdHasBeenEditedBefore;

    [FieldOffset(5637)]
    public Bool8 ActiveIdHasBeenEditedThisFrame;

    [FieldOffset(5638)]
    public Bool8 ActiveIdFromShortcut;

    [FieldOffset(5640)]
    public int ActiveIdMouseButton;

    /// <summary>
    /// This float2 ends at 5652, and bytes 5652 to 5655 are left empty so the pointer
    /// ActiveIdWindow lands on the 8-byte boundary 5656.
    /// </summary>
    [FieldOffset(5644)]
    public float2 ActiveIdClickOffset;

    [FieldOffset(5656)]
    public ImGuiWindowPtr ActiveIdWindow;

    [FieldOffset(5664)]
    public ImGuiInputSource ActiveIdSource;

    [FieldOffset(5668)]
    public ImGuiID ActiveIdPreviousFrame;

    [FieldOffset(5672)]
    public ImGuiDeactivatedItemData DeactivatedItemData;

    /// <summary>
    /// The value snapshot gets 5692 − 5684 = 8 bytes; DataTypeZeroValue below uses the same type in
    /// the same 8-byte span (9952 to 9960).
    /// </summary>
    [FieldOffset(5684)]
    public ImGuiDataTypeStorage ActiveIdValueOnActivation;

    [FieldOffset(5692)]
    public ImGuiID LastActiveId;

    [FieldOffset(5696)]
    public float LastActiveIdTimer;

    /// <summary>
    /// Three doubles at 5704, 5712 and 5720, each 8 bytes and 8-aligned; the int-sized
    /// LastActiveIdTimer before them ends at 5700, leaving 4 empty bytes.
    /// </summary>
    [FieldOffset(5704)]
    public double LastKeyModsChangeTime;

    [FieldOffset(5712)]
    public double LastKeyModsChangeFromNoneTime;

    [FieldOffset(5720)]
    public double LastKeyboardKeyPressTime;

    /// <summary>
    /// Spans 5748 − 5728 = 20 bytes.
    /// </summary>
    [FieldOffset(5728)]
    public ImBitArrayForNamedKeys KeysMayBeCharInput;

    /// <summary>
    /// This inline array is the largest block between IO and the end, spanning 7608 − 5748 = 1860
    /// bytes in place; KeysRoutingTable then takes 7952 − 7608 = 344 bytes.
    /// </summary>
    [FieldOffset(5748)]
    public InlineArrays.ImGuiKeyOwnerData_155 KeysOwnerData;

    [FieldOffset(7608)]
    public ImGuiKeyRoutingTable KeysRoutingTable;

    [FieldOffset(7952)]
    public uint ActiveIdUsingNavDirMask;

    [FieldOffset(7956)]
    public Bool8 ActiveIdUsingAllKeyboardKeys;

    [FieldOffset(7960)]
    public ImGuiKeyChord DebugBreakInShortcutRouting;

    [FieldOffset(7964)]
    public ImGuiID CurrentFocusScopeId;

    [FieldOffset(7968)]
    public ImGuiItemFlags CurrentItemFlags;

    [FieldOffset(7972)]
    public ImGuiID DebugLocateId;

    /// <summary>
    /// NextItemData spans 56 bytes (7976 to 8032), LastItemData 80 bytes (8032 to 8112) and
    /// NextWindowData 160 bytes (8112 to 8272), all embedded by value.
    /// </summary>
    [FieldOffset(7976)]
    public ImGuiNextItemData NextItemData;

    [FieldOffset(8032)]
    public ImGuiLastItemData LastItemData;

    [FieldOffset(8112)]
    public ImGuiNextWindowData NextWindowData;

    [FieldOffset(8272)]
    public Bool8 DebugShowGroupRects;

    [FieldOffset(8276)]
    public ImGuiCol DebugFlashStyleColorIdx;

    [FieldOffset(8280)]
    public ImVector<ImGuiColorMod> ColorStack;

    [FieldOffset(8296)]
    public ImVector<ImGuiStyleMod> StyleVarStack;

    [FieldOffset(8312)]
    public ImVector<ImFontStackData> FontStack;

    [FieldOffset(8328)]
    public ImVector<ImGuiFocusScopeData> FocusScopeStack;

    /// <summary>
    /// Declared as ImVector&lt;int&gt;, so the element type here is plain int.
    /// </summary>
    [FieldOffset(8344)]
    public ImVector<int> ItemFlagsStack;

    [FieldOffset(8360)]
    public ImVector<ImGuiGroupData> GroupStack;

    [FieldOffset(8376)]
    public ImVector<ImGuiPopupData> OpenPopupStack;

    [FieldOffset(8392)]
    public ImVector<ImGuiPopupData> BeginPopupStack;

    [FieldOffset(8408)]
    public ImVector<ImGuiTreeNodeStackData> TreeNodeStack;

    [FieldOffset(8424)]
    public ImVector<ImGuiViewportPPtr> Viewports;

    [FieldOffset(8440)]
    public ImGuiViewportPPtr CurrentViewport;

    [FieldOffset(8448)]
    public ImGuiViewportPPtr MouseViewport;

    [FieldOffset(8456)]
    public ImGuiViewportPPtr MouseLastHoveredViewport;

    [FieldOffset(8464)]
    public ImGuiID PlatformLastFocusedViewportId;

    /// <summary>
    /// Embedded by value over 8520 − 8472 = 48 bytes, followed by a 16-byte floatRect.
    /// </summary>
    [FieldOffset(8472)]
    public ImGuiPlatformMonitor FallbackMonitor;

    [FieldOffset(8520)]
    public floatRect PlatformMonitorsFullWorkRect;

    [FieldOffset(8536)]
    public int ViewportCreatedCount;

    [FieldOffset(8540)]
    public int PlatformWindowsCreatedCount;

    [FieldOffset(8544)]
    public int ViewportFocusedStampCount;

    /// <summary>
    /// Four Bool8 flags fill 8548 to 8551, so NavId lands at 8552 and the NavWindow pointer on the
    /// 8-byte boundary 8560.
    /// </summary>
    [FieldOffset(8548)]
    public Bool8 NavCursorVisible;

    [FieldOffset(8549)]
    public Bool8 NavHighlightItemUnderNav;

    [FieldOffset(8550)]
    public Bool8 NavMousePosDirty;

    [FieldOffset(8551)]
    public Bool8 NavIdIsAlive;

    [FieldOffset(8552)]
    public ImGuiID NavId;

    [FieldOffset(8560)]
    public ImGuiWindowPtr NavWindow;

    [FieldOffset(8568)]
    public ImGuiID NavFocusScopeId;

    [FieldOffset(8572)]
    public ImGuiNavLayer NavLayer;

    [FieldOffset(8576)]
    public ImGuiID NavActivateId;

    [FieldOffset(8580)]
    public ImGuiID NavActivateDownId;

    [FieldOffset(8584)]
    public ImGuiID NavActivatePressedId;

    [FieldOffset(8588)]
    public ImGuiActivateFlags NavActivateFlags;

    [FieldOffset(8592)]
    public ImVector<ImGuiFocusScopeData> NavFocusRoute;

    [FieldOffset(8608)]
    public ImGuiID NavHighlightActivatedId;

    [FieldOffset(8612)]
    public float NavHighlightActivatedTimer;

    [FieldOffset(8616)]
    public ImGuiID NavNextActivateId;

    [FieldOffset(8620)]
    public ImGuiActivateFlags NavNextActivateFlags;

    [FieldOffset(8624)]
    public ImGuiInputSource NavInputSource;

    /// <summary>
    /// NavInputSource ends at 8628, and bytes 8628 to 8631 are left empty so this 8-byte ulong sits
    /// on the 8-aligned offset 8632.
    /// </summary>
    [FieldOffset(8632)]
    public ulong NavLastValidSelectionUserData;

    /// <summary>
    /// Signed byte, so it can hold −128 to 127.
    /// </summary>
    [FieldOffset(8640)]
    public sbyte NavCursorHideFrames;

    [FieldOffset(8641)]
    public Bool8 NavAnyRequest;

    [FieldOffset(8642)]
    public Bool8 NavInitRequest;

    [FieldOffset(8643)]
    public Bool8 NavInitRequestFromMove;

    /// <summary>
    /// Every ImGuiNavItemData field spans 56 bytes. NavInitResult runs from 8648 to 8704, and the
    /// four results below start at 8776, 8832, 8888 and 8944, each 56 bytes after the last.
    /// </summary>
    [FieldOffset(8648)]
    public ImGuiNavItemData NavInitResult;

    [FieldOffset(8704)]
    public Bool8 NavMoveSubmitted;

    [FieldOffset(8705)]
    public Bool8 NavMoveScoringItems;

    [FieldOffset(8706)]
    public Bool8 NavMoveForwardToNextFrame;

    [FieldOffset(8708)]
    public ImGuiNavMoveFlags NavMoveFlags;

    [FieldOffset(8712)]
    public ImGuiScrollFlags NavMoveScrollFlags;

    [FieldOffset(8716)]
    public ImGuiKeyChord NavMoveKeyMods;

    [FieldOffset(8720)]
    public ImGuiDir NavMoveDir;

    [FieldOffset(8724)]
    public ImGuiDir NavMoveDirForDebug;

    [FieldOffset(8728)]
    public ImGuiDir NavMoveClipDir;

    /// <summary>
    /// Each floatRect takes 16 bytes (8732 to 8748 to 8764).
    /// </summary>
    [FieldOffset(8732)]
    public floatRect NavScoringRect;

    [FieldOffset(8748)]
    public floatRect NavScoringNoClipRect;

    [FieldOffset(8764)]
    public int NavScoringDebugCount;

    [FieldOffset(8768)]
    public int NavTabbingDir;

    [FieldOffset(8772)]
    public int NavTabbingCounter;

    [FieldOffset(8776)]
    public ImGuiNavItemData NavMoveResultLocal;

    [FieldOffset(8832)]
    public ImGuiNavItemData NavMoveResultLocalVisible;

    [FieldOffset(8888)]
    public ImGuiNavItemData NavMoveResultOther;

    [FieldOffset(8944)]
    public ImGuiNavItemData NavTabbingResultFirst;

    [FieldOffset(9000)]
    public ImGuiID NavJustMovedFromFocusScopeId;

    [FieldOffset(9004)]
    public ImGuiID NavJustMovedToId;

    [FieldOffset(9008)]
    public ImGuiID NavJustMovedToFocusScopeId;

    [FieldOffset(9012)]
    public ImGuiKeyChord NavJustMovedToKeyMods;

    [FieldOffset(9016)]
    public Bool8 NavJustMovedToIsTabbing;

    [FieldOffset(9017)]
    public Bool8 NavJustMovedToHasSelectionData;

    [FieldOffset(9018)]
    public Bool8 ConfigNavWindowingWithGamepad;

    [FieldOffset(9020)]
    public ImGuiKeyChord ConfigNavWindowingKeyNext;

    [FieldOffset(9024)]
    public ImGuiKeyChord ConfigNavWindowingKeyPrev;

    [FieldOffset(9032)]
    public ImGuiWindowPtr NavWindowingTarget;

    [FieldOffset(9040)]
    public ImGuiWindowPtr NavWindowingTargetAnim;

    [FieldOffset(9048)]
    public ImGuiWindowPtr NavWindowingListWindow;

    [FieldOffset(9056)]
    public float NavWindowingTimer;

    [FieldOffset(9060)]
    public float NavWindowingHighlightAlpha;

    [FieldOffset(9064)]
    public ImGuiInputSource NavWindowingInputSource;

    [FieldOffset(9068)]
    public Bool8 NavWindowingToggleLayer;

    [FieldOffset(9072)]
    public ImGuiKey NavWindowingToggleKey;

    /// <summary>
    /// Two float2 accumulators of 8 bytes each, at 9076 and 9084, followed by the float DimBgRatio
    /// at 9092.
    /// </summary>
    [FieldOffset(9076)]
    public float2 NavWindowingAccumDeltaPos;

    [FieldOffset(9084)]
    public float2 NavWindowingAccumDeltaSize;

    [FieldOffset(9092)]
    public float DimBgRatio;

    [FieldOffset(9096)]
    public Bool8 DragDropActive;

    [FieldOffset(9097)]
    public Bool8 DragDropWithinSource;

    [FieldOffset(9098)]
    public Bool8 DragDropWithinTarget;

    [FieldOffset(9100)]
    public ImGuiDragDropFlags DragDropSourceFlags;

    [FieldOffset(9104)]
    public int DragDropSourceFrameCount;

    [FieldOffset(9108)]
    public int DragDropMouseButton;

    /// <summary>
    /// The payload is embedded by value over 9176 − 9112 = 64 bytes.
    /// </summary>
    [FieldOffset(9112)]
    public ImGuiPayload DragDropPayload;

    [FieldOffset(9176)]
    public floatRect DragDropTargetRect;

    [FieldOffset(9192)]
    public floatRect DragDropTargetClipRect;

    [FieldOffset(9208)]
    public ImGuiID DragDropTargetId;

    [FieldOffset(9212)]
    public ImGuiDragDropFlags DragDropAcceptFlags;

    [FieldOffset(9216)]
    public float DragDropAcceptIdCurrRectSurface;

    [FieldOffset(9220)]
    public ImGuiID DragDropAcceptIdCurr;

    [FieldOffset(9224)]
    public ImGuiID DragDropAcceptIdPrev;

    [FieldOffset(9228)]
    public int DragDropAcceptFrameCount;

    [FieldOffset(9232)]
    public ImGuiID DragDropHoldJustPressedId;

    /// <summary>
    /// A heap-backed vector and the 16-byte inline buffer below sit next to each other; the inline
    /// buffer spans 9256 to 9271, so ClipperTempDataStacked begins at 9272.
    /// </summary>
    [FieldOffset(9240)]
    public ImVector<byte> DragDropPayloadBufHeap;

    [FieldOffset(9256)]
    public fixed byte DragDropPayloadBufLocal[16];

    [FieldOffset(9272)]
    public int ClipperTempDataStacked;

    [FieldOffset(9280)]
    public ImVector<ImGuiListClipperData> ClipperTempData;

    [FieldOffset(9296)]
    public ImGuiTablePtr CurrentTable;

    [FieldOffset(9304)]
    public ImGuiID DebugBreakInTable;

    [FieldOffset(9308)]
    public int TablesTempDataStacked;

    [FieldOffset(9312)]
    public ImVector<ImGuiTableTempData> TablesTempData;

    /// <summary>
    /// Each ImPool header here takes 40 bytes: Tables 9328 to 9368, TabBars 9408 to 9448 and
    /// MultiSelectStorage 9616 to 9656.
    /// </summary>
    [FieldOffset(9328)]
    public ImPool<ImGuiTable> Tables;

    [FieldOffset(9368)]
    public ImVector<float> TablesLastTimeActive;

    [FieldOffset(9384)]
    public ImVector<ImDrawChannel> DrawChannelsTempMergeBuffer;

    [FieldOffset(9400)]
    public ImGuiTabBarPtr CurrentTabBar;

    [FieldOffset(9408)]
    public ImPool<ImGuiTabBar> TabBars;

    [FieldOffset(9448)]
    public ImVector<ImGuiPtrOrIndex> CurrentTabBarStack;

    [FieldOffset(9464)]
    public ImVector<ImGuiShrinkWidthItem> ShrinkWidthBuffer;

    /// <summary>
    /// Embedded by value over 9584 − 9480 = 104 bytes.
    /// </summary>
    [FieldOffset(9480)]
    public ImGuiBoxSelectState BoxSelectState;

    [FieldOffset(9584)]
    public ImGuiMultiSelectTempDataPtr CurrentMultiSelect;

    [FieldOffset(9592)]
    public int MultiSelectTempDataStacked;

    [FieldOffset(9600)]
    public ImVector<ImGuiMultiSelectTempData> MultiSelectTempData;

    [FieldOffset(9616)]
    public ImPool<ImGuiMultiSelectState> MultiSelectStorage;

    [FieldOffset(9656)]
    public ImGuiID HoverItemDelayId;

    [FieldOffset(9660)]
    public ImGuiID HoverItemDelayIdPreviousFrame;

    [FieldOffset(9664)]
    public float HoverItemDelayTimer;

    [FieldOffset(9668)]
    public float HoverItemDelayClearTimer;

    [FieldOffset(9672)]
    public ImGuiID HoverItemUnlockedStationaryId;

    [FieldOffset(9676)]
    public ImGuiID HoverWindowUnlockedStationaryId;

    [FieldOffset(9680)]
    public ImGuiMouseCursor MouseCursor;

    [FieldOffset(9684)]
    public float MouseStationaryTimer;

    [FieldOffset(9688)]
    public float2 MouseLastValidPos;

    /// <summary>
    /// InputTextState spans 120 bytes (9696 to 9816), and InputTextDeactivatedState spans 24 bytes
    /// (9816 to 9840).
    /// </summary>
    [FieldOffset(9696)]
    public ImGuiInputTextState InputTextState;

    [FieldOffset(9816)]
    public ImGuiInputTextDeactivatedState InputTextDeactivatedState;

    /// <summary>
    /// A full ImFontBaked stored by value over 104 bytes (9840 to 9944), unlike FontBaked at 4712,
    /// which is only a pointer.
    /// </summary>
    [FieldOffset(9840)]
    public ImFontBaked InputTextPasswordFontBackupBaked;

    [FieldOffset(9944)]
    public ImFontFlags InputTextPasswordFontBackupFlags;

    [FieldOffset(9948)]
    public ImGuiID TempInputId;

    [FieldOffset(9952)]
    public ImGuiDataTypeStorage DataTypeZeroValue;

    [FieldOffset(9960)]
    public int BeginMenuDepth;

    [FieldOffset(9964)]
    public int BeginComboDepth;

    [FieldOffset(9968)]
    public ImGuiColorEditFlags ColorEditOptions;

    [FieldOffset(9972)]
    public ImGuiID ColorEditCurrentID;

    [FieldOffset(9976)]
    public ImGuiID ColorEditSavedID;

    [FieldOffset(9980)]
    public float ColorEditSavedHue;

    [FieldOffset(9984)]
    public float ColorEditSavedSat;

    [FieldOffset(9988)]
    public uint ColorEditSavedColor;

    /// <summary>
    /// A float4 takes 16 bytes (9992 to 10008); ComboPreviewData then spans 48 bytes up to 10056.
    /// </summary>
    [FieldOffset(9992)]
    public Ellatix.Numerics.float4 ColorPickerRef;

    [FieldOffset(10008)]
    public ImGuiComboPreviewData ComboPreviewData;

    [FieldOffset(10056)]
    public floatRect WindowResizeBorderExpectedRect;

    [FieldOffset(10072)]
    public Bool8 WindowResizeRelativeMode;

    /// <summary>
    /// The Bool8 at 10072 leaves byte 10073 empty so this short starts on a 2-byte boundary at
    /// 10074.
    /// </summary>
    [FieldOffset(10074)]
    public short ScrollbarSeekMode;

    [FieldOffset(10076)]
    public float ScrollbarClickDeltaToGrabCenter;

    [FieldOffset(10080)]
    public float SliderGrabClickOffset;

    [FieldOffset(10084)]
    public float SliderCurrentAccum;

    [FieldOffset(10088)]
    public Bool8 SliderCurrentAccumDirty;

    [FieldOffset(10089)]
    public Bool8 DragCurrentAccumDirty;

    [FieldOffset(10092)]
    public float DragCurrentAccum;

    [FieldOffset(10096)]
    public float DragSpeedDefaultRatio;

    [FieldOffset(10100)]
    public float DisabledAlphaBackup;

    /// <summary>
    /// Two shorts at 10104 and 10106 take 2 bytes each; bytes 10108 to 10111 are empty so
    /// TooltipPreviousWindow is 8-aligned at 10112.
    /// </summary>
    [FieldOffset(10104)]
    public short DisabledStackSize;

    [FieldOffset(10106)]
    public short TooltipOverrideCount;

    [FieldOffset(10112)]
    public ImGuiWindowPtr TooltipPreviousWindow;

    [FieldOffset(10120)]
    public ImVector<byte> ClipboardHandlerData;

    [FieldOffset(10136)]
    public ImVector<uint> MenusIdSubmittedThisFrame;

    [FieldOffset(10152)]
    public ImGuiTypingSelectState TypingSelectState;

    /// <summary>
    /// Two copies of the same IME data type, each 20 bytes (10256 to 10276 to 10296), placed back
    /// to back.
    /// </summary>
    [FieldOffset(10256)]
    public ImGuiPlatformImeData PlatformImeData;

    [FieldOffset(10276)]
    public ImGuiPlatformImeData PlatformImeDataPrev;

    [FieldOffset(10296)]
    public ImVector<ImTextureDataPtr> UserTextures;

    /// <summary>
    /// Embedded by value over 10368 − 10312 = 56 bytes; DockNodeWindowMenuHandler that follows is a
    /// bare nint.
    /// </summary>
    [FieldOffset(10312)]
    public ImGuiDockContext DockContext;

    [FieldOffset(10368)]
    public nint DockNodeWindowMenuHandler;

    [FieldOffset(10376)]
    public Bool8 SettingsLoaded;

    [FieldOffset(10380)]
    public float SettingsDirtyTimer;

    [FieldOffset(10384)]
    public ImGuiTextBuffer SettingsIniData;

    [FieldOffset(10400)]
    public ImVector<ImGuiSettingsHandler> SettingsHandlers;

    /// <summary>
    /// ImChunkStream headers take 16 bytes each, at 10416 and 10432.
    /// </summary>
    [FieldOffset(10416)]
    public ImChunkStream<ImGuiWindowSettings> SettingsWindows;

    [FieldOffset(10432)]
    public ImChunkStream<ImGuiTableSettings> SettingsTables;

    [FieldOffset(10448)]
    public ImVector<ImGuiContextHook> Hooks;

    [FieldOffset(10464)]
    public ImGuiID HookIdNext;

    /// <summary>
    /// This inline array of pointers spans 10576 − 10472 = 104 bytes in place.
    /// </summary>
    [FieldOffset(10472)]
    public InlineArrays.Ptr_byte__13 LocalizationTable;

    [FieldOffset(10576)]
    public Bool8 LogEnabled;

    [FieldOffset(10580)]
    public ImGuiLogFlags LogFlags;

    [FieldOffset(10584)]
    public ImGuiWindowPtr LogWindow;

    [FieldOffset(10592)]
    public ImFileHandle LogFile;

    [FieldOffset(10600)]
    public ImGuiTextBuffer LogBuffer;

    /// <summary>
    /// Two Ptr&lt;byte&gt; fields 8 bytes apart, each holding only an address, not the bytes it
    /// points to.
    /// </summary>
    [FieldOffset(10616)]
    public Ellatix.Pointers.Ptr<byte> LogNextPrefix;

    [FieldOffset(10624)]
    public Ellatix.Pointers.Ptr<byte> LogNextSuffix;

    [FieldOffset(10632)]
    public float LogLinePosY;

    [FieldOffset(10636)]
    public Bool8 LogLineFirstItem;

    [FieldOffset(10640)]
    public int LogDepthRef;

    [FieldOffset(10644)]
    public int LogDepthToExpand;

    [FieldOffset(10648)]
    public int LogDepthToExpandDefault;

    /// <summary>
    /// Both callback fields are bare nint values, so the struct holds no delegate; calling through
    /// them needs an explicit conversion by whoever reads them.
    /// </summary>
    [FieldOffset(10656)]
    public nint ErrorCallback;

    [FieldOffset(10664)]
    public nint ErrorCallbackUserData;

    [FieldOffset(10672)]
    public float2 ErrorTooltipLockedPos;

    [FieldOffset(10680)]
    public Bool8 ErrorFirst;

    [FieldOffset(10684)]
    public int ErrorCountCurrentFrame;

    /// <summary>
    /// Embedded by value over 24 bytes, while the field after it is only a pointer to the same
    /// record type.
    /// </summary>
    [FieldOffset(10688)]
    public ImGuiErrorRecoveryState StackSizesInNewFrame;

    [FieldOffset(10712)]
    public ImGuiErrorRecoveryStatePtr StackSizesInBeginForCurrentWindow;

    [FieldOffset(10720)]
    public int DebugDrawIdConflictsCount;

    [FieldOffset(10724)]
    public ImGuiDebugLogFlags DebugLogFlags;

    [FieldOffset(10728)]
    public ImGuiTextBuffer DebugLogBuf;

    [FieldOffset(10744)]
    public ImGuiTextIndex DebugLogIndex;

    [FieldOffset(10768)]
    public int DebugLogSkippedErrors;

    [FieldOffset(10772)]
    public ImGuiDebugLogFlags DebugLogAutoDisableFlags;

    /// <summary>
    /// Four one-byte fields fill 10776 to 10779, so the key chord at 10780 is 4-byte aligned.
    /// </summary>
    [FieldOffset(10776)]
    public byte DebugLogAutoDisableFrames;

    [FieldOffset(10777)]
    public byte DebugLocateFrames;

    [FieldOffset(10778)]
    public Bool8 DebugBreakInLocateId;

    [FieldOffset(10780)]
    public ImGuiKeyChord DebugBreakKeyChord;

    /// <summary>
    /// Signed byte, range −128 to 127.
    /// </summary>
    [FieldOffset(10784)]
    public sbyte DebugBeginReturnValueCullDepth;

    [FieldOffset(10785)]
    public Bool8 DebugItemPickerActive;

    [FieldOffset(10786)]
    public byte DebugItemPickerMouseButton;

    [FieldOffset(10788)]
    public ImGuiID DebugItemPickerBreakId;

    [FieldOffset(10792)]
    public float DebugFlashStyleColorTime;

    [FieldOffset(10796)]
    public Ellatix.Numerics.float4 DebugFlashStyleColorBackup;

    /// <summary>
    /// DebugMetricsConfig spans 36 bytes, DebugIDStackTool 56 bytes and DebugAllocInfo 64 bytes,
    /// ending at 10968 where the 8-byte DebugHoveredDockNode pointer begins.
    /// </summary>
    [FieldOffset(10812)]
    public ImGuiMetricsConfig DebugMetricsConfig;

    [FieldOffset(10848)]
    public ImGuiIDStackTool DebugIDStackTool;

    [FieldOffset(10904)]
    public ImGuiDebugAllocInfo DebugAllocInfo;

    [FieldOffset(10968)]
    public ImGuiDockNodePtr DebugHoveredDockNode;

    /// <summary>
    /// Sixty inline floats take 60 × 4 = 240 bytes, so 10976 + 240 = 11216, exactly where
    /// FramerateSecPerFrameIdx starts.
    /// </summary>
    [FieldOffset(10976)]
    public fixed float FramerateSecPerFrame[60];

    [FieldOffset(11216)]
    public int FramerateSecPerFrameIdx;

    [FieldOffset(11220)]
    public int FramerateSecPerFrameCount;

    [FieldOffset(11224)]
    public float FramerateSecPerFrameAccum;

    /// <summary>
    /// Three int slots at 11228, 11232 and 11236, each 4 bytes, ending at 11240 where TempBuffer's
    /// 16-byte header starts.
    /// </summary>
    [FieldOffset(11228)]
    public int WantCaptureMouseNextFrame;

    [FieldOffset(11232)]
    public int WantCaptureKeyboardNextFrame;

    [FieldOffset(11236)]
    public int WantTextInputNextFrame;

    [FieldOffset(11240)]
    public ImVector<byte> TempBuffer;

    /// <summary>
    /// These 64 inline bytes run from 11256 to 11319 and close the struct at its declared Size of
    /// 11320.
    /// </summary>
    [FieldOffset(11256)]
    public fixed byte TempKeychordName[64];
}
