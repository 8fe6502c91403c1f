/*
 * Cdecl callback type that receives a pointer to ImGuiSizeCallbackData, so any write through it
 * changes that record in place.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
public unsafe delegate void ImGuiSizeCallback(ImGuiSizeCallbackData* data);
