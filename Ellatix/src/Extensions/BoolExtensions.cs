using System;
using System.Buffers;
using System.Buffers.Text;
using System.Runtime.CompilerServices;

namespace Ellatix.Extensions;

/// <summary>
/// Helpers to work with <see cref="bool"/>.
/// </summary>
public static class BoolExtensions
{
    /// <summary>
    /// Tries to format the specified value as utf-8 bytes.
    /// </summary>
    public static bool TryFormat(this bool value, Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format = default)
    {
        // StandardFormat.Parse throws FormatException for a malformed format string before any
        // bytes are written.
        return Utf8Formatter.TryFormat(value, destination, out bytesWritten, StandardFormat.Parse(format));
    }

    /// <summary>
    /// Tries to format the specified value as characters.
    /// </summary>
    public static bool TryFormat(this bool value, Span<char> destination, out int charsWritten, ReadOnlySpan<char> format = default)
    {
        return TryFormat(value, destination, out charsWritten, StandardFormat.Parse(format));
    }

    /// <summary>
    /// Tries to format the specified value as characters.
    /// </summary>
    public static bool TryFormat(this bool value, Span<char> destination, out int charsWritten, StandardFormat format = default)
    {
        // An unset format means 'G', giving "True"/"False"; 'l' gives "true"/"false".
        var symbol = FormattingHelpers.GetSymbolOrDefault(format, 'G');
        if (value)
        {
            switch (symbol)
            {
                // The guard copies only when the text fits; a short destination falls through to
                // the next case instead.
                case 'G' when "True".TryCopyTo(destination):
                    charsWritten = "True".Length;
                    return true;
                case 'l' when "true".TryCopyTo(destination):
                    charsWritten = "true".Length;
                    return true;
                // A valid symbol with a short buffer returns false with zero written. Any other
                // symbol throws, so callers can tell a small buffer from a bad format.
                case 'G' or 'l':
                    charsWritten = 0;
                    return false;
                default:
                    throw new FormatException("Format specifier was invalid.");
            }
        }
        else
        {
            switch (symbol)
            {
                case 'G' when "False".TryCopyTo(destination):
                    charsWritten = "False".Length;
                    return true;
                case 'l' when "false".TryCopyTo(destination):
                    charsWritten = "false".Length;
                    return true;
                case 'G' or 'l':
                    charsWritten = 0;
                    return false;
                default:
                    throw new FormatException("Format specifier was invalid.");
            }
        }
    }

    /// <summary>
    /// Extension to internal formatting methods that operate on <see cref="StandardFormat"/>.
    /// </summary>
    private static class FormattingHelpers
    {
        /// <summary>
        /// Attempts to gets a <see cref="StandardFormat.Symbol"/> value. If none is set, it assigns a default one.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static char GetSymbolOrDefault(in StandardFormat format, char defaultSymbol)
        {
            var c = format.Symbol;

            // The default applies only when both symbol and precision are unset. A format that
            // carries a precision keeps its empty symbol.
            if (c == default && format.Precision == 0) c = defaultSymbol;

            return c;
        }
    }
}
