/*
 * Wraps the Dear ImGui keyboard-input and color widgets. Each method pins its strings and value
 * storage for one native call and returns that call's result, which is true when the widget
 * changed something. Text inputs hand the caller's byte span over as the edit buffer. Optional
 * sizes and reference colors become locals or null pointers, and numeric inputs that have a format
 * fill in a default when it is unset.
 */
using System.ComponentModel;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public unsafe abstract partial class ImGui
{
  // Widgets: Input with Keyboard.
  // - The whole span is handed to the native side as the buffer, its length as the buffer size.
  public static bool InputText(
    ImString label,
    ReadOnlySpan<byte> buf,
    ImGuiInputTextFlags flags,
    delegate* unmanaged[Cdecl]<ImGuiInputTextCallbackData*, int> callback,
    Ptr userData = default)
  {
    // The span is pinned so its address stays valid while the native call uses it as the text
    // buffer.
    fixed (byte* bufPtr = buf)
    fixed (byte* labelPtr = label)
    {
      // The buffer size is the whole span length with the terminator included, so a 256-byte span
      // holds at most 255 bytes of text. The callback crosses as an nint and userData as a raw
      // pointer.
      return PInvoke.InputText(labelPtr, bufPtr, (nuint)buf.Length, flags, (nint)callback, (void*)userData);
    }
  }

  // - Without a size, (0, 0) is used.
  public static bool InputTextMultiline(
    ImString label,
    ReadOnlySpan<byte> buf,
    in float2? size,
    ImGuiInputTextFlags flags,
    delegate* unmanaged[Cdecl]<ImGuiInputTextCallbackData*, int> callback,
    Ptr userData = default)
  {
    // A null size becomes (0, 0), which Dear ImGui treats as its default multiline box size.
    float2 sizeVal = size ?? new(0.0f, 0.0f);

    fixed (byte* bufPtr = buf)
    fixed (byte* labelPtr = label)
    {
      // sizeVal is a stack local, so its address is taken directly without a fixed statement.
      return PInvoke.InputTextMultiline(labelPtr, bufPtr, (nuint)buf.Length, &sizeVal, flags, (nint)callback, (void*)userData);
    }
  }

  /// <summary>
  /// Same as InputText, plus a hint string that the native widget shows while the buffer is empty.
  /// </summary>
  public static bool InputTextWithHint(
    ImString label,
    ImString hint,
    ReadOnlySpan<byte> buf,
    ImGuiInputTextFlags flags,
    delegate* unmanaged[Cdecl]<ImGuiInputTextCallbackData*, int> callback,
    Ptr userData = default)
  {
    fixed (byte* bufPtr = buf)
    fixed (byte* hintPtr = hint)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputTextWithHint(labelPtr, hintPtr, bufPtr, (nuint)buf.Length, flags, (nint)callback, (void*)userData);
    }
  }

  /// <summary>
  /// step and stepFast default to 0, which in Dear ImGui hides the +/- buttons. A step of 0.5 would
  /// add 0.5 per click.
  /// </summary>
  public static bool InputFloat(
    ImString label,
    ref float v,
    float step = 0.0f,
    float stepFast = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputFloat(labelPtr, vPtr, step, stepFast, formatPtr, flags);
    }
  }

  /// <summary>
  /// The multi-component float inputs take no step values. Every component is edited in place
  /// through one pointer.
  /// </summary>
  public static bool InputFloat2(
    ImString label,
    ref float2 v,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputFloat2(labelPtr, vPtr, formatPtr, flags);
    }
  }

  public static bool InputFloat3(
    ImString label,
    ref float3 v,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputFloat3(labelPtr, vPtr, formatPtr, flags);
    }
  }

  public static bool InputFloat4(
    ImString label,
    ref float4 v,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputFloat4(labelPtr, vPtr, formatPtr, flags);
    }
  }

  /// <summary>
  /// InputInt has no format parameter. Its defaults add 1 per +/- click and 100 per click with Ctrl
  /// held.
  /// </summary>
  public static bool InputInt(
    ImString label,
    ref int v,
    int step = 1,
    int stepFast = 100,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (int* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputInt(labelPtr, vPtr, step, stepFast, flags);
    }
  }

  public static bool InputInt2(
    ImString label,
    ref int2 v,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (int2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputInt2(labelPtr, vPtr, flags);
    }
  }

  public static bool InputInt3(
    ImString label,
    ref int3 v,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (int3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputInt3(labelPtr, vPtr, flags);
    }
  }

  public static bool InputInt4(
    ImString label,
    ref int4 v,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (int4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputInt4(labelPtr, vPtr, flags);
    }
  }

  /// <summary>
  /// Double input with a six-decimal default format, so 1.5 shows as 1.500000.
  /// </summary>
  public static bool InputDouble(
    ImString label,
    ref double v,
    double step = 0.0,
    double stepFast = 0.0,
    [DefaultValue("%.6f")] ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.6f"u8;

    fixed (byte* formatPtr = format)
    fixed (double* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputDouble(labelPtr, vPtr, step, stepFast, formatPtr, flags);
    }
  }

  /// <summary>
  /// Generic input. pData, pStep and pStepFast are caller-owned pointers to values of dataType, and
  /// the format is forwarded without a default.
  /// </summary>
  public static bool InputScalar(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    Ptr pStep = default,
    Ptr pStepFast = default,
    ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputScalar(labelPtr, dataType, (void*)pData, (void*)pStep, (void*)pStepFast, formatPtr, flags);
    }
  }

  /// <summary>
  /// pData must hold components consecutive values of dataType, and the step pointers apply to
  /// every component.
  /// </summary>
  public static bool InputScalarN(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    int components,
    Ptr pStep = default,
    Ptr pStepFast = default,
    ImString format = default,
    ImGuiInputTextFlags flags = ImGuiInputTextFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.InputScalarN(labelPtr, dataType, (void*)pData, components, (void*)pStep, (void*)pStepFast, formatPtr, flags);
    }
  }

  // Widgets: Color Editor/Picker
  public static bool ColorEdit3(
    ImString label,
    ref float3 col,
    ImGuiColorEditFlags flags = ImGuiColorEditFlags.None)
  {
    // col is pinned so the native editor can update the caller's color in place. float3 carries
    // RGB, and the float4 forms add alpha.
    fixed (float3* colPtr = &col)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.ColorEdit3(labelPtr, colPtr, flags);
    }
  }

  public static bool ColorEdit4(
    ImString label,
    ref float4 col,
    ImGuiColorEditFlags flags = ImGuiColorEditFlags.None)
  {
    fixed (float4* colPtr = &col)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.ColorEdit4(labelPtr, colPtr, flags);
    }
  }

  public static bool ColorPicker3(
    ImString label,
    ref float3 col,
    ImGuiColorEditFlags flags = ImGuiColorEditFlags.None)
  {
    fixed (float3* colPtr = &col)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.ColorPicker3(labelPtr, colPtr, flags);
    }
  }

  public static bool ColorPicker4(
    ImString label,
    ref float4 col,
    ImGuiColorEditFlags flags = ImGuiColorEditFlags.None,
    in float4? refCol = default)
  {
    // The optional reference color is copied into a local so it has a stable address. When refCol
    // is null, refColPtr stays null and no reference color is sent.
    float4 refColVal = refCol.GetValueOrDefault();
    float4* refColPtr = refCol.HasValue ? &refColVal : null;

    fixed (float4* colPtr = &col)
    fixed (byte* labelPtr = label)
    {
      // The float4 pointer is cast to float* because the native call takes the color components as
      // a plain float array.
      return PInvoke.ColorPicker4(labelPtr, colPtr, flags, (float*)refColPtr);
    }
  }

  // - 'descId' is not displayed next to the button, only in the tooltip.
  public static bool ColorButton(
    ImString descId,
    in float4 col,
    ImGuiColorEditFlags flags = ImGuiColorEditFlags.None,
    in float2? size = default)
  {
    // A null size becomes (0, 0), which Dear ImGui replaces with its default button size.
    float2 sizeVal = size ?? new(0.0f, 0.0f);

    fixed (float4* colPtr = &col)
    fixed (byte* descIdPtr = descId)
    {
      return PInvoke.ColorButton(descIdPtr, colPtr, flags, &sizeVal);
    }
  }

  /// <summary>
  /// Forwards flags that set the default options for color edit widgets.
  /// </summary>
  public static void SetColorEditOptions(
    ImGuiColorEditFlags flags)
  {
    PInvoke.SetColorEditOptions(flags);
  }
}
