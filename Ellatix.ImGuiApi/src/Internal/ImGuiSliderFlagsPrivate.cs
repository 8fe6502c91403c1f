namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Values sit in bit positions; Logarithmic starts at bit 5, leaving bits 0 to 3 inside
/// InvalidMask.
/// </summary>
public enum ImGuiSliderFlagsPrivate {
  None = 0,
  
  // Misc
  Logarithmic = 1 << 5, // Enable logarithmic editing (more precision for small values)
  NoRoundToFormat = 1 << 6, // Disable rounding underlying value to match precision of the display format string (e.g. %.3f values are rounded to those 3 digits)
  NoInput = 1 << 7, // Disable CTRL+Click or Enter key allowing to input text directly into the widget
  WrapAround = 1 << 8, // Enable wrapping around from max to min and from min to max (only supported by DragXXX() functions)
  
  // [Internal]
  ClampOnInput = 1 << 9, // Clamp value to min/max bounds when input manually with CTRL+Click. By default CTRL+Click allows going out of bounds.
  /// <summary>
  /// Unlike neighbouring members, this one has no comment; only its bit value is defined here.
  /// </summary>
  ClampZeroRange = 1 << 10,
  NoSpeedTweaks = 1 << 11, // Disable keyboard modifiers altering tweak speed. Useful if you want to alter tweak speed yourself based on your own logic.
  /// <summary>
  /// Combined value: ClampOnInput (512) | ClampZeroRange (1024) gives 1536.
  /// </summary>
  AlwaysClamp = ClampOnInput | ClampZeroRange,

  // [Internal] We treat using those bits as being potentially a 'float power' argument from the previous API that has got miscast to this enum, and will trigger an assert if needed.
  InvalidMask = 0x7000000F,
  /// <summary>
  /// Vertical and ReadOnly sit at bits 20 and 21, outside InvalidMask's low bits but inside its
  /// upper nibble range check only if above bit 27.
  /// </summary>
  Vertical = 1 << 20, // Should this slider be orientated vertically?
  ReadOnly = 1 << 21, // Consider using g.NextItemData.ItemFlags.
}
