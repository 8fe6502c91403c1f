/*
 * UTF-8 text helpers built mostly as one-line forwards to Encoding.UTF8 and
 * System.Text.Unicode.Utf8, taking arrays, spans or Ptr values, plus a few methods with their own
 * logic. The scratch-buffer GetChars and GetBytes methods first count how many elements the output
 * needs, then size a ScratchSpan from that count and convert into the span it hands out. The
 * generic TryFormat writes any value as UTF-8 bytes: a custom formatter from the provider wins,
 * then null, then a chain of exact type checks, then the formatting interfaces, and last ToString.
 * The nested Path class scans paths directly as bytes for extension, file-name and join work,
 * while Combine, Join and GetRelativePath decode to UTF-16, call System.IO.Path and encode the
 * result back.
 */
using System.Buffers;
using System.Buffers.Text;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Unicode;
using Ellatix.Collections.Experimental;
using Ellatix.Enums;
using Ellatix.Pointers;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Strings;

/// <summary>
///     Utf8 string helpers.
/// </summary>
public static partial class Utf8
{
    /// <summary>
    /// Gets the byte count of an UTF8 byte string identified by a <see cref="Ptr{Byte}"/>.
    /// </summary>
    /// <param name="bytes">The UTF8 byte string</param>
    /// <returns>The byte count.</returns>
    public static unsafe int GetByteCount(Ptr<byte> bytes) => MemoryMarshal.CreateReadOnlySpanFromNullTerminated(bytes).Length;
    
    /// <summary>
    /// Gets the <see cref="ReadOnlySpan{Byte}"/> that represents the null-terminated UTF8 string.
    /// </summary>
    /// <param name="bytes">The UTF8 byte string</param>
    /// <returns>The span over the string, without the null terminator.</returns>
    public static unsafe ReadOnlySpan<byte> GetNullTerminatedSpan(Ptr<byte> bytes) => MemoryMarshal.CreateReadOnlySpanFromNullTerminated(bytes);
    
    /// <summary>
    /// The length is the index of the first zero byte, or the whole span when there is none. For
    /// example { 0x41, 0x42, 0x00, 0x43 } gives 2, a span with no zero gives its Length, and an
    /// empty span gives 0 because IndexOf returns -1 there.
    /// </summary>
    public static int EvaluateLength(ReadOnlySpan<byte> utf8Buffer) {
        var length = utf8Buffer.IndexOf((byte)0);
        return length == -1 ? utf8Buffer.Length : length;
    }

    /// <summary>
    /// The char count must be known before the ScratchSpan is built, because that count is what the
    /// scratch is sized from, and only then can the bytes be decoded into the span it hands out.
    /// </summary>
    public static ScratchSpan<char> GetChars(ReadOnlySpan<byte> value, Span<char> stackBuffer, out Span<char> chars)
    {
        // GetCharCount counts the UTF-16 chars the decoder will produce, with invalid bytes
        // counted as the replacement chars they decode to, so chars is sized to match the later
        // GetChars exactly.
        var scratch = new ScratchSpan<char>(GetCharCount(value), stackBuffer, out chars);
        // The number of chars written is not kept; chars already has the counted length, so the
        // caller reads all of it.
        GetChars(value, chars);
        return scratch;
    }
    
    /// <summary>
    /// Same pattern as the GetChars overload above, from UTF-16 to UTF-8: count first, size the
    /// scratch, then encode.
    /// </summary>
    public static ScratchSpan<byte> GetBytes(ReadOnlySpan<char> value, Span<byte> stackBuffer, out Span<byte> bytes)
    {
        // GetByteCount gives the exact UTF-8 length of value, so bytes is as long as the encoded
        // output.
        var scratch = new ScratchSpan<byte>(GetByteCount(value), stackBuffer, out bytes);
        GetBytes(value, bytes);
        return scratch;
    }

    /// <inheritdoc cref="System.Text.Unicode.Utf8.FromUtf16"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationStatus FromUtf16(
        ReadOnlySpan<char> source,
        Span<byte> destination,
        out int charsRead,
        out int bytesWritten,
        bool replaceInvalidSequences = true, 
        bool isFinalBlock = true
        ) => System.Text.Unicode.Utf8.FromUtf16(source, destination, out charsRead, out bytesWritten, replaceInvalidSequences, isFinalBlock);

    /// <inheritdoc cref="System.Text.Unicode.Utf8.ToUtf16"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static OperationStatus ToUtf16(
        ReadOnlySpan<byte> source,
        Span<char> destination,
        out int bytesRead,
        out int charsWritten,
        bool replaceInvalidSequences = true, 
        bool isFinalBlock = true
        ) => System.Text.Unicode.Utf8.ToUtf16(source, destination, out bytesRead, out charsWritten, replaceInvalidSequences, isFinalBlock);

    /// <inheritdoc cref="System.Text.Unicode.Utf8.TryWrite(Span{byte},ref System.Text.Unicode.Utf8.TryWriteInterpolatedStringHandler,out int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryWrite(
        Span<byte> destination,
        [InterpolatedStringHandlerArgument("destination")]
        ref System.Text.Unicode.Utf8.TryWriteInterpolatedStringHandler handler,
        out int bytesWritten
        ) => System.Text.Unicode.Utf8.TryWrite(destination, ref handler, out bytesWritten);

    /// <inheritdoc cref="System.Text.Unicode.Utf8.TryWrite(Span{byte},IFormatProvider,ref System.Text.Unicode.Utf8.TryWriteInterpolatedStringHandler,out int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryWrite(
        Span<byte> destination,
        IFormatProvider? provider,
        [InterpolatedStringHandlerArgument("destination", "provider")]
        ref System.Text.Unicode.Utf8.TryWriteInterpolatedStringHandler handler,
        out int bytesWritten
        ) => System.Text.Unicode.Utf8.TryWrite(destination, provider, ref handler, out bytesWritten);

    /// <inheritdoc cref="System.Text.Unicode.Utf8.IsValid"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsValid(ReadOnlySpan<byte> value) => System.Text.Unicode.Utf8.IsValid(value);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(char[])"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetByteCount(char[] chars) => Encoding.UTF8.GetByteCount(chars, 0, chars.Length);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetByteCount(string str) => Encoding.UTF8.GetByteCount(str);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(char[],int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetByteCount(char[] chars, int index, int count) => Encoding.UTF8.GetByteCount(chars, index, count);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(string,int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetByteCount(string s, int index, int count) => Encoding.UTF8.GetByteCount(s, index, count);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(char*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe int GetByteCount(Ptr<char> chars, int count) => Encoding.UTF8.GetByteCount(chars, count);

    /// <inheritdoc cref="Encoding.UTF8.GetByteCount(ReadOnlySpan{char})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetByteCount(ReadOnlySpan<char> chars) => Encoding.UTF8.GetByteCount(chars);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(char[])"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte[] GetBytes(char[] chars) => Encoding.UTF8.GetBytes(chars);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(char[],int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte[] GetBytes(char[] chars, int index, int count) => Encoding.UTF8.GetBytes(chars, index, count);

    /// <inheritdoc cref="Encoding.GetBytes(char[],int,int,byte[],int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex) => Encoding.UTF8.GetBytes(chars, charIndex, charCount, bytes, byteIndex);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte[] GetBytes(string s) => Encoding.UTF8.GetBytes(s);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(string,int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static byte[] GetBytes(string s, int index, int count) => Encoding.UTF8.GetBytes(s, index, count);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(string,int,int,byte[],int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetBytes(string s, int charIndex, int charCount, byte[] bytes, int byteIndex) => Encoding.UTF8.GetBytes(s, charIndex, charCount, bytes, byteIndex);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(char*,int,byte*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe int GetBytes(Ptr<char> chars, int charCount, Ptr<byte> bytes, int byteCount) => Encoding.UTF8.GetBytes(chars, charCount, bytes, byteCount);

    /// <inheritdoc cref="Encoding.UTF8.GetBytes(ReadOnlySpan{char},Span{byte})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetBytes(ReadOnlySpan<char> chars, Span<byte> bytes) => Encoding.UTF8.GetBytes(chars, bytes);

    /// <inheritdoc cref="TryGetBytes(System.ReadOnlySpan{char},System.Span{byte},out int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetBytes(ReadOnlySpan<char> chars, Span<byte> bytes, out int bytesWritten)
    {
        // FromUtf16 runs with its defaults, replacement of invalid sequences on and final block
        // true, so lone surrogates become U+FFFD instead of failing. In that mode a status other
        // than Done means the destination was too small.
        if (FromUtf16(chars, bytes, out _, out bytesWritten) == OperationStatus.Done)
            return true;

        // On failure the count is reset to 0 even though destination may already hold a prefix of
        // the output, so callers cannot mistake a partial write for a result.
        bytesWritten = 0;
        return false;
    }

    /// <inheritdoc cref="Encoding.UTF8.GetCharCount(byte[])"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetCharCount(byte[] bytes) => Encoding.UTF8.GetCharCount(bytes, 0, bytes.Length);

    /// <inheritdoc cref="Encoding.UTF8.GetCharCount(byte[],int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetCharCount(byte[] bytes, int index, int count) => Encoding.UTF8.GetCharCount(bytes, index, count);

    /// <inheritdoc cref="Encoding.UTF8.GetCharCount(byte*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe int GetCharCount(Ptr<byte> bytes, int count) => Encoding.UTF8.GetCharCount(bytes, count);

    /// <inheritdoc cref="Encoding.UTF8.GetCharCount(ReadOnlySpan{byte})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetCharCount(ReadOnlySpan<byte> bytes) => Encoding.UTF8.GetCharCount(bytes);

    /// <inheritdoc cref="Encoding.UTF8.GetChars(byte[])"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static char[] GetChars(byte[] bytes) => Encoding.UTF8.GetChars(bytes);

    /// <inheritdoc cref="Encoding.UTF8.GetChars(byte[],int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static char[] GetChars(byte[] bytes, int index, int count) => Encoding.UTF8.GetChars(bytes, index, count);

    /// <inheritdoc cref="Encoding.UTF8.GetChars(byte[],int,int,char[],int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex) => Encoding.UTF8.GetChars(bytes, byteIndex, byteCount, chars, charIndex);

    /// <inheritdoc cref="Encoding.UTF8.GetChars(byte*,int,char*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe int GetChars(Ptr<byte> bytes, int byteCount, Ptr<char> chars, int charCount) => Encoding.UTF8.GetChars(bytes, byteCount, chars, charCount);

    /// <inheritdoc cref="Encoding.UTF8.GetChars(ReadOnlySpan{byte},Span{char})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetChars(ReadOnlySpan<byte> bytes, Span<char> chars) => Encoding.UTF8.GetChars(bytes, chars);

    /// <inheritdoc cref="TryGetChars(System.ReadOnlySpan{byte},System.Span{char},out int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool TryGetChars(ReadOnlySpan<byte> bytes, Span<char> chars, out int charsWritten)
    {
        // Mirror of TryGetBytes for decoding: with replacement on and the final block set, only a
        // destination too small stops ToUtf16 short of Done.
        if (ToUtf16(bytes, chars, out _, out charsWritten) == OperationStatus.Done)
            return true;

        // Any chars already written into chars are left there, but the reported count is 0.
        charsWritten = 0;
        return false;
    }

    /// <inheritdoc cref="Encoding.UTF8.GetString(byte*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe string GetString(Ptr<byte> bytes, int byteCount) => Encoding.UTF8.GetString(bytes, byteCount);
    
    /// <inheritdoc cref="Encoding.UTF8.GetString(byte*,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe string GetString(Ptr<byte> bytes) => Encoding.UTF8.GetString(bytes, GetByteCount(bytes));

    /// <inheritdoc cref="Encoding.UTF8.GetString(ReadOnlySpan{byte})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GetString(ReadOnlySpan<byte> bytes) => Encoding.UTF8.GetString(bytes);

    /// <inheritdoc cref="Encoding.UTF8.GetMaxByteCount"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetMaxByteCount(int charCount) => Encoding.UTF8.GetMaxByteCount(charCount);

    /// <inheritdoc cref="Encoding.UTF8.GetMaxCharCount"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetMaxCharCount(int byteCount) => Encoding.UTF8.GetMaxCharCount(byteCount);
    
    /// <inheritdoc cref="Encoding.UTF8.GetString(byte[])"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GetString(byte[] bytes) => Encoding.UTF8.GetString(bytes);

    /// <inheritdoc cref="Encoding.UTF8.GetString(byte[],int,int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static string GetString(byte[] bytes, int index, int count) => Encoding.UTF8.GetString(bytes, index, count);

    /// <inheritdoc cref="Ellatix.Strings.Utf8.TryFormat{T}(T,System.Span{byte},out int,System.ReadOnlySpan{char},System.IFormatProvider)"/>
    public static bool TryFormat<T>(T value, Span<byte> destination, out int elementsWritten, string? format = null, IFormatProvider? provider = null)
    {
        {
            // A custom formatter supplied by the provider takes priority over every type-specific
            // path; a null result means no such formatter applies and the type checks below run.
            var custom = TryFormat_ICustomFormatter(value, destination, out elementsWritten, format, provider);
            if (custom is { } b)
                return b;
        }

        // A null reference writes nothing and counts as success, so later branches may assume
        // value is not null.
        if (!typeof(T).IsValueType && value == null!)
        {
            elementsWritten = 0;
            return true;
        }

        // Each typeof(T) comparison is a constant for a given value type T, so the JIT keeps only
        // the matching branch, and Unsafe.As reinterprets value as that type without boxing.
        if (typeof(T) == typeof(string))
            return TryAppend(Unsafe.As<T, string>(ref value).AsSpan(), destination, out elementsWritten);

        // Enums go to EnumUtf8Ex.TryFormatUnconstrained, which is given the format but not the
        // provider.
        if (typeof(T).IsEnum)
            return EnumUtf8Ex.TryFormatUnconstrained(value, destination, out elementsWritten, format);

        // bool has no UTF-8 TryFormat of its own with these arguments, so this resolves to the
        // extension overload below, which ignores provider and maps format through
        // ParseBoolFormat.
        if (typeof(T) == typeof(bool))
            return Unsafe.As<T, bool>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        // This resolves to the char extension overload below, which ignores both format and
        // provider and simply encodes the one char.
        if (typeof(T) == typeof(char))
            return Unsafe.As<T, char>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        // From here through TimeOnly each type writes UTF-8 through its own TryFormat with format
        // and provider; a null format string converts to an empty span, which means the type's
        // default format.
        if (typeof(T) == typeof(byte))
            return Unsafe.As<T, byte>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(sbyte))
            return Unsafe.As<T, sbyte>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(short))
            return Unsafe.As<T, short>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(ushort))
            return Unsafe.As<T, ushort>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(int))
            return Unsafe.As<T, int>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(uint))
            return Unsafe.As<T, uint>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(long))
            return Unsafe.As<T, long>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(ulong))
            return Unsafe.As<T, ulong>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(nint))
            return Unsafe.As<T, nint>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(nuint))
            return Unsafe.As<T, nuint>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(Int128))
            return Unsafe.As<T, Int128>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(UInt128))
            return Unsafe.As<T, UInt128>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(Half))
            return Unsafe.As<T, Half>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(float))
            return Unsafe.As<T, float>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(double))
            return Unsafe.As<T, double>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(decimal))
            return Unsafe.As<T, decimal>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(DateTime))
            return Unsafe.As<T, DateTime>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(DateTimeOffset))
            return Unsafe.As<T, DateTimeOffset>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(TimeSpan))
            return Unsafe.As<T, TimeSpan>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(DateOnly))
            return Unsafe.As<T, DateOnly>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(TimeOnly))
            return Unsafe.As<T, TimeOnly>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        // Guid's UTF-8 TryFormat takes a format but no provider, so the provider is dropped here.
        if (typeof(T) == typeof(Guid))
            return Unsafe.As<T, Guid>(ref value).TryFormat(destination, out elementsWritten, format);

        // Bool8 and Bool32 are formatted through their own TryFormat overloads, which get both
        // format and provider.
        if (typeof(T) == typeof(Bool8))
            return Unsafe.As<T, Bool8>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        if (typeof(T) == typeof(Bool32))
            return Unsafe.As<T, Bool32>(ref value).TryFormat(destination, out elementsWritten, format, provider);

        // Any other type that writes UTF-8 directly is used as is, without going through UTF-16.
        if (value is IUtf8SpanFormattable)
            return ((IUtf8SpanFormattable)value).TryFormat(destination, out elementsWritten, format, provider);

        // Types that only format to UTF-16 spans are formatted into a char buffer first and then
        // encoded.
        if (value is ISpanFormattable)
            return TryFormat_ISpanFormattable(value, destination, out elementsWritten, format, provider);

        // Last resort: IFormattable gets the format and provider, anything else uses plain
        // ToString, and a null ToString result becomes an empty string so the encoder always gets
        // a string.
        var str = value is IFormattable
            ? ((IFormattable)value).ToString(format, provider)
            : value.ToString() ?? string.Empty;

        // The string is encoded in one call, so a destination that is too small fails the whole
        // write with elementsWritten set to 0.
        return TryAppend(str.AsSpan(), destination, out elementsWritten);
    }
    
    /// <summary>
    /// Every text path in TryFormat ends here, so the rule of reporting 0 written bytes on failure
    /// holds for all of them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static private bool TryAppend(scoped ReadOnlySpan<char> value, Span<byte> destination, out int elementsWritten) => TryGetBytes(value, destination, out elementsWritten);

    /// <summary>
    /// Returns null when the provider has no custom formatter, true or false when one handled the
    /// value. The exact-type test skips a plain CultureInfo, while a class derived from CultureInfo
    /// is still asked for an ICustomFormatter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static private bool? TryFormat_ICustomFormatter<T>(
        T value,
        Span<byte> destination,
        out int elementsWritten,
        string? format,
        IFormatProvider? provider) 
    {
        if (provider is not null
            && provider.GetType() != typeof(CultureInfo)
            && (ICustomFormatter?)provider.GetFormat(typeof(ICustomFormatter)) is { } formatter)
        {
            // The formatter receives the value boxed as object along with the original format
            // string and provider.
            var result = formatter.Format(format, value, provider);
            // A non-null result is encoded, and its success depends only on whether the bytes fit
            // in destination.
            if (result is not null)
            {
                return TryAppend(result, destination, out elementsWritten);
            }

            // A formatter that returns null counts as having written an empty result, so the
            // type-based formatting is not tried.
            elementsWritten = 0;
            return true;
        }

        // elementsWritten must be assigned even on the null path; the caller ignores it there and
        // sets it again.
        elementsWritten = 0;
        return null;
    }

    /// <summary>
    /// Most values fit in 256 chars, so the first attempt uses a stack buffer and needs no pool
    /// rent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static private bool TryFormat_ISpanFormattable<T>(
         [NotNull] T value,
         Span<byte> destination,
         out int elementsWritten,
         ReadOnlySpan<char> format,
         IFormatProvider? provider
     )
    {
        // The 256 chars live on the stack of this method and are gone once it returns, so only the
        // slice passed to TryAppend below is read.
        Span<char> chars = stackalloc char[256];
        if (!((ISpanFormattable)value).TryFormat(chars, out var charsLength, format, provider))
        {
            // Failure here means the text did not fit in 256 chars; the slow path starts from that
            // length and doubles it, so its first rent asks for 512.
            return TryFormat_ISpanFormattable_Slow(value, chars.Length, destination, out elementsWritten, format, provider);
        }

        // Only the charsLength chars actually produced are encoded, not the whole 256-char buffer.
        return TryAppend(chars[..charsLength], destination, out elementsWritten);
    }

    /// <summary>
    /// Retries formatting into ever larger pooled arrays until the value fits; the loop ends only
    /// by returning the encoded result or by an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool TryFormat_ISpanFormattable_Slow<T>(
        T value,
        int length,
        Span<byte> destination,
        out int elementsWritten,
        ReadOnlySpan<char> format,
        IFormatProvider? provider
        )
    {
        while (true)
        {
            // Doubling runs 256, 512, 1024 and so on; for very large lengths the product overflows
            // to a negative number.
            var newLength = length * 2;
            // The uint cast turns an overflowed negative length into a huge value, so both
            // overflow and a plain result above Array.MaxLength land in the cap.
            if ((uint)newLength > Array.MaxLength)
                newLength = length == Array.MaxLength ? Array.MaxLength + 1 : Array.MaxLength;
            length = newLength;
            // The pool can hand back an array longer than requested, and TryFormat is allowed to
            // use all of it.
            var chars = ArrayPool<char>.Shared.Rent(length);
            try
            {
                // Once the chars fit, the encoding result is returned as is; a destination too
                // small for the UTF-8 bytes gives false without any further growing.
                if (((ISpanFormattable)value!).TryFormat(chars, out var charsLength, format, provider))
                    return Utf8.TryAppend(chars.AsSpan(0, charsLength), destination, out elementsWritten);
            }
            finally
            {
                // The finally returns the array on success, on a failed attempt before the next
                // doubling, and on an exception; it is returned without clearing, so formatted
                // text may stay in the pool.
                ArrayPool<char>.Shared.Return(chars);
            }
        }
    }
    
    /// <summary>
    /// Only an empty format and the symbols 'G' and 'l' are kept; anything else, including text
    /// StandardFormat cannot parse, becomes default. For example "l" stays 'l' and true is written
    /// as "true", while "X" becomes default, which Utf8Formatter writes like 'G' as "True".
    /// </summary>
    internal static StandardFormat ParseBoolFormat(ReadOnlySpan<char> format)
    {
        // An empty format parses as the default StandardFormat, whose Symbol is '\0', so it passes
        // this check too.
        if (StandardFormat.TryParse(format, out var result)
            && result.Symbol is '\0' or 'G' or 'l')
        {
            return result;
        }
        return default;
    }
    
    /// <inheritdoc cref="Utf8Formatter.TryFormat(bool, Span{byte}, out int, StandardFormat)"/>
    public static bool TryFormat(this bool value, Span<byte> destination, out int elementsWritten, ReadOnlySpan<char> format = default, IFormatProvider? provider = default)
    {
        // The provider is ignored, so culture has no effect on the written text.
        return Utf8Formatter.TryFormat(value, destination, out elementsWritten, ParseBoolFormat(format));
    }

    /// <inheritdoc cref="Utf8Formatter.TryFormat(char, Span{byte}, out int, StandardFormat)"/>
    public static bool TryFormat(this char value, Span<byte> destination, out int elementsWritten, ReadOnlySpan<char> format = default, IFormatProvider? provider = default)
    {
        // The span covers the parameter itself, so exactly one char is encoded: 'A' gives 1 byte,
        // 'é' gives 2, and a lone surrogate becomes the 3-byte replacement character.
        return TryGetBytes(new ReadOnlySpan<char>(value), destination, out elementsWritten);
    }
    
    /// <summary>
    /// Path helpers for UTF8.
    /// </summary>
    public static partial class Path
    {
        /// <summary>
        /// The character used to separate directories in a path.
        /// </summary>
        public static readonly byte DirectorySeparatorChar = (byte)System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// An alternative character used to separate directories in a path.
        /// </summary>
        public static readonly byte AltDirectorySeparatorChar = (byte)System.IO.Path.AltDirectorySeparatorChar;

        /// <summary>
        /// The character used to separate drive specifications in a path.
        /// </summary>
        public static readonly byte VolumeSeparatorChar = (byte)System.IO.Path.VolumeSeparatorChar;

        /// <summary>
        /// The character used to separate multiple paths in environment variables.
        /// </summary>
        public static readonly byte PathSeparator = (byte)System.IO.Path.PathSeparator;

        /// <summary>
        /// Changes or adds an extension to the specified path.
        /// </summary>
        /// <param name="path">The path to change the extension of.</param>
        /// <param name="extension">The new extension.</param>
        /// <returns>The modified path with the new extension.</returns>
        public static unsafe String8 ChangeExtension(ReadOnlySpan<byte> path, ReadOnlySpan<byte> @extension)
        {
            // An empty path gives an empty result even when an extension is supplied, so nothing
            // is added to nothing.
            if (path.IsEmpty)
            {
                return String8.Empty;
            }

            // length starts as the full path length and is cut back only when the scan below finds
            // a dot in the last segment.
            var length = path.Length;
            if (length == 0)
            {
                return String8.Empty;
            }

            // Find the length of the extension (or the end of the path if no extension exists).
            for (var i = path.Length - 1; i >= 0; i--)
            {
                // The scan runs backwards through the last segment only: a dot sets length to its
                // index, and a separator ends the search, so dots in directory names are never
                // taken. For "a/b.txt" length becomes 3; for "dir.x/file" it stays 10.
                var c = path[i];
                // A trailing dot counts too, so "a." has length 1 and the dot is dropped before
                // the new extension goes on.
                if (c == '.')
                {
                    length = i;
                    break;
                }

                // Both the primary and the alternate separator end the segment, through
                // IsDirectorySeparator.
                if (IsDirectorySeparator(c))
                {
                    break;
                }
            }

            // Remove the extension from the path.
            var pathWithoutExtension = path[0..length];

            // An empty extension strips the old one together with its dot: "a/b.txt" gives "a/b".
            if (extension.IsEmpty)
            {
                return new String8(pathWithoutExtension);
            }

            // If we need to add a dot, check if the extension already starts with a dot.
            var extensionStart = extension[0] == '.';
            // The dot is counted only when the extension does not bring its own: "a/b.txt" with
            // "md" gives 3 + 2 + 1 = 6 bytes, "a/b.md", and with ".md" it gives 3 + 3 = 6 as well.
            var newLength = length + (extensionStart
                ? extension.Length
                : extension.Length + 1);

            // A new array holds the result, so the returned String8 does not point into the
            // caller's path span.
            var utf8 = new byte[newLength];
            pathWithoutExtension.CopyTo(utf8);
            // The array is pinned for the span view built over it; the span covers exactly
            // newLength bytes.
            fixed (byte* p = utf8)
            {
                var span = new Span<byte>(p, utf8.Length);
                if (extensionStart)
                {
                    // An extension that starts with a dot is copied straight after the base, so
                    // its own dot is the separator.
                    extension.CopyTo(span[length..]);
                }
                else
                {
                    // Otherwise a dot is written at index length and the extension follows one
                    // byte later.
                    span[length] = (byte)'.';
                    extension.CopyTo(span[(length + 1)..]);
                }
            }

            return new String8(utf8);
        }

        /// <summary>
        /// Checks if the file or directory represented by the given path exists.
        /// </summary>
        /// <param name="path">The path to check.</param>
        /// <returns>True if the file or directory exists; otherwise, false.</returns>
        public static bool Exists(ReadOnlySpan<byte> path)
        {
            // An empty path is reported as not existing without decoding it or asking the file
            // system.
            if (path.Length == 0)
            {
                return false;
            }

            // The bytes are decoded to a UTF-16 string first, because System.IO.Path.Exists takes
            // a string; it reports files and directories alike.
            return System.IO.Path.Exists(path.ToString16());
        }

        /// <summary>
        /// Gets the file name and extension, the part after the last directory separator.
        /// </summary>
        /// <param name="path">The path to get the file name from.</param>
        /// <returns>The file name; empty when the path ends in a separator.</returns>
        public static ReadOnlySpan<byte> GetFileName(ReadOnlySpan<byte> path)
        {
            // Walks back to the last separator of either kind. "a/b/c.txt" gives "c.txt", and
            // "a/b/" gives an empty span.
            for (var i = path.Length - 1; i >= 0; i--)
            {
                if (IsDirectorySeparator(path[i]))
                {
                    // The result is a slice of the input, so it stays valid only as long as the
                    // caller's memory does.
                    return path[(i + 1)..];
                }
            }

            // With no separator at all, the whole path is the file name.
            return path;
        }

        /// <summary>
        ///     Gets the file name, without the extension, from the specified path.
        /// </summary>
        /// <param name="path">The path to get the file name from.</param>
        /// <returns>The file name, without the extension, from the specified path.</returns>
        public static ReadOnlySpan<byte> GetFileNameWithoutExtension(ReadOnlySpan<byte> path)
        {
            // Only the file-name part is searched for a dot, so a dot in a directory name cannot
            // cut the result.
            var fileName = GetFileName(path);
            var lastDotIndex = fileName.LastIndexOf((byte)'.');
            // Only the last dot is removed: "archive.tar.gz" gives "archive.tar", ".bashrc" gives
            // an empty span because its dot is at index 0, and a name with no dot comes back
            // unchanged.
            return lastDotIndex < 0 ? fileName : fileName[..lastDotIndex];
        }

        /// <summary>
        /// Gets the extension from the specified path.
        /// </summary>
        /// <param name="path">The path to get the extension from.</param>
        /// <returns>The extension from the specified path, including the dot.</returns>
        public static ReadOnlySpan<byte> GetExtension(ReadOnlySpan<byte> path)
        {
            var length = path.Length;

            // As in ChangeExtension, the backward scan looks only at the last segment and stops at
            // the first separator it meets.
            for (var i = length - 1; i >= 0; i--)
            {
                var c = path[i];
                if (c == '.')
                {
                    // A dot in the last position means no extension, so "b." gives an empty span
                    // instead of ".".
                    if (i == length - 1)
                    {
                        return ReadOnlySpan<byte>.Empty;
                    }

                    // The slice starts at the dot, so "a/b.txt" gives ".txt" with the dot
                    // included.
                    return path.Slice(i, length - i);
                }
                if (IsDirectorySeparator(c))
                {
                    // A separator before any dot means the file name has none; "dir.x/file" gives
                    // an empty span.
                    break;
                }
            }

            return ReadOnlySpan<byte>.Empty;
        }

        /// <summary>
        /// Determines whether the specified path has an extension.
        /// </summary>
        /// <param name="path">The path to check for an extension.</param>
        /// <returns>True if the path has an extension; otherwise, false.</returns>
        public static bool HasExtension(ReadOnlySpan<byte> path)
        {
            // Uses the same rule as GetExtension, so this is true exactly when GetExtension would
            // return a non-empty span.
            for (var i = path.Length - 1; i >= 0; i--)
            {
                var c = path[i];
                if (c == '.')
                {
                    // A dot is an extension only when at least one byte follows it, so "a.txt" is
                    // true and "a." is false.
                    return i != path.Length - 1;
                }

                if (IsDirectorySeparator(c))
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Tries to join two paths.
        /// </summary>
        /// <param name="path1">Path 1.</param>
        /// <param name="path2">Path 2.</param>
        /// <param name="destination">The destination span.</param>
        /// <param name="charsWritten">The amount of characters written.</param>
        /// <returns>True if the join was successful; otherwise, false.</returns>
        public static bool TryJoin(
            ReadOnlySpan<byte> path1,
            ReadOnlySpan<byte> path2,
            Span<byte> destination,
            out int charsWritten)
        {
            // charsWritten is set up front so every early false return reports 0.
            charsWritten = 0;

            // An empty part adds no separator, so "a" + "" gives "a" and "" + "" gives "".
            if (path1.IsEmpty && path2.IsEmpty)
            {
                return true;
            }

            // With one side empty the other is copied unchanged, so no separator is added or
            // removed.
            if (path1.IsEmpty || path2.IsEmpty)
            {
                var path = path1.IsEmpty ? path2 : path1;
                // TryCopyTo writes nothing when the destination is too short, so a false return
                // leaves destination untouched.
                if (!path.TryCopyTo(destination))
                {
                    return false;
                }

                charsWritten = path.Length;
                return true;
            }

            // A separator is inserted only when neither side has one at the junction, so "a/" + "b"
            // and "a" + "/b" both give "a/b".
            var needsSeparator = !EndsInDirectorySeparator(path1) && !StartsWithDirectorySeparator(path2);
            // "a" and "b" need 1 + 1 + 1 = 3 bytes for "a/b"; "a/" and "/b" need no added byte,
            // and both existing separators are kept, giving "a//b".
            var length = path1.Length + path2.Length + (needsSeparator ? 1 : 0);
            // The full length is checked before any byte is written, so a false return never
            // leaves a partial join behind.
            if (destination.Length < length)
            {
                return false;
            }

            path1.CopyTo(destination);
            if (needsSeparator)
            {
                // The inserted separator is always the platform's primary one, even when the paths
                // themselves use the alternate separator.
                destination[path1.Length] = DirectorySeparatorChar;
            }

            // path2 is placed at the end of the computed length, which is right after path1 plus
            // the separator when one was added.
            path2.CopyTo(destination[(length - path2.Length)..]);
            charsWritten = length;
            return true;
        }

        /// <summary>
        /// Tries to join three paths.
        /// </summary>
        /// <param name="path1">Path 1.</param>
        /// <param name="path2">Path 2.</param>
        /// <param name="path3">Path 3.</param>
        /// <param name="destination">The destination span.</param>
        /// <param name="charsWritten">The amount of characters written.</param>
        /// <returns>True if the join was successful; otherwise, false.</returns>
        public static bool TryJoin(
            ReadOnlySpan<byte> path1,
            ReadOnlySpan<byte> path2,
            ReadOnlySpan<byte> path3,
            Span<byte> destination,
            out int charsWritten)
        {
            // Reported as 0 on every false return, as in the two-part overload.
            charsWritten = 0;

            if (path1.IsEmpty && path2.IsEmpty && path3.IsEmpty)
            {
                return true;
            }

            // Any single empty part is dropped and the remaining two go to the two-part join, so
            // an empty part never adds a separator.
            if (path1.IsEmpty)
            {
                return TryJoin(path2, path3, destination, out charsWritten);
            }

            if (path2.IsEmpty)
            {
                return TryJoin(path1, path3, destination, out charsWritten);
            }

            if (path3.IsEmpty)
            {
                return TryJoin(path1, path2, destination, out charsWritten);
            }

            // pathLength counts the separators to insert, at most two, one at each junction.
            var pathLength = 0;
            if (!EndsInDirectorySeparator(path1) && !StartsWithDirectorySeparator(path2))
            {
                pathLength++;
            }

            // The second junction is decided by the same rule as the first: a separator only when
            // neither side already has one there.
            var path3NeedsSeperator = !EndsInDirectorySeparator(path2) && !StartsWithDirectorySeparator(path3);
            if (path3NeedsSeperator)
            {
                pathLength++;
            }

            // "a", "b/" and "c" need 1 + 2 + 1 + 1 = 5 bytes and give "a/b/c", with no separator
            // added before "c".
            var length = path1.Length + path2.Length + path3.Length + pathLength;
            // Checking the full three-part length here guarantees the inner two-part join below
            // fits and cannot stop halfway.
            if (destination.Length < length)
            {
                return false;
            }

            // The inner join writes path1 and path2 and sets charsWritten to their joined length,
            // which is where the rest continues.
            var result = TryJoin(path1, path2, destination, out charsWritten);
            if (path3NeedsSeperator)
            {
                // The second separator goes right after path2, again the platform's primary
                // separator.
                destination[charsWritten++] = DirectorySeparatorChar;
            }

            // path3 fills the rest, and charsWritten ends equal to the length checked above.
            path3.CopyTo(destination[charsWritten..]);
            charsWritten += path3.Length;
            return true;
        }

        /// <summary>
        /// Combines multiple paths.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <returns>The combined path.</returns>
        public static String8 Combine(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Combine(a.ToString16(), b.ToString16())));

        /// <summary>
        /// Combines multiple paths.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <param name="c">Path c.</param>
        /// <returns>The combined path.</returns>
        public static String8 Combine(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b, ReadOnlySpan<byte> c) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Combine(a.ToString16(), b.ToString16(), c.ToString16())));

        /// <summary>
        /// Combines multiple paths.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <param name="c">Path c.</param>
        /// <param name="d">Path d.</param>
        /// <returns>The combined path.</returns>
        public static String8 Combine(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b, ReadOnlySpan<byte> c, ReadOnlySpan<byte> d) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Combine(a.ToString16(), b.ToString16(), c.ToString16(), d.ToString16())));

        /// <summary>
        /// Joins multiple paths together.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <returns>The joined path.</returns>
        public static String8 Join(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Join(a.ToString16(), b.ToString16())));

        /// <summary>
        /// Joins multiple paths together.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <param name="c">Path c.</param>
        /// <returns>The joined path.</returns>
        public static String8 Join(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b, ReadOnlySpan<byte> c) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Join(a.ToString16(), b.ToString16(), c.ToString16())));

        /// <summary>
        /// Joins multiple paths together.
        /// </summary>
        /// <param name="a">Path a.</param>
        /// <param name="b">Path b.</param>
        /// <param name="c">Path c.</param>
        /// <param name="d">Path d.</param>
        /// <returns>The joined path.</returns>
        public static String8 Join(ReadOnlySpan<byte> a, ReadOnlySpan<byte> b, ReadOnlySpan<byte> c, ReadOnlySpan<byte> d) =>
            String8.Move(Utf8.GetBytes(System.IO.Path.Join(a.ToString16(), b.ToString16(), c.ToString16(), d.ToString16())));

        /// <summary>
        /// Gets the relative path from relativeTo to path.
        /// </summary>
        /// <param name="relativeTo">The base path.</param>
        /// <param name="path">The path to make relative.</param>
        /// <returns>The relative path.</returns>
        public static String8 GetRelativePath(ReadOnlySpan<byte> relativeTo, ReadOnlySpan<byte> path) => 
            String8.Move(Utf8.GetBytes(System.IO.Path.GetRelativePath(relativeTo.ToString16(), path.ToString16())));

        /// <summary>
        /// The separators are stored as bytes cast from chars, so this is a plain byte comparison;
        /// where both separators are the same character, the two tests match the same byte.
        /// </summary>
        private static bool IsDirectorySeparator(byte c)
        {
            return c == DirectorySeparatorChar || c == AltDirectorySeparatorChar;
        }

        private static bool StartsWithDirectorySeparator(ReadOnlySpan<byte> path)
        {
            // An empty path has no first byte, so it never starts with a separator.
            return path.Length > 0 && IsDirectorySeparator(path[0]);
        }

        private static bool EndsInDirectorySeparator(ReadOnlySpan<byte> path)
        {
            // path[^1] is the last byte, and an empty path is never treated as ending in a
            // separator.
            return path.Length > 0 && IsDirectorySeparator(path[^1]);
        }
    }
}
