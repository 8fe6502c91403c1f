/*
 * Cdecl delegate receiving a context, opaque user data and a byte pointer message.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void ImGuiErrorCallback(ImGuiContext* ctx, void* user_data, byte* msg);
