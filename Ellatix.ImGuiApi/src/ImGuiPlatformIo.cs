/*
 * Mirrors a 328-byte native table of platform and renderer hooks. Nearly every member is a raw
 * address held in an nint, which keeps the struct blittable so it can overlay native memory
 * directly. Only the two nested delegate types give a typed signature, and both are for the
 * clipboard hooks. Three 16-byte ImVector fields at the end hold monitors, textures and viewports.
 * The offsets assume 8-byte pointers, with address fields stepping by 8.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 328)]
public unsafe struct ImGuiPlatformIO
{
    /// <summary>
    /// Cdecl must match how native code calls the stored address. A delegate of this type can be
    /// turned into an address with Marshal.GetFunctionPointerForDelegate, and that delegate must
    /// stay referenced while the address is stored, or the garbage collector may collect it.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public unsafe delegate byte* GetClipboardTextFnDelegate(ImGuiContextPtr ctx);

    /// <summary>
    /// Uses the same convention and context pointer as the getter. The text arrives as a raw byte
    /// pointer, so no length is passed with it.
    /// </summary>
    [UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public unsafe delegate void SetClipboardTextFnDelegate(ImGuiContextPtr ctx, byte* text);

    [FieldOffset(0)] // ImGuiPlatformIO
    public nint Platform_GetClipboardTextFn;

    [FieldOffset(8)] // ImGuiPlatformIO
    public nint Platform_SetClipboardTextFn;

    [FieldOffset(16)] // ImGuiPlatformIO
    public nint Platform_ClipboardUserData;

    [FieldOffset(24)] // ImGuiPlatformIO
    public nint Platform_OpenInShellFn;

    [FieldOffset(32)] // ImGuiPlatformIO
    public nint Platform_OpenInShellUserData;

    [FieldOffset(40)] // ImGuiPlatformIO
    public nint Platform_SetImeDataFn;

    [FieldOffset(48)] // ImGuiPlatformIO
    public nint Platform_ImeUserData;

    /// <summary>
    /// A 4-byte uint sits at 56 and two ints follow at 60 and 64, filling bytes 56 to 67.
    /// </summary>
    [FieldOffset(56)] // ImGuiPlatformIO
    public uint Platform_LocaleDecimalPoint;

    [FieldOffset(60)] // ImGuiPlatformIO
    public int Renderer_TextureMaxWidth;

    [FieldOffset(64)] // ImGuiPlatformIO
    public int Renderer_TextureMaxHeight;

    /// <summary>
    /// Bytes 68 to 71 are padding, so this 8-byte address starts on an 8-byte boundary at 72.
    /// </summary>
    [FieldOffset(72)] // ImGuiPlatformIO
    public nint Renderer_RenderState;

    [FieldOffset(80)] // ImGuiPlatformIO
    public nint Platform_CreateWindow;

    [FieldOffset(88)] // ImGuiPlatformIO
    public nint Platform_DestroyWindow;

    [FieldOffset(96)] // ImGuiPlatformIO
    public nint Platform_ShowWindow;

    [FieldOffset(104)] // ImGuiPlatformIO
    public nint Platform_SetWindowPos;

    [FieldOffset(112)] // ImGuiPlatformIO
    public nint Platform_GetWindowPos;

    [FieldOffset(120)] // ImGuiPlatformIO
    public nint Platform_SetWindowSize;

    [FieldOffset(128)] // ImGuiPlatformIO
    public nint Platform_GetWindowSize;

    [FieldOffset(136)] // ImGuiPlatformIO
    public nint Platform_GetWindowFramebufferScale;

    [FieldOffset(144)] // ImGuiPlatformIO
    public nint Platform_SetWindowFocus;

    [FieldOffset(152)] // ImGuiPlatformIO
    public nint Platform_GetWindowFocus;

    [FieldOffset(160)] // ImGuiPlatformIO
    public nint Platform_GetWindowMinimized;

    [FieldOffset(168)] // ImGuiPlatformIO
    public nint Platform_SetWindowTitle;

    [FieldOffset(176)] // ImGuiPlatformIO
    public nint Platform_SetWindowAlpha;

    [FieldOffset(184)] // ImGuiPlatformIO
    public nint Platform_UpdateWindow;

    [FieldOffset(192)] // ImGuiPlatformIO
    public nint Platform_RenderWindow;

    [FieldOffset(200)] // ImGuiPlatformIO
    public nint Platform_SwapBuffers;

    [FieldOffset(208)] // ImGuiPlatformIO
    public nint Platform_GetWindowDpiScale;

    [FieldOffset(216)] // ImGuiPlatformIO
    public nint Platform_OnChangedViewport;

    [FieldOffset(224)] // ImGuiPlatformIO
    public nint Platform_GetWindowWorkAreaInsets;

    [FieldOffset(232)] // ImGuiPlatformIO
    public nint Platform_CreateVkSurface;

    [FieldOffset(240)] // ImGuiPlatformIO
    public nint Renderer_CreateWindow;

    [FieldOffset(248)] // ImGuiPlatformIO
    public nint Renderer_DestroyWindow;

    [FieldOffset(256)] // ImGuiPlatformIO
    public nint Renderer_SetWindowSize;

    [FieldOffset(264)] // ImGuiPlatformIO
    public nint Renderer_RenderWindow;

    [FieldOffset(272)] // ImGuiPlatformIO
    public nint Renderer_SwapBuffers;

    /// <summary>
    /// Each ImVector takes 16 bytes: 280, 296 and 312 step by 16, and 312 + 16 = 328 is the
    /// declared size.
    /// </summary>
    [FieldOffset(280)] // ImGuiPlatformIO
    public ImVector<ImGuiPlatformMonitor> Monitors;

    [FieldOffset(296)] // ImGuiPlatformIO
    public ImVector<ImTextureDataPtr> Textures;

    [FieldOffset(312)] // ImGuiPlatformIO
    public ImVector<ImGuiViewportPtr> Viewports;
}
