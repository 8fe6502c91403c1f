/*
 * Packs four boolean flags and a reserved field into one 32-bit word. Each private int overlaps at
 * offset 0, so all properties share the same storage, and BitFields confines each one to its own
 * bit.
 */
namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit)]
public struct StdVideoAV1FilmGrainFlags {

  [FieldOffset(0)]
  private int _chromaScalingFromLuma;
  /// <summary>
  /// Bits 0 to 3 hold the four flags in declaration order.
  /// </summary>
  public bool ChromaScalingFromLuma { readonly get => BitFields.HasFlag(_chromaScalingFromLuma, 0); set => BitFields.SetFlag(ref _chromaScalingFromLuma, 0, value); }

  [FieldOffset(0)]
  private int _overlapFlag;
  public bool OverlapFlag { readonly get => BitFields.HasFlag(_overlapFlag, 1); set => BitFields.SetFlag(ref _overlapFlag, 1, value); }

  [FieldOffset(0)]
  private int _clipToRestrictedRange;
  public bool ClipToRestrictedRange { readonly get => BitFields.HasFlag(_clipToRestrictedRange, 2); set => BitFields.SetFlag(ref _clipToRestrictedRange, 2, value); }

  [FieldOffset(0)]
  private int _updateGrain;
  public bool UpdateGrain { readonly get => BitFields.HasFlag(_updateGrain, 3); set => BitFields.SetFlag(ref _updateGrain, 3, value); }

  [FieldOffset(0)]
  private int _reserved;
  /// <summary>
  /// Reserved covers the bits that start at bit 4, just above the four flags.
  /// </summary>
  public int Reserved { readonly get => BitFields.ExtractRange(_reserved, 4, 28); set => BitFields.SetRange(ref _reserved, 4, 28, value); }

}
