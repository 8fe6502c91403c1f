/*
 * Cdecl allocator delegate: takes a size and user data, returns a raw pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.ImGuiApi;

namespace Ellatix.ImGuiApi;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void* ImGuiMemAllocFunc(nuint sz, void* user_data);
