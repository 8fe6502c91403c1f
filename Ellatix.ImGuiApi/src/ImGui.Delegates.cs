/*
 * Declares cdecl callback delegate types for the value getters used by plot, combo and list-box
 * calls, and holds the native library name in nested classes.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    /// <summary>
    /// Cdecl lets an instance marshal to a native function pointer; keep it referenced while native
    /// code may call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate float PlotHistogramValuesGetter(nint data, int idx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate float PlotLinesValuesGetter(nint data, int idx);

    /// <summary>
    /// The returned pointer must stay valid after the callback returns.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate byte* ComboGetter(nint userData, int idx);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate byte* ListBoxGetter(nint userData, int idx);

    public partial class PInvoke
    {
        public static class NativeLibraryLoad
        {
            public const string NativeLibraryPath = "imgui";
        }

        public static class Utf8Cs
        {
        }
    }
}
