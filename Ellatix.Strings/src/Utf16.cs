/*
 * Writes values as UTF-16 text into caller-supplied char spans. The generic TryFormat first offers
 * the value to a custom formatter from the provider. If none applies, it writes nothing for null
 * references, or picks a branch by comparing T against known types and calls that type's own span
 * formatter. Other types go through ISpanFormattable, or through a string copied into the
 * destination. bool values take a separate path: the format span is parsed into a StandardFormat,
 * and Utf16Formatter writes the text. The pointer helpers wrap MemoryMarshal to read
 * null-terminated strings.
 */
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Enums;
using Ellatix.Extensions;
using Ellatix.Pointers;

namespace Ellatix.Strings;

/// <summary>
/// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-numeric-format-strings
/// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
/// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-timespan-format-strings
/// </summary>
[SuppressMessage("ReSharper", "RedundantCast")]
public static class Utf16
{
  /// <summary>
  /// Counts chars up to the first '\0', so the pointer must address readable memory that holds a
  /// terminator.
  /// </summary>
  public static unsafe int GetCharCount(Ptr<char> chars)
  {
    var span = MemoryMarshal.CreateReadOnlySpanFromNullTerminated((char*)chars);
    return span.Length;
  }

  /// <summary>
  /// The span points into the memory behind the pointer rather than copying it, so it is only valid
  /// while that memory stays alive and unchanged.
  /// </summary>
  public static unsafe ReadOnlySpan<char> GetNullTerminatedSpan(Ptr<char> chars)
  {
    return MemoryMarshal.CreateReadOnlySpanFromNullTerminated((char*)chars);
  }

  //
  // UTF-16 formatting
  //

  /// <summary>
  /// https://learn.microsoft.com/en-us/dotnet/standard/base-types/composite-formatting
  /// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-numeric-format-strings
  /// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-date-and-time-format-strings
  /// https://learn.microsoft.com/en-us/dotnet/standard/base-types/standard-timespan-format-strings
  /// https://learn.microsoft.com/en-us/dotnet/api/system.iformatprovider
  /// </summary>
  [OverloadResolutionPriority(10)]
  public static bool TryFormat<T>(
    T value,
    Span<char> destination,
    out int elementsWritten,
    string? format = null,
    IFormatProvider? provider = null)
  {
    {
      // The custom formatter is tried before any type branch, so a provider can override even
      // strings and primitives; a null result means it did not apply and formatting continues.
      if (TryFormat_ICustomFormatter(value, destination, out elementsWritten, format, provider) is { } result)
        return result;
    }

    // A null reference writes nothing and still succeeds; for value types the check is skipped
    // entirely.
    if (!typeof(T).IsValueType && value is null)
    {
      elementsWritten = 0;
      return true;
    }

    // For a value-type T each typeof comparison is a constant after JIT specialization, so only
    // the matching branch survives, and Unsafe.As reinterprets the value without boxing. Enums are
    // tested before the numeric types because an enum type never equals its underlying type.
    if (typeof(T) == typeof(string))
      return TryAppend(Unsafe.As<T, string>(ref value), destination, out elementsWritten);
    else if (typeof(T).IsEnum)
      return EnumUtf8Ex.TryFormatUnconstrained(value, destination, out elementsWritten, format);
    else if (typeof(T) == typeof(bool))
      return TryFormat(Unsafe.As<T, bool>(ref value), destination, out elementsWritten, format.AsSpan(), provider);
    else if (typeof(T) == typeof(char))
      return TryFormat(Unsafe.As<T, char>(ref value), destination, out elementsWritten, format.AsSpan(), provider);
    else if (typeof(T) == typeof(byte))
      return Unsafe.As<T, byte>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(sbyte))
      return Unsafe.As<T, sbyte>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(short))
      return Unsafe.As<T, short>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(ushort))
      return Unsafe.As<T, ushort>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(int))
      return Unsafe.As<T, int>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(uint))
      return Unsafe.As<T, uint>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(long))
      return Unsafe.As<T, long>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(ulong))
      return Unsafe.As<T, ulong>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(nint))
      return Unsafe.As<T, nint>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(nuint))
      return Unsafe.As<T, nuint>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(Int128))
      return Unsafe.As<T, Int128>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(UInt128))
      return Unsafe.As<T, UInt128>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(Half))
      return Unsafe.As<T, Half>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(float))
      return Unsafe.As<T, float>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(double))
      return Unsafe.As<T, double>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(decimal))
      return Unsafe.As<T, decimal>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(DateTime))
      return Unsafe.As<T, DateTime>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(DateTimeOffset))
      return Unsafe.As<T, DateTimeOffset>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(TimeSpan))
      return Unsafe.As<T, TimeSpan>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(DateOnly))
      return Unsafe.As<T, DateOnly>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(TimeOnly))
      return Unsafe.As<T, TimeOnly>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(Guid))
      return Unsafe.As<T, Guid>(ref value).TryFormat(destination, out elementsWritten, format);
    else if (typeof(T) == typeof(Bool8))
      return Unsafe.As<T, Bool8>(ref value).TryFormat(destination, out elementsWritten, format, provider);
    else if (typeof(T) == typeof(Bool32))
      return Unsafe.As<T, Bool32>(ref value).TryFormat(destination, out elementsWritten, format, provider);

    // This is the fallback for types not listed above: ISpanFormattable writes straight into the
    // destination, while the other two paths allocate a string first.
    ReadOnlySpan<char> chars;
    {
      if (value is ISpanFormattable utfFormattable)
        return utfFormattable.TryFormat(destination, out elementsWritten, format, provider);

      if (value is IFormattable formattable)
        chars = formattable.ToString(format, provider);
      else
        chars = value.ToString();
    }

    return TryAppend(chars, destination, out elementsWritten);
  }

  /// <summary>
  /// scoped keeps the source span from escaping, so it can be a temporary string's chars.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static bool TryAppend(scoped ReadOnlySpan<char> value, Span<char> destination, out int elementsWritten)
  {
    return value.TryCopyTo(destination, out elementsWritten);
  }

  /// <summary>
  /// Returns three states: null when no custom formatter applies, otherwise the success of writing
  /// its output. NoInlining keeps this rarely taken path out of the caller.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static bool? TryFormat_ICustomFormatter<T>(T value, Span<char> destination, out int elementsWritten, string? format, IFormatProvider? provider)
  {
    // The check compares the exact type, so a plain CultureInfo is skipped without calling
    // GetFormat, but a subclass of CultureInfo is still queried.
    if (provider is null || provider.GetType() == typeof(CultureInfo) ||
        provider.GetFormat(typeof(ICustomFormatter)) is not { } formatService)
    {
      elementsWritten = 0;
      return null;
    }

    // If GetFormat returns an object that is not an ICustomFormatter, this cast throws.
    var customFormatter = (ICustomFormatter)formatService;

    // A null result from Format is treated as empty output: zero elements written and true
    // returned.
    if (customFormatter.Format(format, value, provider) is { } chars)
      return TryAppend(chars, destination, out elementsWritten);

    elementsWritten = 0;
    return true;
  }

  //
  // Primitives
  //

  [OverloadResolutionPriority(10)]
  public static bool TryFormat(this bool value, Span<char> destination, out int elementsWritten, ReadOnlySpan<char> format = default, IFormatProvider? provider = null)
  {
    // The char format is turned into a StandardFormat; with the default empty span,
    // GetSymbolOrDefault below falls back to 'G'.
    var boolFormat = Utf8.ParseBoolFormat(format);
    return Utf16Formatter.TryFormat(value, destination, out elementsWritten, boolFormat);
  }

  [OverloadResolutionPriority(10)]
  public static bool TryFormat(this char value, Span<char> destination, out int elementsWritten, ReadOnlySpan<char> format = default, IFormatProvider? provider = null)
  {
    // format and provider are ignored; the char is written as exactly one unit. An empty
    // destination fails with zero written.
    if (destination.IsEmpty)
    {
      elementsWritten = 0;
      return false;
    }

    destination[0] = value;
    elementsWritten = 1;
    return true;
  }
}

/// <summary>
/// Writes bool values as UTF-16 text for the standard format symbols 'G' and 'l'.
/// </summary>
public static class Utf16Formatter
{
  public static bool TryFormat(bool value, Span<char> destination, out int charsWritten, StandardFormat format = default)
  {
    // A default format has symbol 0 and precision 0 and becomes 'G'. For example, true with a
    // default format writes "True" and sets charsWritten to 4.
    char symbol = GetSymbolOrDefault(in format, 'G');

    if (value)
    {
      // 'G' writes capitalised text and 'l' writes lower case. Each length is a literal matching
      // its word, so a change to a word must also change its count.
      switch (symbol)
      {
        case 'G':
          if (!"True".TryCopyTo(destination))
          {
            charsWritten = 0;
            return false;
          }
          charsWritten = 4;
          return true;
        case 'l':
          if (!"true".TryCopyTo(destination))
          {
            charsWritten = 0;
            return false;
          }
          charsWritten = 4;
          return true;
      }
    }
    else
    {
      switch (symbol)
      {
        case 'G':
          if (!"False".TryCopyTo(destination))
          {
            charsWritten = 0;
            return false;
          }
          charsWritten = 5;
          return true;
        case 'l':
          if (!"false".TryCopyTo(destination))
          {
            charsWritten = 0;
            return false;
          }
          charsWritten = 5;
          return true;
      }
    }

    // A destination that is too short returns false, but an unknown symbol such as 'X' throws
    // instead.
    throw new FormatException("BadFormatSpecifier");
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static char GetSymbolOrDefault(in StandardFormat format, char defaultSymbol)
  {
    char symbol = format.Symbol;
    // The default applies only when precision is also 0, so a format with symbol 0 and a nonzero
    // precision keeps symbol 0 and ends in the FormatException.
    if (symbol == 0 && format.Precision == 0)
      symbol = defaultSymbol;
    return symbol;
  }
}
