/*
 * Builds a debugger view of a byte sequence: the span and pointer constructors chain into the
 * read-only span constructor, which stores a guessed kind, a decoded string and a copy of the
 * bytes. GetInfo decides what is shown, and it decodes only spans of at most 128 bytes that are
 * valid UTF-8. GuessKind labels decoded text by its widest character. The static DebuggerDisplay
 * helpers reuse GetInfo for a one-line summary and prefix text that holds control characters.
 */
using Ellatix.Pointers;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Ellatix.Strings;

internal sealed class ByteSpanDebugView
{
    private const int maxDisplayedStringLength = 128;

    /// <summary>
    /// RootHidden, here and on Items, makes the debugger show the contents of the field instead of
    /// the field itself, so Kind and each byte appear directly in the view.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public readonly KindContainer AKind;
    public readonly string AsUtf8String;
    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public readonly byte[] Items;

    public ByteSpanDebugView(ReadOnlySpan<byte> value)
    {
        (Kind kind, AsUtf8String) = GetInfo(value);
        AKind = new KindContainer(kind);
        Items = value.ToArray();
    }

    public ByteSpanDebugView(Span<byte> span) : this((ReadOnlySpan<byte>)span)
    {

    }

    public ByteSpanDebugView(Ptr<byte> ptr) : this(Utf8.GetNullTerminatedSpan(ptr))
    {

    }

    /// <summary>
    /// Any control character, such as a tab or newline, returns BinaryMaybe at once. Otherwise 'é'
    /// (233) gives Ansi, '€' (8364) gives Unicode, and an empty span gives Ascii.
    /// </summary>
    private static Kind GuessKind(ReadOnlySpan<char> span)
    {
        int maxChar = 0;
        foreach (char c in span)
        {
            if (char.IsControl(c))
                return Kind.BinaryMaybe;

            maxChar = Math.Max(maxChar, c);
        }

        if (maxChar >= 256)
        {
            return Kind.Unicode;
        }

        if (maxChar >= 128)
        {
            return Kind.Ansi;
        }

        return Kind.Ascii;
    }

    private static (Kind kind, string str) GetInfo(ReadOnlySpan<byte> value)
    {
        if (value.Length > maxDisplayedStringLength)
        {
            return (Kind.NotEvaluated, $"<Too big, string evaluation disabled (length {value.Length}, max {maxDisplayedStringLength})>");
        }

        if (!Utf8.IsValid(value))
        {
            return (Kind.Binary, "<Binary>");
        }

        string str = Utf8.GetString(value);
        Kind kind = GuessKind(str.AsSpan());
        return (kind, str);
    }

    public record struct KindContainer(Kind Kind);

    public enum Kind : int
    {
        NotEvaluated = 0,
        Binary = 1,
        BinaryMaybe = 2,
        Ascii = 3,
        Ansi = 4,
        Unicode = 5
    }

    private static string DebuggerDisplayInternal(ReadOnlySpan<byte> value)
    {
        (Kind kind, string str) = GetInfo(value);

        if (kind == Kind.BinaryMaybe)
            return "<Binary?> " + str;

        return str;
    }

    private static string DebuggerDisplay<T>(ReadOnlySpan<T> value)
    {
        ReadOnlySpan<byte> byteSpan = Unsafe.As<ReadOnlySpan<T>, ReadOnlySpan<byte>>(ref value);
        return DebuggerDisplayInternal(byteSpan);
    }

    public static string DebuggerDisplay<T>(Ptr<T> value)
        where T : unmanaged
    {
        ReadOnlySpan<byte> nullTerminatedSpan = Utf8.GetNullTerminatedSpan(value.Cast<byte>());
        return DebuggerDisplay(nullTerminatedSpan);
    }
}
