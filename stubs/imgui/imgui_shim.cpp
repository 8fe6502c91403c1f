// libimgui.so stand-in: our own extern "C" shim over Debian's Dear ImGui 1.86 (libimgui-dev, linked in
// statically). The C# bindings (Ellatix.ImGuiApi) import a native library "imgui" with flat export
// names and the Dear ImGui 1.92.2 (docking) struct layouts; no package serves that ABI. This file exports
// only the entries the program reaches, each handing on to the 1.86 function doing the work. The structs
// the C# side reads (ImGuiIO, ImGuiStyle, ImGuiViewport, ImGuiPlatformIO, ImDrawData/ImDrawList/ImDrawCmd,
// ImTextureData) are kept here in the 1.92 layout (offsets taken from the C# declarations): inputs are
// copied into the 1.86 context at NewFrame, draw lists and the font atlas texture are copied out at Render.
// A 1.92-only call with no 1.86 counterpart does the nearest 1.86 thing or nothing. Printf-style entries
// get an already formatted string and pass it on through "%s".
#include <imgui.h>
#include <imgui_internal.h>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <vector>
#include "enum_maps.h"

#define API extern "C" __attribute__((visibility("default")))

typedef unsigned char B8; // Bool8 on the C# side

// ---- 1.92 layouts (offsets = the C# [FieldOffset]s) ------------------------------------------------
#define AT(p, T, off) (*(T*)((char*)(p) + (off)))

namespace io92 {
enum : int {
    ConfigFlags = 0, BackendFlags = 4, DisplaySize = 8, DisplayFramebufferScale = 16, DeltaTime = 24,
    IniSavingRate = 28, IniFilename = 32, LogFilename = 40, UserData = 48, Fonts = 56, FontDefault = 64,
    FontAllowUserScaling = 72, MouseDrawCursor = 91, ConfigMacOSXBehaviors = 92, ConfigInputTrickleEventQueue = 93,
    ConfigInputTextCursorBlink = 94, ConfigDragClickToInputText = 96, ConfigWindowsResizeFromEdges = 97,
    ConfigWindowsMoveFromTitleBarOnly = 98, ConfigMemoryCompactTimer = 104, MouseDoubleClickTime = 108,
    MouseDoubleClickMaxDist = 112, MouseDragThreshold = 116, KeyRepeatDelay = 120, KeyRepeatRate = 124,
    ConfigErrorRecovery = 128, ConfigErrorRecoveryEnableAssert = 129,
    BackendPlatformName = 144, BackendRendererName = 152, BackendPlatformUserData = 160,
    BackendRendererUserData = 168, BackendLanguageUserData = 176,
    WantCaptureMouse = 184, WantCaptureKeyboard = 185, WantTextInput = 186, WantSetMousePos = 187,
    WantSaveIniSettings = 188, NavActive = 189, NavVisible = 190, Framerate = 192, MetricsRenderVertices = 196,
    MetricsRenderIndices = 200, MetricsRenderWindows = 204, MetricsActiveWindows = 208, MouseDelta = 212,
    Ctx = 224, MousePos = 232, MouseDown = 240, MouseWheel = 248, MouseWheelH = 252, MouseSource = 256,
    MouseHoveredViewport = 260, KeyCtrl = 264, KeyShift = 265, KeyAlt = 266, KeySuper = 267, KeyMods = 268,
    KeysData = 272, WantCaptureMouseUnlessPopupClose = 2752, MousePosPrev = 2756, MouseClickedPos = 2764,
    MouseClickedTime = 2808, MouseClicked = 2848, MouseDoubleClicked = 2853, MouseClickedCount = 2858,
    MouseClickedLastCount = 2868, MouseReleased = 2878, MouseDownOwned = 2928, MouseDownOwnedUnlessPopupClose = 2933,
    MouseDownDuration = 2940, MouseDownDurationPrev = 2960, MouseDragMaxDistanceAbs = 2980,
    MouseDragMaxDistanceSqr = 3020, PenPressure = 3040, AppFocusLost = 3044, AppAcceptingEvents = 3045,
    Size = 3064
};
}
namespace style92 { enum : int { FontSizeBase = 0, FontScaleMain = 4, FontScaleDpi = 8, Colors = 288, Size = 1276 }; }
namespace vp92 {
enum : int { ID = 0, Flags = 4, Pos = 8, Size_ = 16, FramebufferScale = 24, WorkPos = 32, WorkSize = 40, DpiScale = 48,
             DrawData = 56, Size = 104 };
}
namespace pio92 { enum : int { GetClipboardTextFn = 0, SetClipboardTextFn = 8, ClipboardUserData = 16, Textures = 296, Viewports = 312, Size = 328 }; }

struct TexRef92 { void* TexData; uint64_t TexID; };
template<typename T> struct RawVec { int Size, Capacity; T* Data; };   // ImVector layout, storage not owned

struct alignas(8) DrawCmd92 {          // 72 bytes
    ImVec4 ClipRect;                   // 0
    TexRef92 TexRef;                   // 16
    unsigned int VtxOffset;            // 32
    unsigned int IdxOffset;            // 36
    unsigned int ElemCount;            // 40
    void* UserCallback;                // 48
    void* UserCallbackData;            // 56
    int UserCallbackDataSize;          // 64
    int UserCallbackDataOffset;        // 68
};
struct DrawList92 {                    // 224 bytes
    RawVec<DrawCmd92> CmdBuffer;       // 0
    RawVec<ImDrawIdx> IdxBuffer;       // 16
    RawVec<ImDrawVert> VtxBuffer;      // 32
    int Flags;                         // 48
    unsigned char rest[224 - 52];
};
struct DrawData92 {                    // 72 bytes
    bool Valid;                        // 0
    int CmdListsCount;                 // 4
    int TotalIdxCount;                 // 8
    int TotalVtxCount;                 // 12
    RawVec<DrawList92*> CmdLists;      // 16
    ImVec2 DisplayPos;                 // 32
    ImVec2 DisplaySize;                // 40
    ImVec2 FramebufferScale;           // 48
    void* OwnerViewport;               // 56
    ImVector<struct TexData92*>* Textures; // 64
};
struct TexRect92 { unsigned short x, y, w, h; };
struct TexData92 {                     // 88 bytes
    int UniqueID;                      // 0
    int Status;                        // 4
    void* BackendUserData;             // 8
    uint64_t TexID;                    // 16
    int Format;                        // 24
    int Width;                         // 28
    int Height;                        // 32
    int BytesPerPixel;                 // 36
    unsigned char* Pixels;             // 40
    TexRect92 UsedRect;                // 48
    TexRect92 UpdateRect;              // 56
    ImVector<TexRect92> Updates;       // 64
    int UnusedFrames;                  // 80
    unsigned short RefCount;           // 84
    bool UseColors;                    // 86
    bool WantDestroyNextFrame;         // 87
};
static_assert(sizeof(DrawCmd92) == 72 && offsetof(DrawCmd92, UserCallback) == 48, "ImDrawCmd 1.92");
static_assert(sizeof(DrawList92) == 224, "ImDrawList 1.92");
static_assert(sizeof(DrawData92) == 72 && offsetof(DrawData92, Textures) == 64, "ImDrawData 1.92");
static_assert(sizeof(TexData92) == 88 && offsetof(TexData92, Updates) == 64, "ImTextureData 1.92");
static_assert(sizeof(ImDrawVert) == 20, "ImDrawVert");

enum { Tex_OK = 0, Tex_Destroyed = 1, Tex_WantCreate = 2, Tex_WantUpdates = 3, Tex_WantDestroy = 4 };

// 1.92 ImGuiKey values used here (named keys start at 512)
enum : int {
    K_Tab = 512, K_LeftArrow, K_RightArrow, K_UpArrow, K_DownArrow, K_PageUp, K_PageDown, K_Home, K_End,
    K_Insert, K_Delete, K_Backspace, K_Space, K_Enter, K_Escape,
    K_LeftCtrl = 527, K_LeftShift, K_LeftAlt, K_LeftSuper, K_RightCtrl, K_RightShift, K_RightAlt, K_RightSuper,
    K_A = 546, K_C = 548, K_V = 567, K_X = 569, K_Y = 570, K_Z = 571, K_KeypadEnter = 627,
    K_NamedEnd = 667,
    Mod_Ctrl = 1 << 12, Mod_Shift = 1 << 13, Mod_Alt = 1 << 14, Mod_Super = 1 << 15, Mod_Mask = 0xF000
};

// ---- per-context state ----------------------------------------------------------------------------
struct Event { int type; int key; float x, y; bool down; unsigned int c; };
enum { Ev_MousePos, Ev_MouseButton, Ev_MouseWheel, Ev_Key, Ev_Focus, Ev_Char };

struct Ctx {
    alignas(16) unsigned char io[io92::Size];
    alignas(16) unsigned char style[style92::Size];
    alignas(16) unsigned char platformIO[pio92::Size];
    alignas(16) unsigned char viewport[vp92::Size];
    DrawData92 drawData;
    ImGuiContext* g;
    std::vector<Event> events;
    bool modKey[4];                      // ImGuiMod_Ctrl/Shift/Alt/Super events
    bool sideKey[8];                     // Left/Right Ctrl, Shift, Alt, Super
    bool modPrev[4];
    std::vector<DrawList92> lists;
    std::vector<DrawList92*> listPtrs;
    std::vector<std::vector<DrawCmd92>> cmds;
    std::vector<bool> styleVarPushed, styleColorPushed;
    struct FontPush { ImFont* font; float scale; };
    std::vector<FontPush> fontStack;
    std::vector<ImWchar*> ranges;        // 16-bit copies of glyph ranges, alive as long as the context
};

static Ctx* gCur = nullptr;

static Ctx* CtxOfIO(void* io) { return (Ctx*)((char*)io - offsetof(Ctx, io)); }
static ImVector<TexData92*>& Textures(Ctx* c) { return AT(c->platformIO, ImVector<TexData92*>, pio92::Textures); }

static int MapFlags(int v, const int (*tab)[2], size_t n)
{
    int r = 0;
    for (size_t i = 0; i < n; i++)
        if (v & tab[i][0]) r |= tab[i][1];
    return r;
}
#define FLAGS(kind, v) MapFlags((int)(v), k##kind, sizeof(k##kind) / sizeof(k##kind[0]))

static int MapCol(int idx) { return idx >= 0 && idx < (int)(sizeof(kCol) / sizeof(kCol[0])) ? kCol[idx] : -1; }
static int MapStyleVar(int idx) { return idx >= 0 && idx < (int)(sizeof(kStyleVar) / sizeof(kStyleVar[0])) ? kStyleVar[idx] : -1; }

// ---- style: 1.92 offsets <-> 1.86 members ----------------------------------------------------------
#define STYLE_FIELDS(X) \
    X(Alpha, 12, float) X(DisabledAlpha, 16, float) X(WindowPadding, 20, ImVec2) X(WindowRounding, 28, float) \
    X(WindowBorderSize, 32, float) X(WindowMinSize, 40, ImVec2) X(WindowTitleAlign, 48, ImVec2) \
    X(WindowMenuButtonPosition, 56, int) X(ChildRounding, 60, float) X(ChildBorderSize, 64, float) \
    X(PopupRounding, 68, float) X(PopupBorderSize, 72, float) X(FramePadding, 76, ImVec2) X(FrameRounding, 84, float) \
    X(FrameBorderSize, 88, float) X(ItemSpacing, 92, ImVec2) X(ItemInnerSpacing, 100, ImVec2) X(CellPadding, 108, ImVec2) \
    X(TouchExtraPadding, 116, ImVec2) X(IndentSpacing, 124, float) X(ColumnsMinSpacing, 128, float) \
    X(ScrollbarSize, 132, float) X(ScrollbarRounding, 136, float) X(GrabMinSize, 140, float) X(GrabRounding, 144, float) \
    X(LogSliderDeadzone, 148, float) X(TabRounding, 156, float) X(TabBorderSize, 160, float) \
    X(TabMinWidthForCloseButton, 176, float) X(ColorButtonPosition, 212, int) X(ButtonTextAlign, 216, ImVec2) \
    X(SelectableTextAlign, 224, ImVec2) X(DisplayWindowPadding, 252, ImVec2) X(DisplaySafeAreaPadding, 260, ImVec2) \
    X(MouseCursorScale, 272, float) X(AntiAliasedLines, 276, bool) X(AntiAliasedLinesUseTex, 277, bool) \
    X(AntiAliasedFill, 278, bool) X(CurveTessellationTol, 280, float) X(CircleTessellationMaxError, 284, float)

static void StyleOut(Ctx* c)
{
    ImGuiStyle& s = c->g->Style;
#define X(name, off, T) AT(c->style, T, off) = (T)s.name;
    STYLE_FIELDS(X)
#undef X
    ImVec4* cols = &AT(c->style, ImVec4, style92::Colors);
    for (int i = 0; i < (int)(sizeof(kCol) / sizeof(kCol[0])); i++)
        cols[i] = s.Colors[MapCol(i) >= 0 ? MapCol(i) : ImGuiCol_Text];
}

static void StyleIn(Ctx* c)
{
    ImGuiStyle& s = c->g->Style;
#define X(name, off, T) s.name = (decltype(s.name))AT(c->style, T, off);
    STYLE_FIELDS(X)
#undef X
    const ImVec4* cols = &AT(c->style, ImVec4, style92::Colors);
    for (int i = 0; i < (int)(sizeof(kCol) / sizeof(kCol[0])); i++)
        if (MapCol(i) >= 0) s.Colors[MapCol(i)] = cols[i];
    float scale = AT(c->style, float, style92::FontScaleMain) * AT(c->style, float, style92::FontScaleDpi);
    if (scale > 0.0f) c->g->IO.FontGlobalScale = scale;
}

// ---- IO: copy in (shadow -> 1.86) and out (1.86 -> shadow) -----------------------------------------
static void IOIn(Ctx* c)
{
    ImGuiIO& io = c->g->IO;
    unsigned char* s = c->io;
    io.ConfigFlags = FLAGS(ConfigFlags, AT(s, int, io92::ConfigFlags));
    io.BackendFlags = AT(s, int, io92::BackendFlags) & 0xF;
    io.DisplaySize = AT(s, ImVec2, io92::DisplaySize);
    io.DisplayFramebufferScale = AT(s, ImVec2, io92::DisplayFramebufferScale);
    io.DeltaTime = AT(s, float, io92::DeltaTime);
    io.IniSavingRate = AT(s, float, io92::IniSavingRate);
    io.IniFilename = AT(s, const char*, io92::IniFilename);
    io.LogFilename = AT(s, const char*, io92::LogFilename);
    io.UserData = AT(s, void*, io92::UserData);
    io.FontDefault = AT(s, ImFont*, io92::FontDefault);
    io.FontAllowUserScaling = AT(s, bool, io92::FontAllowUserScaling);
    io.MouseDrawCursor = AT(s, bool, io92::MouseDrawCursor);
    io.ConfigMacOSXBehaviors = AT(s, bool, io92::ConfigMacOSXBehaviors);
    io.ConfigInputTextCursorBlink = AT(s, bool, io92::ConfigInputTextCursorBlink);
    io.ConfigDragClickToInputText = AT(s, bool, io92::ConfigDragClickToInputText);
    io.ConfigWindowsResizeFromEdges = AT(s, bool, io92::ConfigWindowsResizeFromEdges);
    io.ConfigWindowsMoveFromTitleBarOnly = AT(s, bool, io92::ConfigWindowsMoveFromTitleBarOnly);
    io.ConfigMemoryCompactTimer = AT(s, float, io92::ConfigMemoryCompactTimer);
    io.MouseDoubleClickTime = AT(s, float, io92::MouseDoubleClickTime);
    io.MouseDoubleClickMaxDist = AT(s, float, io92::MouseDoubleClickMaxDist);
    io.MouseDragThreshold = AT(s, float, io92::MouseDragThreshold);
    io.KeyRepeatDelay = AT(s, float, io92::KeyRepeatDelay);
    io.KeyRepeatRate = AT(s, float, io92::KeyRepeatRate);
    io.BackendPlatformName = AT(s, const char*, io92::BackendPlatformName);
    io.BackendRendererName = AT(s, const char*, io92::BackendRendererName);
    io.BackendPlatformUserData = AT(s, void*, io92::BackendPlatformUserData);
    io.BackendRendererUserData = AT(s, void*, io92::BackendRendererUserData);
    io.BackendLanguageUserData = AT(s, void*, io92::BackendLanguageUserData);
}

static void IOOut(Ctx* c)
{
    ImGuiIO& io = c->g->IO;
    unsigned char* s = c->io;
    AT(s, ImFontAtlas*, io92::Fonts) = io.Fonts;
    AT(s, bool, io92::WantCaptureMouse) = io.WantCaptureMouse;
    AT(s, bool, io92::WantCaptureKeyboard) = io.WantCaptureKeyboard;
    AT(s, bool, io92::WantTextInput) = io.WantTextInput;
    AT(s, bool, io92::WantSetMousePos) = io.WantSetMousePos;
    AT(s, bool, io92::WantSaveIniSettings) = io.WantSaveIniSettings;
    AT(s, bool, io92::NavActive) = io.NavActive;
    AT(s, bool, io92::NavVisible) = io.NavVisible;
    AT(s, float, io92::Framerate) = io.Framerate;
    AT(s, int, io92::MetricsRenderVertices) = io.MetricsRenderVertices;
    AT(s, int, io92::MetricsRenderIndices) = io.MetricsRenderIndices;
    AT(s, int, io92::MetricsRenderWindows) = io.MetricsRenderWindows;
    AT(s, int, io92::MetricsActiveWindows) = io.MetricsActiveWindows;
    AT(s, ImVec2, io92::MouseDelta) = io.MouseDelta;
    AT(s, Ctx*, io92::Ctx) = c;
    AT(s, ImVec2, io92::MousePos) = io.MousePos;
    memcpy(s + io92::MouseDown, io.MouseDown, 5);
    AT(s, float, io92::MouseWheel) = io.MouseWheel;
    AT(s, float, io92::MouseWheelH) = io.MouseWheelH;
    AT(s, bool, io92::KeyCtrl) = io.KeyCtrl;
    AT(s, bool, io92::KeyShift) = io.KeyShift;
    AT(s, bool, io92::KeyAlt) = io.KeyAlt;
    AT(s, bool, io92::KeySuper) = io.KeySuper;
    AT(s, int, io92::KeyMods) = (io.KeyCtrl ? Mod_Ctrl : 0) | (io.KeyShift ? Mod_Shift : 0) | (io.KeyAlt ? Mod_Alt : 0) | (io.KeySuper ? Mod_Super : 0);
    for (int k = 0; k < K_NamedEnd - 512; k++) {     // ImGuiKeyData { bool Down; float DownDuration, DownDurationPrev, AnalogValue; }
        unsigned char* kd = s + io92::KeysData + k * 16;
        AT(kd, bool, 0) = io.KeysDown[k];
        AT(kd, float, 4) = io.KeysDownDuration[k];
        AT(kd, float, 8) = io.KeysDownDurationPrev[k];
        AT(kd, float, 12) = io.KeysDown[k] ? 1.0f : 0.0f;
    }
    AT(s, bool, io92::WantCaptureMouseUnlessPopupClose) = io.WantCaptureMouseUnlessPopupClose;
    AT(s, ImVec2, io92::MousePosPrev) = io.MousePosPrev;
    memcpy(s + io92::MouseClickedPos, io.MouseClickedPos, sizeof(io.MouseClickedPos));
    memcpy(s + io92::MouseClickedTime, io.MouseClickedTime, sizeof(io.MouseClickedTime));
    memcpy(s + io92::MouseClicked, io.MouseClicked, 5);
    memcpy(s + io92::MouseDoubleClicked, io.MouseDoubleClicked, 5);
    memcpy(s + io92::MouseClickedCount, io.MouseClickedCount, sizeof(io.MouseClickedCount));
    memcpy(s + io92::MouseClickedLastCount, io.MouseClickedLastCount, sizeof(io.MouseClickedLastCount));
    memcpy(s + io92::MouseReleased, io.MouseReleased, 5);
    memcpy(s + io92::MouseDownOwned, io.MouseDownOwned, 5);
    memcpy(s + io92::MouseDownOwnedUnlessPopupClose, io.MouseDownOwnedUnlessPopupClose, 5);
    memcpy(s + io92::MouseDownDuration, io.MouseDownDuration, sizeof(io.MouseDownDuration));
    memcpy(s + io92::MouseDownDurationPrev, io.MouseDownDurationPrev, sizeof(io.MouseDownDurationPrev));
    memcpy(s + io92::MouseDragMaxDistanceAbs, io.MouseDragMaxDistanceAbs, sizeof(io.MouseDragMaxDistanceAbs));
    memcpy(s + io92::MouseDragMaxDistanceSqr, io.MouseDragMaxDistanceSqr, sizeof(io.MouseDragMaxDistanceSqr));
    AT(s, float, io92::PenPressure) = io.PenPressure;
    AT(s, bool, io92::AppFocusLost) = io.AppFocusLost;
}

static void ViewportOut(Ctx* c)
{
    ImGuiViewport* v = c->g->Viewports.Size > 0 ? c->g->Viewports[0] : nullptr;
    if (!v) return;
    AT(c->viewport, ImGuiID, vp92::ID) = 0x11111111;   // 1.92 main viewport id (1.86 viewports have none)
    AT(c->viewport, int, vp92::Flags) = v->Flags & 7;
    AT(c->viewport, ImVec2, vp92::Pos) = v->Pos;
    AT(c->viewport, ImVec2, vp92::Size_) = v->Size;
    AT(c->viewport, ImVec2, vp92::FramebufferScale) = c->g->IO.DisplayFramebufferScale;
    AT(c->viewport, ImVec2, vp92::WorkPos) = v->WorkPos;
    AT(c->viewport, ImVec2, vp92::WorkSize) = v->WorkSize;
    AT(c->viewport, float, vp92::DpiScale) = 1.0f;
    AT(c->viewport, DrawData92*, vp92::DrawData) = &c->drawData;
}

// 1.92 keeps the clipboard hooks in ImGuiPlatformIO and passes the context; 1.86 keeps them in ImGuiIO.
typedef const char* (*GetClip92)(void* ctx);
typedef void (*SetClip92)(void* ctx, const char* text);
static const char* GetClipThunk(void* user) { Ctx* c = (Ctx*)user; return AT(c->platformIO, GetClip92, pio92::GetClipboardTextFn)(c); }
static void SetClipThunk(void* user, const char* t) { Ctx* c = (Ctx*)user; AT(c->platformIO, SetClip92, pio92::SetClipboardTextFn)(c, t); }

// ---- input events (1.92 queue with trickling: one change per button/key per frame) -----------------
static void SetKey(Ctx* c, int key, bool down)
{
    ImGuiIO& io = c->g->IO;
    if (key >= 512 && key < K_NamedEnd) io.KeysDown[key - 512] = down;
    if (key >= K_LeftCtrl && key <= K_RightSuper) c->sideKey[key - K_LeftCtrl] = down;
    if (key == Mod_Ctrl) c->modKey[0] = down;
    if (key == Mod_Shift) c->modKey[1] = down;
    if (key == Mod_Alt) c->modKey[2] = down;
    if (key == Mod_Super) c->modKey[3] = down;
    io.KeyCtrl = c->modKey[0] || c->sideKey[0] || c->sideKey[4];
    io.KeyShift = c->modKey[1] || c->sideKey[1] || c->sideKey[5];
    io.KeyAlt = c->modKey[2] || c->sideKey[2] || c->sideKey[6];
    io.KeySuper = c->modKey[3] || c->sideKey[3] || c->sideKey[7];
}

static void ProcessEvents(Ctx* c)
{
    ImGuiIO& io = c->g->IO;
    bool trickle = AT(c->io, bool, io92::ConfigInputTrickleEventQueue);
    bool buttonChanged[5] = {};
    bool anyButton = false;
    std::vector<int> keysChanged;
    float wheelX = 0.0f, wheelY = 0.0f;
    size_t i = 0;
    for (; i < c->events.size(); i++) {
        const Event& e = c->events[i];
        if (e.type == Ev_MousePos) {
            if (trickle && anyButton) break;
            io.MousePos = ImVec2(e.x, e.y);
        } else if (e.type == Ev_MouseButton) {
            if (e.key < 0 || e.key >= 5) continue;
            if (trickle && buttonChanged[e.key]) break;
            io.MouseDown[e.key] = e.down;
            buttonChanged[e.key] = anyButton = true;
        } else if (e.type == Ev_MouseWheel) {
            wheelX += e.x;
            wheelY += e.y;
        } else if (e.type == Ev_Key) {
            bool seen = false;
            for (int k : keysChanged) seen |= k == e.key;
            if (trickle && seen) break;
            SetKey(c, e.key, e.down);
            keysChanged.push_back(e.key);
        } else if (e.type == Ev_Focus) {
            io.AddFocusEvent(e.down);
        } else if (e.type == Ev_Char) {
            io.AddInputCharacter(e.c);
        }
    }
    c->events.erase(c->events.begin(), c->events.begin() + i);
    io.MouseWheel = wheelY;
    io.MouseWheelH = wheelX;
}

static void Push(ImGuiIO* io, const Event& e) { CtxOfIO(io)->events.push_back(e); }

API void ImGuiIO_AddMousePosEvent(ImGuiIO* io, float x, float y) { Push(io, {Ev_MousePos, 0, x, y, false, 0}); }
API void ImGuiIO_AddMouseButtonEvent(ImGuiIO* io, int button, B8 down) { Push(io, {Ev_MouseButton, button, 0, 0, down != 0, 0}); }
API void ImGuiIO_AddMouseWheelEvent(ImGuiIO* io, float wx, float wy) { Push(io, {Ev_MouseWheel, 0, wx, wy, false, 0}); }
API void ImGuiIO_AddKeyEvent(ImGuiIO* io, int key, B8 down) { Push(io, {Ev_Key, key, 0, 0, down != 0, 0}); }
API void ImGuiIO_AddKeyAnalogEvent(ImGuiIO* io, int key, B8 down, float) { Push(io, {Ev_Key, key, 0, 0, down != 0, 0}); }
API void ImGuiIO_AddFocusEvent(ImGuiIO* io, B8 focused) { Push(io, {Ev_Focus, 0, 0, 0, focused != 0, 0}); }
API void ImGuiIO_AddInputCharacter(ImGuiIO* io, unsigned int ch) { Push(io, {Ev_Char, 0, 0, 0, false, ch}); }
API void ImGuiIO_AddMouseSourceEvent(ImGuiIO* io, int source) { AT(CtxOfIO(io)->io, int, io92::MouseSource) = source; }
API void ImGuiIO_AddMouseViewportEvent(ImGuiIO* io, ImGuiID id) { AT(CtxOfIO(io)->io, ImGuiID, io92::MouseHoveredViewport) = id; }

// ---- font atlas texture -----------------------------------------------------------------------------
static TexData92* FindTex(Ctx* c, void* id)
{
    for (TexData92* t : Textures(c))
        if ((void*)t == id) return t;
    return nullptr;
}

// The atlas texture of each 1.86 font atlas (an atlas may be shared by several contexts). Each context
// lists the textures it uses in PlatformIO.Textures; RefCount counts those lists.
struct AtlasTex { ImFontAtlas* atlas; TexData92* tex; };
static std::vector<AtlasTex> gAtlasTex;

static void ListTex(Ctx* c, TexData92* t)
{
    if (FindTex(c, t)) return;
    Textures(c).push_back(t);
    t->RefCount++;
}

static void ReleaseTex(TexData92* t)
{
    if (--t->RefCount > 0) return;
    for (size_t i = 0; i < gAtlasTex.size(); i++)
        if (gAtlasTex[i].tex == t) { gAtlasTex.erase(gAtlasTex.begin() + i); break; }
    free(t->Pixels);
    delete t;
}

static void EnsureFontTexture(Ctx* c)
{
    ImFontAtlas* atlas = c->g->IO.Fonts;
    AtlasTex* entry = nullptr;
    for (AtlasTex& e : gAtlasTex)
        if (e.atlas == atlas) entry = &e;
    if (entry && atlas->IsBuilt() && atlas->TexID == (ImTextureID)entry->tex) {
        ListTex(c, entry->tex);
        return;
    }
    unsigned char* px = nullptr;
    int w = 0, h = 0;
    atlas->GetTexDataAsRGBA32(&px, &w, &h);
    if (entry) {   // rebuilt: the previous texture goes
        TexData92* old = entry->tex;
        old->WantDestroyNextFrame = true;
        old->Status = old->Status == Tex_WantCreate ? Tex_Destroyed : Tex_WantDestroy;
    } else {
        gAtlasTex.push_back({atlas, nullptr});
        entry = &gAtlasTex.back();
    }
    static int texCounter = 0;
    TexData92* t = new TexData92();
    t->UniqueID = ++texCounter;
    t->Status = Tex_WantCreate;
    t->Format = 0; // RGBA32
    t->Width = w;
    t->Height = h;
    t->BytesPerPixel = 4;
    t->Pixels = (unsigned char*)malloc((size_t)w * h * 4);
    memcpy(t->Pixels, px, (size_t)w * h * 4);
    t->UsedRect = {0, 0, (unsigned short)w, (unsigned short)h};
    t->UpdateRect = t->UsedRect;
    entry->tex = t;
    ListTex(c, t);
    atlas->SetTexID((ImTextureID)t);
}

static bool IsAtlasTex(TexData92* t)
{
    for (const AtlasTex& e : gAtlasTex)
        if (e.tex == t) return true;
    return false;
}

static void UpdateTextures(Ctx* c)
{
    ImVector<TexData92*>& list = Textures(c);
    for (int i = 0; i < list.Size; i++) {
        TexData92* t = list[i];
        if (IsAtlasTex(t)) continue;
        if (t->Status == Tex_Destroyed) {
            list.erase(list.Data + i);
            i--;
            ReleaseTex(t);
        } else if (t->Status == Tex_WantDestroy) {
            t->UnusedFrames++;
        }
    }
}

API void ImTextureData_SetTexID(TexData92* t, uint64_t id) { t->TexID = id; }
API void ImTextureData_SetStatus(TexData92* t, int status)
{
    t->Status = status;
    if (status == Tex_Destroyed && !t->WantDestroyNextFrame && t->Pixels) t->Status = Tex_WantCreate;
    if (status == Tex_OK) t->Updates.clear();
}

// ---- context ----------------------------------------------------------------------------------------
static void InitShadows(Ctx* c)
{
    ImGuiIO& io = c->g->IO;
    unsigned char* s = c->io;
    // The 1.86 key map points each legacy key at KeysDown[1.92 key - 512].
    const int keymap[ImGuiKey_COUNT] = { K_Tab, K_LeftArrow, K_RightArrow, K_UpArrow, K_DownArrow, K_PageUp, K_PageDown,
        K_Home, K_End, K_Insert, K_Delete, K_Backspace, K_Space, K_Enter, K_Escape, K_KeypadEnter, K_A, K_C, K_V, K_X, K_Y, K_Z };
    for (int k = 0; k < ImGuiKey_COUNT; k++) io.KeyMap[k] = keymap[k] - 512;

    AT(s, int, io92::ConfigFlags) = io.ConfigFlags;
    AT(s, int, io92::BackendFlags) = io.BackendFlags;
    AT(s, ImVec2, io92::DisplaySize) = ImVec2(-1.0f, -1.0f);
    AT(s, ImVec2, io92::DisplayFramebufferScale) = io.DisplayFramebufferScale;
    AT(s, float, io92::DeltaTime) = io.DeltaTime;
    AT(s, float, io92::IniSavingRate) = io.IniSavingRate;
    AT(s, const char*, io92::IniFilename) = io.IniFilename;
    AT(s, const char*, io92::LogFilename) = io.LogFilename;
    AT(s, bool, io92::ConfigInputTrickleEventQueue) = true;
    AT(s, bool, io92::ConfigInputTextCursorBlink) = io.ConfigInputTextCursorBlink;
    AT(s, bool, io92::ConfigWindowsResizeFromEdges) = io.ConfigWindowsResizeFromEdges;
    AT(s, bool, io92::ConfigErrorRecovery) = true;
    AT(s, bool, io92::ConfigErrorRecoveryEnableAssert) = true;
    AT(s, float, io92::ConfigMemoryCompactTimer) = io.ConfigMemoryCompactTimer;
    AT(s, float, io92::MouseDoubleClickTime) = io.MouseDoubleClickTime;
    AT(s, float, io92::MouseDoubleClickMaxDist) = io.MouseDoubleClickMaxDist;
    AT(s, float, io92::MouseDragThreshold) = io.MouseDragThreshold;
    AT(s, float, io92::KeyRepeatDelay) = io.KeyRepeatDelay;
    AT(s, float, io92::KeyRepeatRate) = io.KeyRepeatRate;
    AT(s, bool, io92::AppAcceptingEvents) = true;
    IOOut(c);
    AT(c->style, float, style92::FontScaleMain) = 1.0f;
    AT(c->style, float, style92::FontScaleDpi) = 1.0f;
    StyleOut(c);
    AT(c->platformIO, void*, pio92::ClipboardUserData) = nullptr;
    AT(c->platformIO, ImVector<void*>, pio92::Viewports).push_back(c->viewport);
    ViewportOut(c);
    c->drawData.Textures = &Textures(c);
    c->drawData.OwnerViewport = c->viewport;
}

API ImGuiContext* CreateContext(ImFontAtlas* shared_font_atlas)
{
    Ctx* c = new Ctx();
    ImGuiContext* prev = ImGui::GetCurrentContext();
    c->g = ImGui::CreateContext(shared_font_atlas);
    ImGui::SetCurrentContext(c->g);
    InitShadows(c);
    if (prev) ImGui::SetCurrentContext(prev);
    else gCur = c;
    return (ImGuiContext*)c;
}

API void DestroyContext(ImGuiContext* ctx)
{
    Ctx* c = ctx ? (Ctx*)ctx : gCur;
    if (!c) return;
    ImFontAtlas* atlas = c->g->IO.Fonts;
    bool ownAtlas = c->g->FontAtlasOwnedByContext;
    ImGui::DestroyContext(c->g);
    if (ownAtlas)   // the atlas is gone with its context
        for (size_t i = 0; i < gAtlasTex.size(); i++)
            if (gAtlasTex[i].atlas == atlas) { gAtlasTex.erase(gAtlasTex.begin() + i); break; }
    for (TexData92* t : Textures(c)) ReleaseTex(t);
    Textures(c).clear();
    AT(c->platformIO, ImVector<void*>, pio92::Viewports).clear();
    for (ImWchar* r : c->ranges) free(r);
    if (gCur == c) gCur = nullptr;
    delete c;
}

API ImGuiContext* GetCurrentContext() { return (ImGuiContext*)gCur; }
API void SetCurrentContext(ImGuiContext* ctx)
{
    gCur = (Ctx*)ctx;
    ImGui::SetCurrentContext(gCur ? gCur->g : nullptr);
}

API void* MemAlloc(size_t size) { return ImGui::MemAlloc(size); }
API void MemFree(void* ptr) { ImGui::MemFree(ptr); }

API ImGuiIO* GetIO() { return (ImGuiIO*)gCur->io; }
API ImGuiStyle* GetStyle() { return (ImGuiStyle*)gCur->style; }
API void* GetPlatformIO() { return gCur->platformIO; }
API ImGuiViewport* GetMainViewport() { return (ImGuiViewport*)gCur->viewport; }
API ImGuiViewport* FindViewportByPlatformHandle(void* handle)
{
    return AT(gCur->viewport, void*, 80) == handle ? (ImGuiViewport*)gCur->viewport : nullptr; // PlatformHandle @80
}

// ---- fonts ---------------------------------------------------------------------------------------
static ImFontConfig FontConfigIn(Ctx* c, const void* cfg92, const unsigned int* ranges)
{
    ImFontConfig cfg;
    if (cfg92) {
        memcpy(cfg.Name, cfg92, sizeof(cfg.Name) - 1);
        cfg.FontDataOwnedByAtlas = AT(cfg92, bool, 52);
        cfg.MergeMode = AT(cfg92, bool, 53);
        cfg.PixelSnapH = AT(cfg92, bool, 54);
        if (AT(cfg92, signed char, 56) > 0) cfg.OversampleH = AT(cfg92, signed char, 56);
        if (AT(cfg92, signed char, 57) > 0) cfg.OversampleV = AT(cfg92, signed char, 57);
        if (AT(cfg92, unsigned int, 60) != 0 && AT(cfg92, unsigned int, 60) < 0x10000) cfg.EllipsisChar = (ImWchar)AT(cfg92, unsigned int, 60);
        cfg.SizePixels = AT(cfg92, float, 64);
        if (!ranges) ranges = AT(cfg92, const unsigned int*, 72);
        cfg.GlyphOffset = AT(cfg92, ImVec2, 88);
        cfg.GlyphMinAdvanceX = AT(cfg92, float, 96);
        if (AT(cfg92, float, 100) > 0.0f) cfg.GlyphMaxAdvanceX = AT(cfg92, float, 100);
        cfg.FontNo = (int)AT(cfg92, unsigned int, 108);
        if (AT(cfg92, float, 116) > 0.0f) cfg.RasterizerMultiply = AT(cfg92, float, 116);
    }
    if (ranges) {   // 1.92 ranges are 32-bit ImWchar, 1.86 (Debian build) 16-bit; the atlas reads them at build time
        int n = 0;
        while (ranges[n]) n++;
        ImWchar* r16 = (ImWchar*)malloc(sizeof(ImWchar) * (n + 1));
        for (int i = 0; i < n; i++) r16[i] = (ImWchar)(ranges[i] > 0xFFFF ? 0xFFFF : ranges[i]);
        r16[n] = 0;
        c->ranges.push_back(r16);
        cfg.GlyphRanges = r16;
    }
    return cfg;
}

API ImFont* ImFontAtlas_AddFontDefault(ImFontAtlas* atlas, const void* cfg92)
{
    ImFontConfig cfg = FontConfigIn(gCur, cfg92, nullptr);
    return atlas->AddFontDefault(&cfg);
}
API ImFont* ImFontAtlas_AddFontFromFileTTF(ImFontAtlas* atlas, const char* filename, float size, const void* cfg92, const unsigned int* ranges)
{
    ImFontConfig cfg = FontConfigIn(gCur, cfg92, ranges);
    if (size <= 0.0f) size = cfg.SizePixels > 0.0f ? cfg.SizePixels : 13.0f;
    return atlas->AddFontFromFileTTF(filename, size, &cfg, cfg.GlyphRanges);
}
API ImFont* ImFontAtlas_AddFontFromMemoryTTF(ImFontAtlas* atlas, void* data, int data_size, float size, const void* cfg92, const unsigned int* ranges)
{
    ImFontConfig cfg = FontConfigIn(gCur, cfg92, ranges);
    if (size <= 0.0f) size = cfg.SizePixels > 0.0f ? cfg.SizePixels : 13.0f;
    return atlas->AddFontFromMemoryTTF(data, data_size, size, &cfg, cfg.GlyphRanges);
}
API void ImFontAtlas_Clear(ImFontAtlas* atlas) { atlas->Clear(); }

// ---- frame ------------------------------------------------------------------------------------------
API void NewFrame()
{
    Ctx* c = gCur;
    c->modPrev[0] = c->g->IO.KeyCtrl; c->modPrev[1] = c->g->IO.KeyShift;
    c->modPrev[2] = c->g->IO.KeyAlt; c->modPrev[3] = c->g->IO.KeySuper;
    IOIn(c);
    StyleIn(c);
    ImGuiIO& io = c->g->IO;
    io.GetClipboardTextFn = AT(c->platformIO, void*, pio92::GetClipboardTextFn) ? GetClipThunk : nullptr;
    io.SetClipboardTextFn = AT(c->platformIO, void*, pio92::SetClipboardTextFn) ? SetClipThunk : nullptr;
    io.ClipboardUserData = c;
    ProcessEvents(c);
    EnsureFontTexture(c);
    c->drawData.Valid = false;
    ImGui::NewFrame();
    IOOut(c);
    ViewportOut(c);
}

static void ExportDrawData(Ctx* c)
{
    ImDrawData* dd = ImGui::GetDrawData();
    DrawData92& out = c->drawData;
    int n = dd ? dd->CmdListsCount : 0;
    c->lists.assign(n, DrawList92());
    c->listPtrs.resize(n);
    if ((int)c->cmds.size() < n) c->cmds.resize(n);
    for (int i = 0; i < n; i++) {
        ImDrawList* src = dd->CmdLists[i];
        DrawList92& dst = c->lists[i];
        std::vector<DrawCmd92>& cmds = c->cmds[i];
        cmds.assign(src->CmdBuffer.Size, DrawCmd92());
        for (int k = 0; k < src->CmdBuffer.Size; k++) {
            const ImDrawCmd& s = src->CmdBuffer[k];
            DrawCmd92& d = cmds[k];
            d.ClipRect = s.ClipRect;
            if (TexData92* t = FindTex(c, s.TextureId)) d.TexRef = {t, 0};
            else d.TexRef = {nullptr, (uint64_t)(uintptr_t)s.TextureId};
            d.VtxOffset = s.VtxOffset;
            d.IdxOffset = s.IdxOffset;
            d.ElemCount = s.ElemCount;
            d.UserCallback = s.UserCallback == ImDrawCallback_ResetRenderState ? (void*)(intptr_t)-8 : (void*)s.UserCallback;
            d.UserCallbackData = s.UserCallbackData;
        }
        dst.CmdBuffer.Size = dst.CmdBuffer.Capacity = (int)cmds.size();
        dst.CmdBuffer.Data = cmds.data();
        dst.IdxBuffer.Size = dst.IdxBuffer.Capacity = src->IdxBuffer.Size;
        dst.IdxBuffer.Data = src->IdxBuffer.Data;
        dst.VtxBuffer.Size = dst.VtxBuffer.Capacity = src->VtxBuffer.Size;
        dst.VtxBuffer.Data = src->VtxBuffer.Data;
        dst.Flags = src->Flags;
        c->listPtrs[i] = &dst;
    }
    out.Valid = dd != nullptr && dd->Valid;
    out.CmdListsCount = n;
    out.TotalIdxCount = dd ? dd->TotalIdxCount : 0;
    out.TotalVtxCount = dd ? dd->TotalVtxCount : 0;
    out.CmdLists.Size = out.CmdLists.Capacity = n;
    out.CmdLists.Data = c->listPtrs.data();
    out.DisplayPos = dd ? dd->DisplayPos : ImVec2();
    out.DisplaySize = dd ? dd->DisplaySize : ImVec2();
    out.FramebufferScale = dd ? dd->FramebufferScale : ImVec2(1, 1);
    out.OwnerViewport = c->viewport;
    out.Textures = &Textures(c);
}

API void Render()
{
    Ctx* c = gCur;
    ImGui::Render();
    UpdateTextures(c);
    ExportDrawData(c);
    IOOut(c);
}

API void* GetDrawData() { return gCur->drawData.Valid ? &gCur->drawData : nullptr; }

// 1.86 has no platform windows: these do nothing.
API void UpdatePlatformWindows() {}
API void RenderPlatformWindowsDefault(void*, void*) {}
API void DestroyPlatformWindows() {}
API void SetNextWindowViewport(ImGuiID) {}

// 1.92 ImGuiMouseCursor adds Wait (8) and Progress (9) before NotAllowed (10).
API int GetMouseCursor()
{
    int m = ImGui::GetMouseCursor();
    return m == ImGuiMouseCursor_NotAllowed ? 10 : m;
}

// ---- windows ----------------------------------------------------------------------------------------
API B8 Begin(const char* name, bool* p_open, int flags) { return ImGui::Begin(name, p_open, FLAGS(WindowFlags, flags)); }
API void End() { ImGui::End(); }
API B8 BeginChild_0(const char* str_id, const ImVec2* size, int child_flags, int window_flags)
{
    int wf = FLAGS(WindowFlags, window_flags);
    if (child_flags & 2) wf |= ImGuiWindowFlags_AlwaysUseWindowPadding;   // ImGuiChildFlags_AlwaysUseWindowPadding
    return ImGui::BeginChild(str_id, *size, (child_flags & 1) != 0, wf);   // ImGuiChildFlags_Borders
}
API void EndChild() { ImGui::EndChild(); }
API ImVec2 GetWindowPos() { return ImGui::GetWindowPos(); }
API ImVec2 GetWindowSize() { return ImGui::GetWindowSize(); }
API float GetWindowWidth() { return ImGui::GetWindowWidth(); }
API float GetWindowHeight() { return ImGui::GetWindowHeight(); }
API ImDrawList* GetWindowDrawList() { return ImGui::GetWindowDrawList(); }
API ImDrawList* GetBackgroundDrawList(void*) { return ImGui::GetBackgroundDrawList(); }
API ImDrawList* GetForegroundDrawList(void*) { return ImGui::GetForegroundDrawList(); }
API void SetWindowPos_0(const ImVec2* pos, int cond) { ImGui::SetWindowPos(*pos, cond); }
API void SetWindowSize_0(const ImVec2* size, int cond) { ImGui::SetWindowSize(*size, cond); }
API void SetNextWindowPos(const ImVec2* pos, int cond, const ImVec2* pivot) { ImGui::SetNextWindowPos(*pos, cond, pivot ? *pivot : ImVec2()); }
API void SetNextWindowSize(const ImVec2* size, int cond) { ImGui::SetNextWindowSize(*size, cond); }
API void SetNextWindowBgAlpha(float alpha) { ImGui::SetNextWindowBgAlpha(alpha); }
API float GetScrollY() { return ImGui::GetScrollY(); }
API void SetScrollY(float y) { ImGui::SetScrollY(y); }
API B8 IsWindowFocused(int flags) { return ImGui::IsWindowFocused(FLAGS(FocusedFlags, flags)); }
API B8 IsWindowHovered(int flags) { return ImGui::IsWindowHovered(FLAGS(HoveredFlags, flags)); }

// ---- parameter stacks -------------------------------------------------------------------------------
API void PushFont(ImFont* font, float size)
{
    Ctx* c = gCur;
    if (!font) font = ImGui::GetFont();
    c->fontStack.push_back({font, font->Scale});
    if (size > 0.0f && font->FontSize > 0.0f) font->Scale = size / font->FontSize;
    ImGui::PushFont(font);
}
API void PopFont()
{
    Ctx* c = gCur;
    if (c->fontStack.empty()) { ImGui::PopFont(); return; }
    Ctx::FontPush p = c->fontStack.back();
    c->fontStack.pop_back();
    p.font->Scale = p.scale;
    ImGui::PopFont();
}
API void PushStyleColor_0(int idx, ImU32 col)
{
    int i = MapCol(idx);
    gCur->styleColorPushed.push_back(i >= 0);
    if (i >= 0) ImGui::PushStyleColor(i, col);
}
API void PushStyleColor_1(int idx, const ImVec4* col)
{
    int i = MapCol(idx);
    gCur->styleColorPushed.push_back(i >= 0);
    if (i >= 0) ImGui::PushStyleColor(i, *col);
}
API void PopStyleColor(int count)
{
    int real = 0;
    std::vector<bool>& st = gCur->styleColorPushed;
    for (int k = 0; k < count && !st.empty(); k++) { real += st.back(); st.pop_back(); }
    if (real) ImGui::PopStyleColor(real);
}
API void PushStyleVar_0(int idx, float val)
{
    int i = MapStyleVar(idx);
    gCur->styleVarPushed.push_back(i >= 0);
    if (i >= 0) ImGui::PushStyleVar(i, val);
}
API void PushStyleVar_1(int idx, const ImVec2* val)
{
    int i = MapStyleVar(idx);
    gCur->styleVarPushed.push_back(i >= 0);
    if (i >= 0) ImGui::PushStyleVar(i, *val);
}
API void PopStyleVar(int count)
{
    int real = 0;
    std::vector<bool>& st = gCur->styleVarPushed;
    for (int k = 0; k < count && !st.empty(); k++) { real += st.back(); st.pop_back(); }
    if (real) ImGui::PopStyleVar(real);
}
API void PushItemWidth(float w) { ImGui::PushItemWidth(w); }
API void PopItemWidth() { ImGui::PopItemWidth(); }
API void SetNextItemWidth(float w) { ImGui::SetNextItemWidth(w); }
API void PushTextWrapPos(float x) { ImGui::PushTextWrapPos(x); }
API void PopTextWrapPos() { ImGui::PopTextWrapPos(); }
API ImFont* GetFont() { return ImGui::GetFont(); }
API float GetFontSize() { return ImGui::GetFontSize(); }
API ImU32 GetColorU32_0(int idx, float alpha_mul) { int i = MapCol(idx); return ImGui::GetColorU32(i >= 0 ? i : ImGuiCol_Text, alpha_mul); }
API ImU32 GetColorU32_1(const ImVec4* col) { return ImGui::GetColorU32(*col); }
API void PushID_1(const char* begin, const char* end) { ImGui::PushID(begin, end); }
API void PushID_3(int id) { ImGui::PushID(id); }
API void PopID() { ImGui::PopID(); }

// ---- layout -----------------------------------------------------------------------------------------
API void Separator() { ImGui::Separator(); }
API void SameLine(float offset, float spacing) { ImGui::SameLine(offset, spacing); }
API void Spacing() { ImGui::Spacing(); }
API void Dummy(const ImVec2* size) { ImGui::Dummy(*size); }
API ImVec2 GetCursorPos() { return ImGui::GetCursorPos(); }
API float GetCursorPosX() { return ImGui::GetCursorPosX(); }
API void SetCursorPos(const ImVec2* p) { ImGui::SetCursorPos(*p); }
API void SetCursorPosX(float x) { ImGui::SetCursorPosX(x); }
API void SetCursorPosY(float y) { ImGui::SetCursorPosY(y); }
API ImVec2 GetCursorScreenPos() { return ImGui::GetCursorScreenPos(); }
API ImVec2 GetContentRegionAvail() { return ImGui::GetContentRegionAvail(); }
API float GetTextLineHeightWithSpacing() { return ImGui::GetTextLineHeightWithSpacing(); }
API ImVec2 CalcTextSize(const char* text, const char* end, B8 hide, float wrap) { return ImGui::CalcTextSize(text, end, hide != 0, wrap); }
API int GetFrameCount() { return ImGui::GetFrameCount(); }

// ---- widgets ----------------------------------------------------------------------------------------
API void TextUnformatted(const char* text, const char* end) { ImGui::TextUnformatted(text, end); }
API void TextColored(const ImVec4* col, const char* fmt) { ImGui::TextColored(*col, "%s", fmt); }
API void TextDisabled(const char* fmt) { ImGui::TextDisabled("%s", fmt); }
API void BulletText(const char* fmt) { ImGui::BulletText("%s", fmt); }
API void LabelText(const char* label, const char* fmt) { ImGui::LabelText(label, "%s", fmt); }
API B8 Button(const char* label, const ImVec2* size) { return ImGui::Button(label, size ? *size : ImVec2()); }
API B8 SmallButton(const char* label) { return ImGui::SmallButton(label); }
API B8 InvisibleButton(const char* id, const ImVec2* size, int flags) { return ImGui::InvisibleButton(id, *size, FLAGS(ButtonFlags, flags)); }
API B8 Checkbox(const char* label, bool* v) { return ImGui::Checkbox(label, v); }
API B8 RadioButton_0(const char* label, B8 active) { return ImGui::RadioButton(label, active != 0); }
API B8 Selectable_0(const char* label, B8 selected, int flags, const ImVec2* size)
{
    return ImGui::Selectable(label, selected != 0, FLAGS(SelectableFlags, flags), size ? *size : ImVec2());
}
API void Image(TexRef92 ref, const ImVec2* size, const ImVec2* uv0, const ImVec2* uv1)
{
    ImTextureID id = ref.TexData ? (ImTextureID)ref.TexData : (ImTextureID)(uintptr_t)ref.TexID;
    ImGui::Image(id, *size, *uv0, *uv1);
}
API B8 BeginCombo(const char* label, const char* preview, int flags) { return ImGui::BeginCombo(label, preview, FLAGS(ComboFlags, flags)); }
API void EndCombo() { ImGui::EndCombo(); }
API B8 Combo_0(const char* label, int* cur, const char* const items[], int count, int max_h) { return ImGui::Combo(label, cur, items, count, max_h); }
API B8 Combo_1(const char* label, int* cur, const char* items_zero_sep, int max_h) { return ImGui::Combo(label, cur, items_zero_sep, max_h); }
struct ComboGetter { const char* (*getter)(void*, int); void* user; };
static bool ComboGetterThunk(void* data, int idx, const char** out)
{
    ComboGetter* g = (ComboGetter*)data;
    *out = g->getter(g->user, idx);
    return *out != nullptr;
}
API B8 Combo_2(const char* label, int* cur, const char* (*getter)(void*, int), void* user, int count, int max_h)
{
    ComboGetter g = {getter, user};
    return ImGui::Combo(label, cur, ComboGetterThunk, &g, count, max_h);
}
API B8 DragFloat(const char* label, float* v, float speed, float v_min, float v_max, const char* fmt, int flags)
{
    return ImGui::DragFloat(label, v, speed, v_min, v_max, fmt ? fmt : "%.3f", FLAGS(SliderFlags, flags));
}
API B8 DragFloat3(const char* label, float* v, float speed, float v_min, float v_max, const char* fmt, int flags)
{
    return ImGui::DragFloat3(label, v, speed, v_min, v_max, fmt ? fmt : "%.3f", FLAGS(SliderFlags, flags));
}
API B8 SliderFloat(const char* label, float* v, float v_min, float v_max, const char* fmt, int flags)
{
    return ImGui::SliderFloat(label, v, v_min, v_max, fmt ? fmt : "%.3f", FLAGS(SliderFlags, flags));
}
API B8 SliderInt(const char* label, int* v, int v_min, int v_max, const char* fmt, int flags)
{
    return ImGui::SliderInt(label, v, v_min, v_max, fmt ? fmt : "%d", FLAGS(SliderFlags, flags));
}
API B8 SliderAngle(const char* label, float* v_rad, float deg_min, float deg_max, const char* fmt, int flags)
{
    return ImGui::SliderAngle(label, v_rad, deg_min, deg_max, fmt ? fmt : "%.0f deg", FLAGS(SliderFlags, flags));
}
API B8 ColorEdit3(const char* label, float* col, int flags) { return ImGui::ColorEdit3(label, col, FLAGS(ColorEditFlags, flags)); }
API B8 ColorEdit4(const char* label, float* col, int flags) { return ImGui::ColorEdit4(label, col, FLAGS(ColorEditFlags, flags)); }
// The 1.92 callback data layout is not served: the text is edited with no callback (the program passes none).
API B8 InputText(const char* label, char* buf, size_t buf_size, int flags, void*, void*)
{
    return ImGui::InputText(label, buf, buf_size, FLAGS(InputTextFlags, flags));
}
API B8 InputInt(const char* label, int* v, int step, int step_fast, int flags)
{
    return ImGui::InputInt(label, v, step, step_fast, FLAGS(InputTextFlags, flags));
}
API B8 TreeNode_0(const char* label) { return ImGui::TreeNode(label); }
API B8 TreeNodeEx_0(const char* label, int flags) { return ImGui::TreeNodeEx(label, FLAGS(TreeNodeFlags, flags)); }
API void SetNextItemOpen(B8 is_open, int cond) { ImGui::SetNextItemOpen(is_open != 0, cond); }
API void TreePop() { ImGui::TreePop(); }
API B8 CollapsingHeader_0(const char* label, int flags) { return ImGui::CollapsingHeader(label, FLAGS(TreeNodeFlags, flags)); }
API B8 BeginTabItem(const char* label, bool* p_open, int flags) { return ImGui::BeginTabItem(label, p_open, FLAGS(TabItemFlags, flags)); }
API void EndTabItem() { ImGui::EndTabItem(); }
API void BeginDisabled(B8 disabled) { ImGui::BeginDisabled(disabled != 0); }
API void EndDisabled() { ImGui::EndDisabled(); }

// ---- tooltips ---------------------------------------------------------------------------------------
API B8 BeginTooltip() { ImGui::BeginTooltip(); return true; }
API void EndTooltip() { ImGui::EndTooltip(); }
API void SetTooltip(const char* fmt) { ImGui::SetTooltip("%s", fmt); }
API void SetItemTooltip(const char* fmt) { if (ImGui::IsItemHovered()) ImGui::SetTooltip("%s", fmt); }

// ---- columns and tables -----------------------------------------------------------------------------
API void Columns(int count, const char* id, B8 borders) { ImGui::Columns(count, id, borders != 0); }
API void NextColumn() { ImGui::NextColumn(); }
API void SetColumnWidth(int index, float width) { ImGui::SetColumnWidth(index, width); }
API void EndColumns_internal() { ImGui::EndColumns(); }
API B8 BeginTable(const char* id, int columns, int flags, const ImVec2* outer, float inner_width)
{
    return ImGui::BeginTable(id, columns, FLAGS(TableFlags, flags), outer ? *outer : ImVec2(), inner_width);
}
API void EndTable() { ImGui::EndTable(); }
API void TableSetupColumn(const char* label, int flags, float w, ImGuiID user_id) { ImGui::TableSetupColumn(label, FLAGS(TableColumnFlags, flags), w, user_id); }
API B8 TableNextColumn() { return ImGui::TableNextColumn(); }
API void TableNextRow(int row_flags, float min_h) { ImGui::TableNextRow(row_flags, min_h); }
API void TableHeadersRow() { ImGui::TableHeadersRow(); }

// ---- item / mouse / keyboard queries ----------------------------------------------------------------
API B8 IsItemHovered(int flags) { return ImGui::IsItemHovered(FLAGS(HoveredFlags, flags)); }
API B8 IsItemActive() { return ImGui::IsItemActive(); }
API B8 IsItemFocused() { return ImGui::IsItemFocused(); }
API B8 IsItemClicked(int button) { return ImGui::IsItemClicked(button); }
API B8 IsAnyItemHovered() { return ImGui::IsAnyItemHovered(); }
API B8 IsAnyItemActive() { return ImGui::IsAnyItemActive(); }
API B8 IsAnyItemFocused() { return ImGui::IsAnyItemFocused(); }
API void SetItemDefaultFocus() { ImGui::SetItemDefaultFocus(); }
API B8 IsMouseDown(int b) { return ImGui::IsMouseDown(b); }
API B8 IsMouseClicked(int b, B8 repeat) { return ImGui::IsMouseClicked(b, repeat != 0); }
API B8 IsMouseReleased(int b) { return ImGui::IsMouseReleased(b); }
API B8 IsMouseDoubleClicked(int b) { return ImGui::IsMouseDoubleClicked(b); }
API B8 IsMouseDragging(int b, float thr) { return ImGui::IsMouseDragging(b, thr); }
API B8 IsMouseDragPastThreshold_internal(int b, float thr) { return ImGui::IsMouseDragPastThreshold(b, thr); }
API B8 IsMouseHoveringRect(const ImVec2* min, const ImVec2* max, B8 clip) { return ImGui::IsMouseHoveringRect(*min, *max, clip != 0); }
API ImVec2 GetMousePos() { return ImGui::GetMousePos(); }
API ImVec2 GetMouseDragDelta(int b, float thr) { return ImGui::GetMouseDragDelta(b, thr); }

static int ModIndex(int key)
{
    switch (key) { case Mod_Ctrl: return 0; case Mod_Shift: return 1; case Mod_Alt: return 2; case Mod_Super: return 3; }
    return -1;
}
static bool ModDown(int m)
{
    ImGuiIO& io = gCur->g->IO;
    const bool now[4] = {io.KeyCtrl, io.KeyShift, io.KeyAlt, io.KeySuper};
    return now[m];
}
API B8 IsKeyDown(int key)
{
    int m = ModIndex(key);
    if (m >= 0) return ModDown(m);
    return key >= 512 && key < K_NamedEnd && ImGui::IsKeyDown(key - 512);
}
API B8 IsKeyPressed(int key, B8 repeat)
{
    int m = ModIndex(key);
    if (m >= 0) return ModDown(m) && !gCur->modPrev[m];
    return key >= 512 && key < K_NamedEnd && ImGui::IsKeyPressed(key - 512, repeat != 0);
}
API B8 IsKeyReleased(int key)
{
    int m = ModIndex(key);
    if (m >= 0) return !ModDown(m) && gCur->modPrev[m];
    return key >= 512 && key < K_NamedEnd && ImGui::IsKeyReleased(key - 512);
}
// 1.86 has no shortcut routing: the chord fires when its modifiers are exactly held and its key is pressed.
API B8 Shortcut(int chord, int flags)
{
    int key = chord & ~Mod_Mask;
    int mods = chord & Mod_Mask;
    ImGuiIO& io = gCur->g->IO;
    int held = (io.KeyCtrl ? Mod_Ctrl : 0) | (io.KeyShift ? Mod_Shift : 0) | (io.KeyAlt ? Mod_Alt : 0) | (io.KeySuper ? Mod_Super : 0);
    return key != 0 && held == mods && IsKeyPressed(key, (flags & 1) != 0);   // ImGuiInputFlags_Repeat
}

// ---- draw lists (game side: the 1.86 lists themselves) ----------------------------------------------
API void ImDrawList_PushClipRect(ImDrawList* dl, const ImVec2* min, const ImVec2* max, B8 intersect) { dl->PushClipRect(*min, *max, intersect != 0); }
API void ImDrawList_PopClipRect(ImDrawList* dl) { dl->PopClipRect(); }
API void ImDrawList_AddLine(ImDrawList* dl, const ImVec2* p1, const ImVec2* p2, ImU32 col, float th) { dl->AddLine(*p1, *p2, col, th); }
API void ImDrawList_AddRect(ImDrawList* dl, const ImVec2* a, const ImVec2* b, ImU32 col, float rounding, int flags, float th) { dl->AddRect(*a, *b, col, rounding, flags, th); }
API void ImDrawList_AddRectFilled(ImDrawList* dl, const ImVec2* a, const ImVec2* b, ImU32 col, float rounding, int flags) { dl->AddRectFilled(*a, *b, col, rounding, flags); }
API void ImDrawList_AddQuadFilled(ImDrawList* dl, const ImVec2* p1, const ImVec2* p2, const ImVec2* p3, const ImVec2* p4, ImU32 col) { dl->AddQuadFilled(*p1, *p2, *p3, *p4, col); }
API void ImDrawList_AddCircle(ImDrawList* dl, const ImVec2* c, float r, ImU32 col, int seg, float th) { dl->AddCircle(*c, r, col, seg, th); }
API void ImDrawList_AddCircleFilled(ImDrawList* dl, const ImVec2* c, float r, ImU32 col, int seg) { dl->AddCircleFilled(*c, r, col, seg); }
API void ImDrawList_AddNgon(ImDrawList* dl, const ImVec2* c, float r, ImU32 col, int seg, float th) { dl->AddNgon(*c, r, col, seg, th); }
API void ImDrawList_AddNgonFilled(ImDrawList* dl, const ImVec2* c, float r, ImU32 col, int seg) { dl->AddNgonFilled(*c, r, col, seg); }
API void ImDrawList_AddText_0(ImDrawList* dl, const ImVec2* pos, ImU32 col, const char* b, const char* e) { dl->AddText(*pos, col, b, e); }
API void ImDrawList_AddText_1(ImDrawList* dl, ImFont* font, float size, const ImVec2* pos, ImU32 col, const char* b, const char* e, float wrap, const ImVec4* clip)
{
    dl->AddText(font, size, *pos, col, b, e, wrap, clip);
}
API void ImDrawList_AddImage(ImDrawList* dl, TexRef92 ref, const ImVec2* a, const ImVec2* b, const ImVec2* uva, const ImVec2* uvb, ImU32 col)
{
    ImTextureID id = ref.TexData ? (ImTextureID)ref.TexData : (ImTextureID)(uintptr_t)ref.TexID;
    dl->AddImage(id, *a, *b, *uva, *uvb, col);
}
