using System.Buffers;
using System.Runtime.CompilerServices;
using Ellatix.Localization.FixedBuffers;
using static System.MemoryExtensions;

namespace Ellatix.Localization;

public partial class LString
{
    public string Format<T0, T1, T2, T3, T4, T5, T6, T7>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8)
    {
        ValidateReplacementCount(8);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement8(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        FormatReplacement8(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4, T5, T6, T7>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(8);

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

            hasWrittenAll &= TryFormatReplacement8(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
            hasWrittenAll &= TryFormatReplacement8(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, ref h);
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
    private bool TryFormatReplacement8<T0, T1, T2, T3, T4, T5, T6, T7>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, ref TryWriteInterpolatedStringHandler h)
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
            7 => TryFormatReplacement(replacement8, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{8}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement8<T0, T1, T2, T3, T4, T5, T6, T7>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, ref DefaultInterpolatedStringHandler h)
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
            case 7:
                FormatReplacement(replacement8, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{8}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3, T4, T5, T6, T7, T8>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9)
    {
        ValidateReplacementCount(9);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement9(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        FormatReplacement9(8, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4, T5, T6, T7, T8>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(9);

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

            hasWrittenAll &= TryFormatReplacement9(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
            hasWrittenAll &= TryFormatReplacement9(8, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, ref h);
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
    private bool TryFormatReplacement9<T0, T1, T2, T3, T4, T5, T6, T7, T8>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, ref TryWriteInterpolatedStringHandler h)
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
            7 => TryFormatReplacement(replacement8, replacementIndex, ref h),
            8 => TryFormatReplacement(replacement9, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{9}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement9<T0, T1, T2, T3, T4, T5, T6, T7, T8>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, ref DefaultInterpolatedStringHandler h)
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
            case 7:
                FormatReplacement(replacement8, replacementIndex, ref h);
                return;
            case 8:
                FormatReplacement(replacement9, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{9}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067

    public string Format<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, in T9 replacement10)
    {
        ValidateReplacementCount(MaxReplacementCount);

        Span<char> buffer = stackalloc char[LStringGlobalOptions.FormatInitialSpanLength];
        var h = new DefaultInterpolatedStringHandler(_literalCharCount, _replacements.Count, provider: null, buffer);
        FormatReplacement10(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(8, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        FormatReplacement10(9, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
        if (_endLiteralStart < _localizedString.Length)
        {
            h.AppendFormatted(_localizedString.AsSpan()[_endLiteralStart..]);
        }

        return h.ToStringAndClear();
    }

#pragma warning disable S4136
    public Span<char> Format<TWriter, T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(TWriter spanWriter, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, in T9 replacement10)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(MaxReplacementCount);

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

            hasWrittenAll &= TryFormatReplacement10(0, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(1, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(2, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(3, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(4, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(5, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(6, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(7, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(8, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
            hasWrittenAll &= TryFormatReplacement10(9, replacement1, replacement2, replacement3, replacement4, replacement5, replacement6, replacement7, replacement8, replacement9, replacement10, ref h);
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
    private bool TryFormatReplacement10<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, in T9 replacement10, ref TryWriteInterpolatedStringHandler h)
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
            7 => TryFormatReplacement(replacement8, replacementIndex, ref h),
            8 => TryFormatReplacement(replacement9, replacementIndex, ref h),
            9 => TryFormatReplacement(replacement10, replacementIndex, ref h),
            _ => throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{MaxReplacementCount}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}"),
        };
    }
#pragma warning restore S1067
#pragma warning restore S4136

#pragma warning disable S1067
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void FormatReplacement10<T0, T1, T2, T3, T4, T5, T6, T7, T8, T9>(int replacementIndex, in T0 replacement1, in T1 replacement2, in T2 replacement3, in T3 replacement4, in T4 replacement5, in T5 replacement6, in T6 replacement7, in T7 replacement8, in T8 replacement9, in T9 replacement10, ref DefaultInterpolatedStringHandler h)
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
            case 7:
                FormatReplacement(replacement8, replacementIndex, ref h);
                return;
            case 8:
                FormatReplacement(replacement9, replacementIndex, ref h);
                return;
            case 9:
                FormatReplacement(replacement10, replacementIndex, ref h);
                return;
            default:
                throw new ArgumentOutOfRangeException($"ArgumentIndex out of range. maximum:{MaxReplacementCount}  provided:{_replacements[replacementIndex].TemplateReplacementIndex}");
        }
    }
#pragma warning restore S1067
}
