/*
 * Declares a cdecl delegate that receives per-level, per-face sizes plus raw pixel and user-data
 * pointers, and returns an error code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ellatix.KtxApi;

[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate KtxErrorCode IterateCallbackDelegate(
    int miplevel,
    int face,
    int width,
    int height,
    int depth,
    ulong faceLodSize,
    nint pixels,
    nint userdata
);
