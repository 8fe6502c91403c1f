/*
 * Cdecl delegate that native code calls to release a pointer, passing user data.
 */
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi;

namespace Ellatix.ImGuiApi;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void ImGuiMemFreeFunc(void* ptr, void* user_data);
