using System.Buffers;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;
using Ellatix.Dev;
using Ellatix.Extensions;
using Ellatix.Pointers;

namespace Ellatix.Strings;

/// <summary>
/// Utility helpers for the UTF text formatting.
/// </summary>
[UnconditionalSuppressMessage("ReSharper", "RedundantCast")]
public static class Utf<TChar> where TChar : unmanaged, IBinaryInteger<TChar>
{
  static Utf()
  {
    // Only byte and char are accepted, so every later typeof(TChar) test can treat the non-byte
    // case as char. An unsupported TChar fails once, on first use of the type.
    if (typeof(TChar) != typeof(byte) && typeof(TChar) != typeof(char))
      throw new NotSupportedException($"Utf<TChar> supports only Char8 (byte) and Char16 (char): {typeof(TChar)} is unsupported.");
  }

  // --- GetElementCount ---

  public static int GetElementCount(ReadOnlySpan<byte> value)
    => typeof(TChar) == typeof(byte) ? value.Length : Utf8.GetCharCount(value);

  /// <summary>
  /// When TChar is byte, this is the UTF-8 byte count the chars will need after encoding, not the
  /// char count.
  /// </summary>
  public static int GetElementCount(ReadOnlySpan<char> value)
    => typeof(TChar) == typeof(char) ? value.Length : Utf8.GetByteCount(value);

  // --- GetElements ---

  public static void GetElements(ReadOnlySpan<byte> value, Span<TChar> destination)
  {
    if (typeof(TChar) == typeof(byte))
      value.CopyTo(destination.AsChar8<TChar>());
    else
      Utf8.GetChars(value, destination.AsChar16<TChar>());
  }

  public static void GetElements(ReadOnlySpan<char> value, Span<TChar> destination)
  {
    if (typeof(TChar) == typeof(char))
      value.CopyTo(destination.AsChar16<TChar>());
    else
      Utf8.GetBytes(value, destination.AsChar8<TChar>());
  }

  // --- TryGetElements ---

  public static bool TryGetElements(ReadOnlySpan<byte> value, Span<TChar> destination, out int elementsWritten)
    => typeof(TChar) == typeof(byte)
        ? value.TryCopyTo(destination.AsChar8<TChar>(), out elementsWritten)
        : Utf8.TryGetChars(value, destination.AsChar16<TChar>(), out elementsWritten);

  public static bool TryGetElements(ReadOnlySpan<char> value, Span<TChar> destination, out int elementsWritten)
    => typeof(TChar) == typeof(char)
        ? value.TryCopyTo(destination.AsChar16<TChar>(), out elementsWritten)
        : Utf8.TryGetBytes(value, destination.AsChar8<TChar>(), out elementsWritten);

  /// <summary>
  /// Any TSource other than char is read as 8-bit text, so only byte and char give a meaningful
  /// result.
  /// </summary>
  public static bool TryGetElements<TSource>(ReadOnlySpan<TSource> value, Span<TChar> destination, out int elementsWritten) where TSource : unmanaged, IBinaryInteger<TSource>
    => typeof(TSource) != typeof(char)
        ? Utf<TChar>.TryGetElements(value.AsChar8<TSource>(), destination, out elementsWritten)
        : Utf<TChar>.TryGetElements(value.AsChar16<TSource>(), destination, out elementsWritten);

  // --- Other ---

  public static ReadOnlySpan<TChar> GetNullTerminatedSpan(Ptr<TChar> first)
  {
    if (typeof(TChar) == typeof(byte))
    {
      var span = Utf8.GetNullTerminatedSpan(first.Cast<byte>());
      // BitCast only reinterprets the span, and TChar is byte here, so the view covers the same
      // memory with the same length.
      return Unsafe.BitCast<ReadOnlySpan<byte>, ReadOnlySpan<TChar>>(span);
    }
    else
    {
      var span = Utf16.GetNullTerminatedSpan(first.Cast<char>());
      return Unsafe.BitCast<ReadOnlySpan<char>, ReadOnlySpan<TChar>>(span);
    }
  }

  public static TChar[] ToElementArray(string text)
  {
    if (typeof(TChar) == typeof(byte))
      return Unsafe.As<TChar[]>(Encoding.UTF8.GetBytes(text));
    else
      return Unsafe.As<TChar[]>(text.ToCharArray());
  }

  public static bool TryFormat<T>(
    T value,
    Span<TChar> destination,
    out int elementsWritten,
    string? format = null,
    IFormatProvider? provider = null)
  {
    if (typeof(TChar) == typeof(byte))
      return Utf8.TryFormat(
        value,
        destination.AsChar8<TChar>(),
        out elementsWritten,
        format,
        provider);
    else
      return Utf16.TryFormat(
        value,
        destination.AsChar16<TChar>(),
        out elementsWritten,
        format,
        provider);
  }

  /// <summary>
  /// Aligns and update <c>elementsWritten</c> and return true if success.
  /// </summary>
  /// <param name="destination">The buffer to write the text to.</param>
  /// <param name="elementsWritten">The written elements. Incremented if extra space is required.</param>
  /// <param name="alignment">Aligns the text by this number of code units. If positive, right justify; if negative, left justify.</param>
  public static bool TryAlign(Span<TChar> destination, ref int elementsWritten, int alignment)
  {
    // Zero means no fixed width, so the buffer and elementsWritten are left as they are.
    if (alignment == 0)
      return true;

    var text = destination.Slice(0, elementsWritten);

    // Add extra padding for non-ASCII characters
    var extraPadding = IsAscii(text) ? 0 : (elementsWritten - Unicode.GetGraphemeCount<TChar>(text));

    // Each extra code unit counts as one more padding slot, and the sign is kept so the direction
    // is unchanged. For example, "é" written as 2 UTF-8 bytes is 1 grapheme, so an alignment of -5
    // becomes -6.
    alignment += extraPadding * Math.Sign(alignment);
    return TryAppendOrInsertAlignmentIfNeeded(destination, ref elementsWritten, 0, alignment);
  }

  private static bool IsAscii(ReadOnlySpan<TChar> span)
  {
    if (typeof(TChar) == typeof(byte))
      return Ascii.IsValid(span.AsChar8<TChar>());
    else
      return Ascii.IsValid(span.AsChar16<TChar>());
  }

  /// <summary>
  /// Receives a span that contains a text, and the location where its intended to write additional text.
  /// If padding is specified in the format string, it adjusts the text in the span to fit the specified rule.
  /// </summary>
  /// <param name="destination">This buffer contains (at least) two texts, one where the number will be written because it&apos;s partially present, and one
  /// that has the result of the adjustment of the originally written text.</param>
  /// <param name="position">Indicates the end of the buffer as it contains written text but has remaining capacity.</param>
  /// <param name="startingPos">The position of the start of the text to align.</param>
  /// <param name="alignment">Can be positive or negative based on whether the original text needs to be left or right aligned.</param>
  public static bool TryAppendOrInsertAlignmentIfNeeded(Span<TChar> destination, ref int position, int startingPos, int alignment)
  {
    // [<--------------------  alignment  ------------------->]
    //
    //             [<--------- reminder -------->]
    //             [<--source-->][<--paddingLeft-->]
    // [<--leftPad-->][<--source-->][<--paddingRight-->]
    Debug.Assert(startingPos <= position);
    // The buffer must end exactly at the aligned width. Any slack past that width would be treated
    // as room for padding.
    Debug.Assert(startingPos + (alignment < 0 ? -alignment : alignment) == destination.Length);
    Debug.Assert(position <= destination.Length);

    int sourceSize = position - startingPos;
    bool leftAlign = false;

    if (alignment < 0)
    {
      leftAlign = true;
      alignment = -alignment;
    }

    // If the text already fills or exceeds the width it is never truncated. The caller gets true
    // with position unchanged.
    int paddingNeeded = alignment - sourceSize;

    if (paddingNeeded <= 0)
      return true;

    // Validate that there is space in the buffer after position to write the padding
    if (paddingNeeded <= destination.Length - position)
    {
      var space = typeof(TChar) == typeof(byte)
          ? Unsafe.BitCast<byte, TChar>((byte)' ')
          : Unsafe.BitCast<char, TChar>(' ');

      if (leftAlign)
      {
        destination.Slice(position, paddingNeeded).Fill(space);
      }
      else
      {
        // The text is shifted right before the gap is filled with spaces. Filling first would
        // overwrite the text. The copy is overlap-safe for spans.
        destination.Slice(startingPos, sourceSize).CopyTo(destination.Slice(startingPos + paddingNeeded));
        destination.Slice(startingPos, paddingNeeded).Fill(space);
      }

      position += paddingNeeded;

      return true;
    }

    // On failure nothing has been written and position is unchanged, so the caller can retry with
    // a larger buffer.
    return false;
  }
}
