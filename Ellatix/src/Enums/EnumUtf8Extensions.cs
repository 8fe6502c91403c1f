/*
 * Formats an enum value straight into a UTF-8 byte span. It reaches the runtime's internal Enum
 * formatting routine through an UnsafeAccessor, writes UTF-16 text into a char buffer, and then
 * transcodes that text to UTF-8. A 256-char stack buffer is tried first. A pooled buffer sized to
 * the destination is used only when the first attempt fails and the destination is longer than
 * 256. Both the generic-constrained entry point and the extension method forward to the
 * unconstrained byte-span overload.
 */
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Unicode;

namespace Ellatix.Enums;

/// <summary>
/// See <a href="https://github.com/dotnet/runtime/issues/93941">issue</a> for details.
/// </summary>
public static class EnumUtf8Ex
{
    /// <summary>
    /// With UnsafeAccessorKind.StaticMethod, the type of the first parameter (Enum) names the class
    /// that declares the target method. The argument itself is never used.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [UnsafeAccessor(UnsafeAccessorKind.StaticMethod, Name = "TryFormatUnconstrained")]
    private static extern bool TryFormatUnconstrained<TEnum>(
        Enum? _,
        TEnum value,
        Span<char> destination,
        out int charsWritten,
        [StringSyntax("EnumFormat")] ReadOnlySpan<char> format = default);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryFormat<T>(T value,
        Span<byte> destination,
        out int bytesWritten,
        [StringSyntax("EnumFormat")] ReadOnlySpan<char> format = default) where T : unmanaged, Enum
    {
        // Overload resolution picks the byte-span overload because destination is a Span<byte>.
        return TryFormatUnconstrained(value, destination, out bytesWritten, format);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryFormatUnconstrained<TEnum>(TEnum value,
        Span<byte> destination,
        out int bytesWritten,
        [StringSyntax("EnumFormat")] ReadOnlySpan<char> format = default)
    {
        // Runtime type checks

        if (!typeof(TEnum).IsEnum)
        {
            throw new ArgumentException($"Type {typeof(TEnum)} is not an enum.");
        }

        // Main logic
        Span<char> chars = stackalloc char[256];

        // On success, only the written prefix of the char buffer is transcoded into destination.
        if (TryFormatUnconstrained(value, chars, out var charsWritten, format))
        {
            return TryWrite<TEnum>(chars[..charsWritten], destination, out bytesWritten);
        }

        // If the destination is big enough to hold a UTF8 encoded string, then we might not have enough space in the 'chars' buffer.
        if (destination.Length > chars.Length)
        {
            // re-rent a bigger beffer!
            var rentedBuffer = ArrayPool<char>.Shared.Rent(destination.Length);

            // Retrying is only worthwhile when destination holds more than 256 bytes. Each char
            // becomes at least one UTF-8 byte, so text longer than destination.Length chars could
            // never fit anyway.
            try
            {
                chars = rentedBuffer;

                if (TryFormatUnconstrained(value, chars, out charsWritten, format))
                {
                    return TryWrite<TEnum>(chars[..charsWritten], destination, out bytesWritten);
                }
            }
            finally
            {
                // The rented array goes back to the pool on every path out of the try block,
                // including the early return.
                ArrayPool<char>.Shared.Return(rentedBuffer);
            }
        }

        // Both attempts failed, so nothing counts as written.
        bytesWritten = 0;
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryFormatUnconstrained<TEnum>(TEnum value, Span<char> destination,
        out int charsWritten,
        [StringSyntax("EnumFormat")] ReadOnlySpan<char> format = default)
    {
        if (!typeof(TEnum).IsEnum)
        {
            throw new ArgumentException($"Type {typeof(TEnum)} is not an enum.");
        }

        // The null only satisfies the accessor's Enum parameter; value supplies both the type and
        // the number to format.
        return TryFormatUnconstrained(null, value, destination, out charsWritten, format);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static bool TryWrite<TEnum>(ReadOnlySpan<char> chars, Span<byte> destination, out int bytesWritten)
    {
        int charsRead;
        // Invalid UTF-16 is replaced rather than rejected, and the input is treated as complete,
        // so only a too-small destination should stop the conversion short of Done.
        var status = Utf8.FromUtf16(chars, destination, out charsRead, out bytesWritten, true, true);

        if (status == OperationStatus.Done)
        {
            return true;
        }

        // bytesWritten is reset to 0 on failure even when part of the text was already copied into
        // destination.
        bytesWritten = 0;
        return false;
    }
}

/// <summary>
/// Exposes the UTF-8 formatter as an instance-style call, value.TryFormat(bytes, out n), on any
/// constrained enum.
/// </summary>
public static class EnumUtf8Extensions
{
    public static bool TryFormat<T>(this T value,
        Span<byte> destination,
        out int bytesWritten,
        ReadOnlySpan<char> format = default,
        IFormatProvider? provider = null) where T : unmanaged, Enum
    {
        return EnumUtf8Ex.TryFormat(value, destination, out bytesWritten, format);
    }
}
