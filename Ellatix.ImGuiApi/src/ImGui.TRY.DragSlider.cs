/*
 * Wraps the Dear ImGui drag and slider widgets. Each typed method fills in a default printf-style
 * format when the caller left it unset, pins the label, format and value storage for one native
 * call, and returns that call's result unchanged. Because the typed overloads take the value by
 * ref, the native widget edits the caller's variable in place. The Scalar overloads instead take
 * raw pointers and a data type, forward the format as given, and leave all agreement between
 * pointer, type and size to the caller. Nothing is stored between calls.
 */
using System.ComponentModel;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

public unsafe abstract partial class ImGui
{
  // Widgets: Drags and Sliders.
  // - A null/unset format falls back to a default printf-style format.

  public static bool DragFloat(
    ImString label,
    ref float v,
    float vSpeed = 1.0f,
    float vMin = 0.0f,
    float vMax = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    // An unset format is replaced with the float default before pinning, so a value of 0.5 shows
    // as 0.500. A caller who passes "%.1f" keeps that format.
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    // The label, format and value are pinned only for this block. The native widget reads the
    // strings and updates the value through these pointers during the call, so none of the
    // pointers may be kept afterwards.
    fixed (byte* formatPtr = format)
    fixed (float* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      // Returns the native result, which is true when the user changed the value this frame. With
      // the default bounds vMin == vMax == 0 the drag is unbounded. vSpeed is the change per pixel
      // of mouse movement, so 1.0 moves the value by 10 over a 10-pixel drag.
      return PInvoke.DragFloat(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Same flow as DragFloat, but the whole float2 is passed by address. The native side edits both
  /// components through one pointer, which relies on float2 being two consecutive floats. The same
  /// vMin and vMax bound every component.
  /// </summary>
  public static bool DragFloat2(
    ImString label,
    ref float2 v,
    float vSpeed = 1.0f,
    float vMin = 0.0f,
    float vMax = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragFloat2(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragFloat3(
    ImString label,
    ref float3 v,
    float vSpeed = 1.0f,
    float vMin = 0.0f,
    float vMax = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragFloat3(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragFloat4(
    ImString label,
    ref float4 v,
    float vSpeed = 1.0f,
    float vMin = 0.0f,
    float vMax = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragFloat4(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Edits a min/max pair in one widget. Each end is pinned separately, so the two variables need
  /// not be adjacent in memory.
  /// </summary>
  public static bool DragFloatRange2(
    ImString label,
    ref float vCurrentMin,
    ref float vCurrentMax,
    float vSpeed = 1.0f,
    float vMin = 0.0f,
    float vMax = 0.0f,
    [DefaultValue("%.3f")] ImString format = default,
    ImString formatMax = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    // Only the first format gets a default. formatMax has no fallback here and is forwarded
    // exactly as given.
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatMaxPtr = formatMax)
    fixed (byte* formatPtr = format)
    fixed (float* vCurrentMaxPtr = &vCurrentMax)
    fixed (float* vCurrentMinPtr = &vCurrentMin)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragFloatRange2(labelPtr, vCurrentMinPtr, vCurrentMaxPtr, vSpeed, vMin, vMax, formatPtr, formatMaxPtr, flags);
    }
  }

  /// <summary>
  /// Integer drag with a "%d" default. vSpeed stays a float, so a speed of 0.2 needs five pixels of
  /// movement per step of 1.
  /// </summary>
  public static bool DragInt(
    ImString label,
    ref int v,
    float vSpeed = 1.0f,
    int vMin = 0,
    int vMax = 0,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragInt(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragInt2(
    ImString label,
    ref int2 v,
    float vSpeed = 1.0f,
    int vMin = 0,
    int vMax = 0,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragInt2(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragInt3(
    ImString label,
    ref int3 v,
    float vSpeed = 1.0f,
    int vMin = 0,
    int vMax = 0,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragInt3(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragInt4(
    ImString label,
    ref int4 v,
    float vSpeed = 1.0f,
    int vMin = 0,
    int vMax = 0,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragInt4(labelPtr, vPtr, vSpeed, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool DragIntRange2(
    ImString label,
    ref int vCurrentMin,
    ref int vCurrentMax,
    float vSpeed = 1.0f,
    int vMin = 0,
    int vMax = 0,
    [DefaultValue("%d")] ImString format = default,
    ImString formatMax = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatMaxPtr = formatMax)
    fixed (byte* formatPtr = format)
    fixed (int* vCurrentMaxPtr = &vCurrentMax)
    fixed (int* vCurrentMinPtr = &vCurrentMin)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragIntRange2(labelPtr, vCurrentMinPtr, vCurrentMaxPtr, vSpeed, vMin, vMax, formatPtr, formatMaxPtr, flags);
    }
  }

  /// <summary>
  /// Generic drag over caller-owned memory. pData must point to one value of dataType, and pMin and
  /// pMax, when set, must point to values of the same type.
  /// </summary>
  public static bool DragScalar(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    float vSpeed = 1.0f,
    Ptr pMin = default,
    Ptr pMax = default,
    ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    // Only the two strings are pinned here. pData, pMin and pMax are already raw pointers, so
    // keeping that memory in place through the call is the caller's job.
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      // No default format is applied here. The format is forwarded unchanged, so any default for
      // dataType is left to the native call.
      return PInvoke.DragScalar(labelPtr, dataType, (void*)pData, vSpeed, (void*)pMin, (void*)pMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Like DragScalar, but pData must hold components consecutive values of dataType. For example,
  /// components = 3 with floats means 12 bytes. The single pMin and pMax values apply to every
  /// component.
  /// </summary>
  public static bool DragScalarN(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    int components,
    float vSpeed = 1.0f,
    Ptr pMin = default,
    Ptr pMax = default,
    ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.DragScalarN(labelPtr, dataType, (void*)pData, components, vSpeed, (void*)pMin, (void*)pMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Unlike the drags, sliders take required bounds with no defaults, because the widget maps its
  /// track onto the vMin..vMax range.
  /// </summary>
  public static bool SliderFloat(
    ImString label,
    ref float v,
    float vMin,
    float vMax,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderFloat(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderFloat2(
    ImString label,
    ref float2 v,
    float vMin,
    float vMax,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderFloat2(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderFloat3(
    ImString label,
    ref float3 v,
    float vMin,
    float vMax,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderFloat3(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderFloat4(
    ImString label,
    ref float4 v,
    float vMin,
    float vMax,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    fixed (byte* formatPtr = format)
    fixed (float4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderFloat4(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// The angle is stored in radians, while the bounds and the display are in degrees. With the
  /// defaults the slider spans -360..+360 degrees, and a stored value of π shows as "180 deg" under
  /// the fallback format.
  /// </summary>
  public static bool SliderAngle(
    ImString label,
    ref float vRad,
    float vDegreesMin = -360.0f,
    float vDegreesMax = +360.0f,
    [DefaultValue("%.0f deg")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.0f deg"u8;

    fixed (byte* formatPtr = format)
    fixed (float* vRadPtr = &vRad)
    fixed (byte* labelPtr = label)
    {
      // The degree bounds are passed through as given; converting them against the radian value
      // happens on the native side.
      return PInvoke.SliderAngle(labelPtr, vRadPtr, vDegreesMin, vDegreesMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Integer slider whose bounds are inclusive ints, so a range of 0..4 offers five selectable
  /// values.
  /// </summary>
  public static bool SliderInt(
    ImString label,
    ref int v,
    int vMin,
    int vMax,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderInt(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderInt2(
    ImString label,
    ref int2 v,
    int vMin,
    int vMax,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int2* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderInt2(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderInt3(
    ImString label,
    ref int3 v,
    int vMin,
    int vMax,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int3* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderInt3(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  public static bool SliderInt4(
    ImString label,
    ref int4 v,
    int vMin,
    int vMax,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int4* vPtr = &v)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderInt4(labelPtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Generic slider over caller-owned memory. pMin and pMax are required because a slider needs
  /// both ends, and each must point to a value of dataType. The format gets no default.
  /// </summary>
  public static bool SliderScalar(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    Ptr pMin,
    Ptr pMax,
    ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderScalar(labelPtr, dataType, (void*)pData, (void*)pMin, (void*)pMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// pData must hold components consecutive values of dataType, and all of them share the single
  /// pMin..pMax pair.
  /// </summary>
  public static bool SliderScalarN(
    ImString label,
    ImGuiDataType dataType,
    Ptr pData,
    int components,
    Ptr pMin,
    Ptr pMax,
    ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.SliderScalarN(labelPtr, dataType, (void*)pData, components, (void*)pMin, (void*)pMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Vertical slider. size is the widget's width and height, taken by in (that is, by reference) so
  /// its address can be pinned and handed over.
  /// </summary>
  public static bool VSliderFloat(
    ImString label,
    in float2 size,
    ref float v,
    float vMin,
    float vMax,
    [DefaultValue("%.3f")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%.3f"u8;

    // size is pinned alongside the value because the native signature takes it by pointer.
    fixed (byte* formatPtr = format)
    fixed (float* vPtr = &v)
    fixed (float2* sizePtr = &size)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.VSliderFloat(labelPtr, sizePtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Integer form of the vertical slider. Only the value and the bounds become ints; size stays a
  /// float2.
  /// </summary>
  public static bool VSliderInt(
    ImString label,
    in float2 size,
    ref int v,
    int vMin,
    int vMax,
    [DefaultValue("%d")] ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    if (format.IsUnset) format = (ImString)"%d"u8;

    fixed (byte* formatPtr = format)
    fixed (int* vPtr = &v)
    fixed (float2* sizePtr = &size)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.VSliderInt(labelPtr, sizePtr, vPtr, vMin, vMax, formatPtr, flags);
    }
  }

  /// <summary>
  /// Generic vertical slider. Like SliderScalar, it needs both bound pointers and forwards the
  /// format without a default.
  /// </summary>
  public static bool VSliderScalar(
    ImString label,
    in float2 size,
    ImGuiDataType dataType,
    Ptr pData,
    Ptr pMin,
    Ptr pMax,
    ImString format = default,
    ImGuiSliderFlags flags = ImGuiSliderFlags.None)
  {
    fixed (byte* formatPtr = format)
    fixed (float2* sizePtr = &size)
    fixed (byte* labelPtr = label)
    {
      return PInvoke.VSliderScalar(labelPtr, sizePtr, dataType, (void*)pData, (void*)pMin, (void*)pMax, formatPtr, flags);
    }
  }
}
