/*
 * Reads device strings and integers, with identical overloads for playback and capture devices,
 * where the receiver's type picks which Alc.GetStringUtf8 or Alc.GetInteger overload runs.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.OpenAlApi;
using Ellatix.OpenAlApi.Bindings;

namespace Ellatix.OpenAlApi.Params;

/// <summary>
/// GetString returns raw UTF-8 bytes as a span, so callers decode them to text themselves.
/// </summary>
public static class DeviceParams
{
    // GetString (8)
    public static ReadOnlySpan<byte> GetString(this AlcDevice device, AlcGetString param) => Alc.GetStringUtf8(device, param);
    // GetInteger (14)
    public static int Get(this AlcDevice device, AlcInteger param) => Alc.GetInteger(device, param);

    // GetString (8)
    public static ReadOnlySpan<byte> GetString(this AlcCaptureDevice capture, AlcGetString param) => Alc.GetStringUtf8(capture, param);
    // GetInteger (14)
    public static int Get(this AlcCaptureDevice capture, AlcInteger param) => Alc.GetInteger(capture, param);
}
