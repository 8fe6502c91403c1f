/*
 * Packs four boolean flags and a reserved field into one 32-bit word. Every private int sits at
 * offset 0, so they all alias the same storage, and each property uses BitFields to read or write
 * only its own bit position.
 */
namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public struct StdVideoAV1ColorConfigFlags {

  [FieldOffset(0)]
  private int _monoChrome;
  /// <summary>
  /// Bits 0 to 3 belong to the four flags in declaration order.
  /// </summary>
  public bool MonoChrome { readonly get => BitFields.HasFlag(_monoChrome, 0); set => BitFields.SetFlag(ref _monoChrome, 0, value); }

  [FieldOffset(0)]
  private int _colorRange;
  public bool ColorRange { readonly get => BitFields.HasFlag(_colorRange, 1); set => BitFields.SetFlag(ref _colorRange, 1, value); }

  [FieldOffset(0)]
  private int _separateUvDeltaQ;
  public bool SeparateUvDeltaQ { readonly get => BitFields.HasFlag(_separateUvDeltaQ, 2); set => BitFields.SetFlag(ref _separateUvDeltaQ, 2, value); }

  [FieldOffset(0)]
  private int _colorDescriptionPresentFlag;
  public bool ColorDescriptionPresentFlag { readonly get => BitFields.HasFlag(_colorDescriptionPresentFlag, 3); set => BitFields.SetFlag(ref _colorDescriptionPresentFlag, 3, value); }

  [FieldOffset(0)]
  private int _reserved;
  /// <summary>
  /// Reserved is read and written through BitFields range calls starting at bit 4, above the four
  /// flag bits.
  /// </summary>
  public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 4, 28); set => BitFields.SetRange(ref _reserved, 4, 28, value); }

}
