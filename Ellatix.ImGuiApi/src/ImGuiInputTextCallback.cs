/*
 * Cdecl delegate that native code can call with a pointer to text-input callback data.
 */
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi;

namespace Ellatix.ImGuiApi;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate int ImGuiInputTextCallback(ImGuiInputTextCallbackData* data);
