/*
 * Follows the same append, rollback and terminator rules as StringBuilder<TChar>, but over a
 * caller-supplied span that never grows, in a ref struct that stays on the stack. When a write
 * needs more room than the free span has, GetSpan throws, so the loops in Append and Align end in
 * an exception instead of growing; the Try methods return false instead. The last span element is
 * reserved for the terminator. The interpolated-string handler works on a copy of the builder that
 * shares the span but keeps its own position, so Append and AppendLine copy that position back
 * afterwards.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Strings;

public ref partial struct ValueStringBuilder<TChar> where TChar : unmanaged, IBinaryInteger<TChar>
{
    #region Fields

    /// <summary>
    /// Caller-owned memory whose last element is the terminator slot: a span of 32 gives Capacity
    /// 31.
    /// </summary>
    private readonly Span<TChar> _storage;
    private int _position;
    /// <summary>
    /// Set to Environment.NewLine by the constructor and written by AppendLine.
    /// </summary>
    public string NewLine;

    #endregion

    #region Constructor

    /// <summary>
    /// Writes go into the caller's span, which never grows.
    /// </summary>
    public ValueStringBuilder(Span<TChar> storage)
    {
        _storage = storage;
        _position = 0;
        NewLine = Environment.NewLine;
    }

    #endregion

    #region Methods

    public int Capacity => _storage.Length - 1;

    private Span<TChar> FreeSpan
    {
        get => _storage[_position..^1];
    }

    public ReadOnlySpan<TChar> WrittenSpan
    {
        get => _storage[.._position];
    }

    public int Position
    {
        get => _position;
        set
        {
            // The unsigned comparison rejects negative values as well as forward moves.
            if ((uint)value > (uint)_position)
            {
                throw new ArgumentOutOfRangeException(nameof(value), "Position can only be rewound; use Advance to move forward.");
            }

            MoveTo(value);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Length
    {
        get => _position;
        set => Position = value;
    }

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

    public void Advance(int count)
    {
        // Count must fit in the free span, so the position can reach Capacity, the reserved slot,
        // which then holds the terminator.
        if (count < 0 || count > FreeSpan.Length) throw new ArgumentOutOfRangeException(nameof(count));
        MoveTo(_position + count);
    }

    public void Clear() => MoveTo(0);

    /// <summary>
    /// Where StringBuilder would grow, this throws: the span is fixed, so a hint larger than the
    /// free room, or any hint on a full builder, fails.
    /// </summary>
    private Span<TChar> GetSpan(int sizeHint)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(sizeHint);
        int requested = Math.Max(sizeHint, 1);
        if (requested > FreeSpan.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(Capacity), "Cannot grow.");
        }

        return FreeSpan;
    }

    /// <summary>
    /// Does not throw for size: it reports whether the free span covers the larger of the content
    /// size and the alignment width.
    /// </summary>
    private bool TryGetSpan(int contentSizeHint, int alignment, out Span<TChar> destination)
    {
        int requested = Math.Max(contentSizeHint, Math.Abs(alignment));
        destination = FreeSpan;
        return destination.Length >= requested;
    }

    #endregion

    #region Append

    private Span<TChar> GetSpan(int contentSizeHint, int alignment)
        => GetSpan(Math.Max(contentSizeHint, Math.Abs(alignment)));

    /// <summary>
    /// With a fixed span, a failed TryAlign makes GetSpan ask for one more element than the free
    /// span holds, which throws; the loop therefore succeeds on its first check or ends in an
    /// exception.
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
    /// Rewinds _position directly rather than through MoveTo, so the elements from start onward are
    /// not overwritten, then aligns them in place and advances over the result.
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
    /// The first failed TryFormat sets the hint beyond the free span, so the next GetSpan throws;
    /// formatting either fits at once or fails with an exception, leaving the position unchanged.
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
    /// Only the alignment width is checked up front; on a later failure, Fail rewrites the
    /// terminator at the unchanged position.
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
    /// The converted length is measured before writing, so a value that is too long throws in
    /// GetSpan before any element is written.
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
    /// If the newline does not fit after the value, rewinding to checkpoint removes the value too.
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
    /// The handler wrote through its own copy of this struct; the shared span already holds the
    /// text and terminator, so only the position is copied back.
    /// </summary>
    public void Append([InterpolatedStringHandlerArgument("")] ref Interpolator handler)
    {
        _position = handler.Position;
    }

    /// <summary>
    /// Syncs the position first, so the newline lands after the interpolated text instead of over
    /// it.
    /// </summary>
    public void AppendLine([InterpolatedStringHandlerArgument("")] ref Interpolator handler)
    {
        _position = handler.Position;
        AppendLine();
    }

    /// <summary>
    ///     Interpolated-string handler that writes each
    ///     segment straight into this builder — no intermediate
    ///     <c>DefaultInterpolatedStringHandler</c> buffer — and applies a per-segment
    ///     alignment.
    /// </summary>
    [InterpolatedStringHandler]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public ref struct Interpolator
    {
        /// <summary>
        /// A copy of the builder, not a reference: it shares the span but advances its own
        /// position, which Position exposes.
        /// </summary>
        private ValueStringBuilder<TChar> _sb;
        /// <summary>
        /// Where a nested handler's text begins; 0 for a handler built on the builder.
        /// </summary>
        private readonly int _start;

        public int Position => _sb.Length;

        public Interpolator(int literalLength, int formattedCount, ValueStringBuilder<TChar> sb)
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

        public void AppendFormatted(string? value, int alignment = 0, string? format = null)
            => _sb.Append(value.AsSpan(), alignment);

        public Interpolator(int literalLength, int formattedCount, Interpolator parent) :
            this(literalLength, formattedCount, parent._sb)
        {
            // The copy taken from the parent is current at the start of the nested string, so its
            // length marks where the nested text begins.
            _start = parent._sb.Length;
        }

        /// <summary>
        /// The nested handler wrote through its own copy, so this handler's copy lags behind; its
        /// position is taken from nested before AlignFrom realigns the text from nested._start.
        /// </summary>
        public void AppendFormatted(
            [InterpolatedStringHandlerArgument("")] scoped Interpolator nested,
            int alignment = 0, string? format = null)
        {
            // A fold in place (the inner handler writes the span directly into us).
            _sb._position = nested.Position;
            _sb.AlignFrom(nested._start, alignment);
        }
    }

    #endregion
}
