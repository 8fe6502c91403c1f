using System.Buffers;
using System.Runtime.CompilerServices;
using Ellatix.Localization.FixedBuffers;
using static System.MemoryExtensions;

namespace Ellatix.Localization;

public partial class LString
{
    public string Format<T0>(in T0 replacement1)
    {
        ValidateReplacementCount(1);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement1(0, replacement1, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0>(TWriter spanWriter, in T0 replacement1)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(1);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement1(0, replacement1, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement1<T0>(int replacementIndex, in T0 replacement1, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{1}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement1<T0>(int replacementIndex, in T0 replacement1, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{1}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1>(in T0 replacement1, in T1 replacement2)
    {
        ValidateReplacementCount(2);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement2(0, replacement1, replacement2, ref h);
        FormatReplacement2(1, replacement1, replacement2, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1>(TWriter spanWriter, in T0 replacement1, in T1 replacement2)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(2);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement2(0, replacement1, replacement2, ref h);
            hasWrittenAll &= TryFormatReplacement2(1, replacement1, replacement2, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement2<T0, T1>(int replacementIndex, in T0 replacement1, in T1 replacement2, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{2}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement2<T0, T1>(int replacementIndex, in T0 replacement1, in T1 replacement2, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{2}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2>(in T0 replacement1, in T1 replacement2, in T2 replacement3)
    {
        ValidateReplacementCount(3);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement3(0, replacement1, replacement2, replacement3, ref h);
        FormatReplacement3(1, replacement1, replacement2, replacement3, ref h);
        FormatReplacement3(2, replacement1, replacement2, replacement3, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(3);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement3(0, replacement1, replacement2, replacement3, ref h);
            hasWrittenAll &= TryFormatReplacement3(1, replacement1, replacement2, replacement3, ref h);
            hasWrittenAll &= TryFormatReplacement3(2, replacement1, replacement2, replacement3, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement3<T0, T1, T2>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            2 => TryFormatReplacement(replacement3, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{3}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement3<T0, T1, T2>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            case 2:
                FormatReplacement(replacement3, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{3}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4)
    {
        ValidateReplacementCount(4);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement4(0, replacement1, replacement2, replacement3, replacement4, ref h);
        FormatReplacement4(1, replacement1, replacement2, replacement3, replacement4, ref h);
        FormatReplacement4(2, replacement1, replacement2, replacement3, replacement4, ref h);
        FormatReplacement4(3, replacement1, replacement2, replacement3, replacement4, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(4);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement4(0, replacement1, replacement2, replacement3, replacement4, ref h);
            hasWrittenAll &= TryFormatReplacement4(1, replacement1, replacement2, replacement3, replacement4, ref h);
            hasWrittenAll &= TryFormatReplacement4(2, replacement1, replacement2, replacement3, replacement4, ref h);
            hasWrittenAll &= TryFormatReplacement4(3, replacement1, replacement2, replacement3, replacement4, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement4<T0, T1, T2, T3>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            2 => TryFormatReplacement(replacement3, replacementIndex, ref h),
            3 => TryFormatReplacement(replacement4, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{4}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement4<T0, T1, T2, T3>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            case 2:
                FormatReplacement(replacement3, replacementIndex, ref h);
                return;
            case 3:
                FormatReplacement(replacement4, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{4}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3, T4>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5)
    {
        ValidateReplacementCount(5);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement5(0, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
        FormatReplacement5(1, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
        FormatReplacement5(2, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
        FormatReplacement5(3, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
        FormatReplacement5(4, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(5);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement5(0, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
            hasWrittenAll &= TryFormatReplacement5(1, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
            hasWrittenAll &= TryFormatReplacement5(2, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
            hasWrittenAll &= TryFormatReplacement5(3, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
            hasWrittenAll &= TryFormatReplacement5(4, replacement1, replacement2, replacement3, replacement4, replacement5, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement5<T0, T1, T2, T3, T4>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            2 => TryFormatReplacement(replacement3, replacementIndex, ref h),
            3 => TryFormatReplacement(replacement4, replacementIndex, ref h),
            4 => TryFormatReplacement(replacement5, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{5}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement5<T0, T1, T2, T3, T4>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            case 2:
                FormatReplacement(replacement3, replacementIndex, ref h);
                return;
            case 3:
                FormatReplacement(replacement4, replacementIndex, ref h);
                return;
            case 4:
                FormatReplacement(replacement5, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{5}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3, T4, T5>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6)
    {
        ValidateReplacementCount(6);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement6(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        FormatReplacement6(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        FormatReplacement6(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        FormatReplacement6(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        FormatReplacement6(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        FormatReplacement6(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4, T5>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(6);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement6(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            hasWrittenAll &= TryFormatReplacement6(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            hasWrittenAll &= TryFormatReplacement6(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            hasWrittenAll &= TryFormatReplacement6(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            hasWrittenAll &= TryFormatReplacement6(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            hasWrittenAll &= TryFormatReplacement6(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement6<T0, T1, T2, T3, T4, T5>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            2 => TryFormatReplacement(replacement3, replacementIndex, ref h),
            3 => TryFormatReplacement(replacement4, replacementIndex, ref h),
            4 => TryFormatReplacement(replacement5, replacementIndex, ref h),
            5 => TryFormatReplacement(replacement6, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{6}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement6<T0, T1, T2, T3, T4, T5>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            case 2:
                FormatReplacement(replacement3, replacementIndex, ref h);
                return;
            case 3:
                FormatReplacement(replacement4, replacementIndex, ref h);
                return;
            case 4:
                FormatReplacement(replacement5, replacementIndex, ref h);
                return;
            case 5:
                FormatReplacement(replacement6, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{6}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3, T4, T5, T6>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7)
    {
        ValidateReplacementCount(7);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement7(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        FormatReplacement7(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4, T5, T6>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(7);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            hasWrittenAll &= TryFormatReplacement7(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            hasWrittenAll &= TryFormatReplacement7(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, ref h);
            if (_endLiteralStart < _localizedString.Length)
            {
                hasWrittenAll &= h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
            }

            if (hasWrittenAll)
            {
                var numberOfCharsWritten = h.ElementsWritten();

                spanWriter.Advance(numberOfCharsWritten);

                return buffer[..numberOfCharsWritten];
            }

            if (!isBufferOfExpectedLength)
            {
                ThrowOutOfBufferException(buffer);
            }

            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

#pragma warning disable S4136
#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private bool TryFormatReplacement7<T0, T1, T2, T3, T4, T5, T6>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, ref TryWriteInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        return templateReplacementIndex switch
        {
            0 => TryFormatReplacement(replacement1, replacementIndex, ref h),
            1 => TryFormatReplacement(replacement2, replacementIndex, ref h),
            2 => TryFormatReplacement(replacement3, replacementIndex, ref h),
            3 => TryFormatReplacement(replacement4, replacementIndex, ref h),
            4 => TryFormatReplacement(replacement5, replacementIndex, ref h),
            5 => TryFormatReplacement(replacement6, replacementIndex, ref h),
            6 => TryFormatReplacement(replacement7, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{7}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement7<T0, T1, T2, T3, T4, T5, T6>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, ref DefaultInterpolatedStringHandler h)
    {
        var templateReplacementIndex = _replacements[replacementIndex].TemplateReplacementIndex;
        switch (templateReplacementIndex)
        {
            case 0:
                FormatReplacement(replacement1, replacementIndex, ref h);
                return;
            case 1:
                FormatReplacement(replacement2, replacementIndex, ref h);
                return;
            case 2:
                FormatReplacement(replacement3, replacementIndex, ref h);
                return;
            case 3:
                FormatReplacement(replacement4, replacementIndex, ref h);
                return;
            case 4:
                FormatReplacement(replacement5, replacementIndex, ref h);
                return;
            case 5:
                FormatReplacement(replacement6, replacementIndex, ref h);
                return;
            case 6:
                FormatReplacement(replacement7, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{7}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067
}
