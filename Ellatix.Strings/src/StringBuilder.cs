/*
 * Builds text in a growable array of TChar elements, read as UTF-8 when TChar is byte and as
 * UTF-16 otherwise, and keeps one slot past the capacity for a zero terminator. Each Append asks
 * GetSpan for free room, lets Utf<TChar> format or convert into it, optionally aligns, and only
 * then calls Advance, so elements count as written only after Advance. The Try variants never grow
 * and put the position back on failure. The interpolated-string handler writes every segment
 * straight into the builder, and nested handlers realign their own segment in place. A pool hands
 * out builders and drops ones that grew large.
 */
using System.Buffers;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;
using Ellatix.Collections;
using Ellatix.Collections.Experimental;
using CommunityToolkit.HighPerformance;
using CommunityToolkit.HighPerformance.Buffers;
using Microsoft.Extensions.ObjectPool;

namespace Ellatix.Strings;

public partial class StringBuilder<TChar> : IUtf8SpanFormattable, ISpanFormattable where TChar : unmanaged, IBinaryInteger<TChar>
{
    #region Fields

    /// <summary>
    /// Holds Capacity + 1 elements; FreeSpan never hands out the last slot, which only ever
    /// receives the zero that MoveTo writes when the builder is full.
    /// </summary>
    private TChar[] _storage;
    /// <summary>
    /// Upper bound on Capacity; GrowBy checks it before any resize and Resize clamps to it.
    /// </summary>
    public readonly int MaxCapacity;
    /// <summary>
    /// Count of written elements; after every MoveTo, _storage[_position] holds a zero.
    /// </summary>
    private int _position;
    /// <summary>
    /// Written by AppendLine and TryAppendLine; ResetToDefault restores it so a pooled builder does
    /// not keep a previous caller's setting.
    /// </summary>
    public string NewLine = Environment.NewLine;

    #endregion

    #region Constructor

    /// <summary>
    /// Zero or negative capacity throws; maxCapacity must lie between capacity and
    /// ArrayMaxUsableLength, which keeps capacity + 1 within the array size limit.
    /// </summary>
    public StringBuilder(int capacity = 64, int maxCapacity = StringBuilderUtility.ArrayMaxUsableLength)
    {
        if (capacity <= 0) throw new ArgumentOutOfRangeException(nameof(capacity), "Capacity must be positive.");
        if (maxCapacity < capacity)
        {
            throw new ArgumentException("Max capacity cannot be less than capacity.", nameof(maxCapacity));
        }

        if (maxCapacity > StringBuilderUtility.ArrayMaxUsableLength)
        {
            throw new ArgumentException("Max capacity cannot exceed (Array.MaxLength - 1).", nameof(maxCapacity));
        }

        // One extra element for the terminator: capacity 64 allocates 65.
        _storage = new TChar[capacity + 1];
        MaxCapacity = maxCapacity;
    }

    #endregion

    #region Methods

    /// <summary>
    /// The pool policy calls this before a builder is retained: it empties the builder and restores
    /// the default NewLine.
    /// </summary>
    internal void ResetToDefault()
    {
        Clear();
        NewLine = Environment.NewLine;
    }

    public int Capacity => _storage.Length - 1;

    /// <summary>
    /// Clamps the doubled request to MaxCapacity and adds the terminator slot; Array.Resize copies
    /// the old elements, including formatted but not yet advanced ones in the free span, so a retry
    /// keeps them.
    /// </summary>
    private void Resize(long newCapacity) => Array.Resize(ref _storage, (int)Math.Min(newCapacity, MaxCapacity) + 1);

    /// <summary>
    /// Doubles Capacity until position plus appendCount fits, using long so the doubling cannot
    /// overflow int. Example: Capacity 64, position 60, appendCount 10 gives required 70, one
    /// doubling to 128, and an array of 129. With MaxCapacity 100 the array is 101 instead, which
    /// is still enough because required was checked against MaxCapacity first.
    /// </summary>
    private void GrowBy(int appendCount)
    {
        var required = (long)_position + appendCount;
        if (required > MaxCapacity)
        {
            throw new ArgumentOutOfRangeException(nameof(MaxCapacity), "Cannot grow beyond MaxCapacity.");
        }

        long newCapacity = Capacity;
        do
        {
            newCapacity *= 2;
        } while (newCapacity < required);

        Resize(newCapacity);
    }

    /// <summary>
    /// Room for writing, from the position up to but excluding the terminator slot.
    /// </summary>
    private Span<TChar> FreeSpan => _storage.AsSpan(_position..^1);

    public ReadOnlySpan<TChar> WrittenSpan
    {
        get
        {
            return _storage.AsSpan(.._position);
        }
    }

    public int Position
    {
        get => _position;
        set
        {
            // The unsigned comparison also rejects negatives: -1 becomes 4294967295, which exceeds
            // any position.
            if ((uint)value > (uint)_position)
            {
                throw new ArgumentOutOfRangeException(nameof(value), "Position can only be rewound; use Advance to move forward.");
            }

            MoveTo(value);
        }
    }

    /// <summary>
    /// Same value as Position; its setter only rewinds, through the Position setter.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Length
    {
        get => _position;
        set => Position = value;
    }

    /// <summary>
    /// Rewinds to checkpoint and rewrites the terminator there, returning false so Try methods can
    /// return the result directly.
    /// </summary>
    private bool Fail(int checkpoint)
    {
        MoveTo(checkpoint);
        return false;
    }

    /// <summary>
    /// For a failed write that never advanced: the position stays, and the terminator that the
    /// write may have overwritten is put back.
    /// </summary>
    private bool Fail() => Fail(_position);

    /// <summary>
    /// Sets the position and writes a zero there, in the reserved slot when the builder is full,
    /// so the content is always zero-terminated.
    /// </summary>
    private void MoveTo(int position)
    {
        _position = position;
        _storage[position] = TChar.Zero;
    }

    /// <summary>
    /// Only moves forward within the free span, after the elements have been written; MoveTo then
    /// terminates after them.
    /// </summary>
    public void Advance(int count)
    {
        if (count < 0 || count > FreeSpan.Length) throw new ArgumentOutOfRangeException(nameof(count));
        MoveTo(_position + count);
    }

    public void Clear() => MoveTo(0);

    /// <summary>
    /// Returns the whole free span, growing it first if it is smaller than sizeHint. A hint of 0
    /// still asks for one element, so a full builder grows. Throws through GrowBy when MaxCapacity
    /// would be exceeded.
    /// </summary>
    private Span<TChar> GetSpan(int sizeHint)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(sizeHint);
        int requested = Math.Max(sizeHint, 1);
        if (requested > FreeSpan.Length)
        {
            GrowBy(requested);
        }

        return FreeSpan;
    }

    /// <summary>
    /// Never grows: it reports whether the free span already holds the larger of the content size
    /// and the alignment width, and hands the span out either way.
    /// </summary>
    private bool TryGetSpan(int contentSizeHint, int alignment, out Span<TChar> destination)
    {
        int requested = Math.Max(contentSizeHint, Math.Abs(alignment));
        destination = FreeSpan;
        return destination.Length >= requested;
    }

    [Obsolete("Allocates. Use WrittenSpan for zero-alloc, or WrittenSpan.ToString16() if you truly want a string.")]
    public override string ToString() => WrittenSpan.ToString16<TChar>();

    /// <summary>
    /// Format and provider are ignored; the whole written content is returned.
    /// </summary>
    string IFormattable.ToString(string? format, IFormatProvider? formatProvider) => WrittenSpan.ToString16<TChar>();

    /// <summary>
    /// Format and provider are ignored; conversion of the written elements into the destination is
    /// left to Utf&lt;char&gt;.
    /// </summary>
    bool ISpanFormattable.TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => Utf<char>.TryGetElements(WrittenSpan, destination, out charsWritten);

    bool IUtf8SpanFormattable.TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => Utf<byte>.TryGetElements(WrittenSpan, destination, out bytesWritten);

    #endregion

    #region Append

    /// <summary>
    /// Uses the magnitude of alignment, so either sign reserves the full width.
    /// </summary>
    private Span<TChar> GetSpan(int contentSizeHint, int alignment)
        => GetSpan(Math.Max(contentSizeHint, Math.Abs(alignment)));

    /// <summary>
    /// Each failed TryAlign retries with a span one element larger than the one just tried, growing
    /// the builder as needed. Elements already in the span survive the growth because Resize copies
    /// them.
    /// </summary>
    private void Align(Span<TChar> destination, ref int elementsWritten, int alignment)
    {
        if (alignment == 0)
        {
            return;
        }

        while (!Utf<TChar>.TryAlign(destination, ref elementsWritten, alignment))
        {
            destination = GetSpan(destination.Length + 1);
        }
    }

    /// <summary>
    /// Realigns the elements written from start up to the position. It counts them, then rewinds
    /// _position directly rather than through MoveTo so that no terminator overwrites them, then
    /// aligns the same elements in the free span and advances over the result. Example: start 10
    /// and position 13 give 3 elements to align to the requested width.
    /// </summary>
    public void AlignFrom(int start, int alignment)
    {
        if (alignment == 0)
        {
            return;
        }

        int written = _position - start;
        _position = start;
        Align(FreeSpan, ref written, alignment);
        Advance(written);
    }

    /// <summary>
    /// Formats straight into the free span. After each failed TryFormat it asks for one element
    /// more than the span it just tried, which makes GrowBy at least double. The loop ends on
    /// success, or when GrowBy throws at MaxCapacity.
    /// </summary>
    public void Append<T>(T value, int alignment = 0, string? format = null, IFormatProvider? provider = null)
    {
        int sizeHint = Math.Abs(alignment);
        Span<TChar> destination;
        int written;
        while (!Utf<TChar>.TryFormat(value, destination = GetSpan(sizeHint), out written, format, provider))
        {
            sizeHint = destination.Length + 1;
        }

        Align(destination, ref written, alignment);
        Advance(written);
    }

    /// <summary>
    /// The formatted size is unknown, so only the alignment width is checked up front; any later
    /// failure leaves the position where it was, via Fail.
    /// </summary>
    public bool TryAppend<T>(T value, int alignment = 0, string? format = null, IFormatProvider? provider = null)
    {
        if (!TryGetSpan(0, alignment, out var destination))
        {
            return false;
        }

        if (!Utf<TChar>.TryFormat(value, destination, out int written, format, provider))
        {
            return Fail();
        }

        if (!Utf<TChar>.TryAlign(destination, ref written, alignment))
        {
            return Fail();
        }

        Advance(written);
        return true;
    }

    /// <summary>
    /// Measures the converted length first, so a single GetSpan call reserves count elements before
    /// conversion.
    /// </summary>
    public void Append(ReadOnlySpan<byte> value, int alignment = 0)
    {
        int count = Utf<TChar>.GetElementCount(value);
        var destination = GetSpan(count, alignment);
        Utf<TChar>.GetElements(value, destination);
        Align(destination, ref count, alignment);
        Advance(count);
    }

    public void Append(ReadOnlySpan<char> value, int alignment = 0)
    {
        int count = Utf<TChar>.GetElementCount(value);
        var destination = GetSpan(count, alignment);
        Utf<TChar>.GetElements(value, destination);
        Align(destination, ref count, alignment);
        Advance(count);
    }

    /// <summary>
    /// Same steps as Append but without growth: returns false when the free span is too short, and
    /// the position is unchanged.
    /// </summary>
    public bool TryAppend(ReadOnlySpan<byte> value, int alignment = 0)
    {
        int count = Utf<TChar>.GetElementCount(value);
        if (!TryGetSpan(count, alignment, out var destination))
        {
            return false;
        }

        Utf<TChar>.GetElements(value, destination);
        if (!Utf<TChar>.TryAlign(destination, ref count, alignment))
        {
            return Fail();
        }

        Advance(count);
        return true;
    }

    public bool TryAppend(ReadOnlySpan<char> value, int alignment = 0)
    {
        int count = Utf<TChar>.GetElementCount(value);
        if (!TryGetSpan(count, alignment, out var destination))
        {
            return false;
        }

        Utf<TChar>.GetElements(value, destination);
        if (!Utf<TChar>.TryAlign(destination, ref count, alignment))
        {
            return Fail();
        }

        Advance(count);
        return true;
    }

    public void AppendLine() => Append(NewLine);

    public void AppendLine<T>(T value, int alignment = 0, string? format = null, IFormatProvider? provider = null)
    {
        Append(value, alignment, format, provider);
        AppendLine();
    }

    public void AppendLine(ReadOnlySpan<byte> value, int alignment = 0)
    {
        Append(value, alignment);
        AppendLine();
    }

    public void AppendLine(ReadOnlySpan<char> value, int alignment = 0)
    {
        Append(value, alignment);
        AppendLine();
    }

    public bool TryAppendLine() => TryAppend(NewLine.AsSpan());

    /// <summary>
    /// All or nothing: if the value fits but the newline does not, rewinding to checkpoint removes
    /// the value as well.
    /// </summary>
    public bool TryAppendLine<T>(T value, int alignment = 0, string? format = null, IFormatProvider? provider = null)
    {
        int checkpoint = _position;
        if (TryAppend(value, alignment, format, provider) && TryAppendLine())
        {
            return true;
        }

        return Fail(checkpoint);
    }

    public bool TryAppendLine(ReadOnlySpan<byte> value, int alignment = 0)
    {
        int checkpoint = _position;
        if (TryAppend(value, alignment) && TryAppendLine())
        {
            return true;
        }

        return Fail(checkpoint);
    }

    public bool TryAppendLine(ReadOnlySpan<char> value, int alignment = 0)
    {
        int checkpoint = _position;
        if (TryAppend(value, alignment) && TryAppendLine())
        {
            return true;
        }

        return Fail(checkpoint);
    }

    #endregion

    #region Interpolator

    /// <summary>
    /// Empty because the handler has already written every segment into this builder by the time
    /// this runs.
    /// </summary>
    public void Append([InterpolatedStringHandlerArgument("")] ref Interpolator handler)
    {
    }

    /// <summary>
    /// The interpolated content is already written, so only the newline remains.
    /// </summary>
    public void AppendLine([InterpolatedStringHandlerArgument("")] ref Interpolator handler) => AppendLine();

    /// <summary>
    ///     Interpolated-string handler that writes each
    ///     segment straight into this builder — no intermediate
    ///     <c>DefaultInterpolatedStringHandler</c> buffer — and applies a per-segment
    ///     alignment.
    /// </summary>
    [InterpolatedStringHandler]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public readonly ref struct Interpolator
    {
        /// <summary>
        /// Reference to the builder object itself, so every write updates it directly.
        /// </summary>
        private readonly StringBuilder<TChar> _sb;
        /// <summary>
        /// 0 for a handler built on the builder, and the builder's position for one built from a
        /// parent handler; only the nested case reads it.
        /// </summary>
        private readonly int _start;

        /// <summary>
        /// literalLength and formattedCount are not used; the builder grows as segments arrive.
        /// </summary>
        public Interpolator(int literalLength, int formattedCount, StringBuilder<TChar> sb)
        {
            _start = 0;
            _sb = sb;
        }

        public void AppendLiteral(string value) => _sb.Append(value.AsSpan());

        public void AppendFormatted<T>(T value, int alignment = 0, string? format = null)
            => _sb.Append(value, alignment, format);

        public void AppendFormatted(ReadOnlySpan<byte> value, int alignment = 0, string? format = null)
            => _sb.Append(value, alignment);

        public void AppendFormatted(ReadOnlySpan<char> value, int alignment = 0, string? format = null)
            => _sb.Append(value, alignment);

        /// <summary>
        /// A null string becomes an empty span.
        /// </summary>
        public void AppendFormatted(string? value, int alignment = 0, string? format = null)
            => _sb.Append(value.AsSpan(), alignment);

        /// <summary>
        /// The compiler calls this for a nested interpolated string passed to the AppendFormatted
        /// overload below, because its attribute argument "" names the receiving parent handler.
        /// The nested text starts at the builder's current position, which is recorded here.
        /// </summary>
        public Interpolator(int literalLength, int formattedCount, Interpolator parent) :
            this(literalLength, formattedCount, parent._sb)
        {
            _start = parent._sb._position;
        }

        /// <summary>
        ///     Re-aligns the span the nested interpolation wrote starting at <c>nested</c>,
        ///     aligning it to <paramref name="alignment" />. The nested handler
        ///     forwards its literal and each segment straight into the builder (this) — the
        ///     elements are already ours, so this is a realignment in place.
        /// </summary>
        public void AppendFormatted(
            [InterpolatedStringHandlerArgument("")] Interpolator nested,
            int alignment = 0, string? format = null)
            => _sb.AlignFrom(nested._start, alignment);
    }

    #endregion
}

/// <summary>
/// Object pool whose default policy creates builders with default capacity and keeps only builders
/// that stayed small.
/// </summary>
public class StringBuilderPool<TChar> : DefaultObjectPool<StringBuilder<TChar>> where TChar : unmanaged, IBinaryInteger<TChar>
{
    private sealed class StringBuilderPolicy : IPooledObjectPolicy<StringBuilder<TChar>>
    {
        public StringBuilder<TChar> Create()
        {
            return new();
        }

        /// <summary>
        /// Refuses builders whose capacity in bytes exceeds 4 KB, so DefaultObjectPool discards
        /// them instead of retaining a large array; accepted builders are reset first.
        /// </summary>
        public bool Return(StringBuilder<TChar> sb)
        {
            if (ByteSize.Of<TChar>(sb.Capacity) > ByteSize.FromKilobytes(4))
            {
                return false;
            }

            sb.ResetToDefault();
            return true;
        }
    }

    private static readonly StringBuilderPolicy Policy = new();

    /// <summary>
    /// Process-wide instance with the default policy and retention count.
    /// </summary>
    public static readonly StringBuilderPool<TChar> Shared = new();
    public StringBuilderPool() : base(Policy) { }
    public StringBuilderPool(int maximumRetained) : base(Policy, maximumRetained) { }
    public StringBuilderPool(IPooledObjectPolicy<StringBuilder<TChar>> policy) : base(policy) { }
    public StringBuilderPool(IPooledObjectPolicy<StringBuilder<TChar>> policy, int maximumRetained) : base(policy, maximumRetained) { }
}
