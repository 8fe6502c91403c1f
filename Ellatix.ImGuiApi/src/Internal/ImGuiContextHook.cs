/*
 * Describes a 32-byte hook record and a cdecl delegate whose signature matches its Callback.
 */
namespace Ellatix.ImGuiApi.Internal;

using System;
using System.Runtime.InteropServices;
using Ellatix.Pointers;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct ImGuiContextHook
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID HookId;

    [NativeTypeName("ImGuiContextHookType")]
    [FieldOffset(4)]
    public ImGuiContextHookType Type;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(8)]
    public ImGuiID Owner;

    /// <summary>
    /// Callback starts at 16, leaving 12 to 16 as padding; a delegate stored here through
    /// Marshal.GetFunctionPointerForDelegate must stay referenced while native code may call it.
    /// </summary>
    [NativeTypeName("ImGuiContextHookCallback")]
    [FieldOffset(16)]
    public nint Callback;

    [NativeTypeName("void *")]
    [FieldOffset(24)]
    public nint UserData;
}

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void ImGuiContextHookCallback(ImGuiContext* ctx, ImGuiContextHook* hook);
