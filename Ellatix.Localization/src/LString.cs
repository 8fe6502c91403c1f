using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Ellatix.Localization.FixedBuffers;
using static System.MemoryExtensions;

namespace Ellatix.Localization;

public partial class LString
{
    private readonly string _templateString;
    private readonly List<Replacement> _replacements;

    /// <summary>
    ///     Optional. The end of the string which may or may not contain literals.
    ///     Will only be set when the last replacement ends before the end of the string.
    /// </summary>
    private int _endLiteralStart;

    private string _localizedString;
    private int _literalCharCount;
    private readonly Regex _replacementPattern;

    /// <summary>
    ///     You could bypass this constraint, but Format calls are implemented with a limited amount of supported arguments.
    ///     You shouldn't need more than 10 parameters per string anyway.
    /// </summary>
    private const int MaxReplacementCount = 10;

    public LString(string id, string templateString, Regex? replacementPattern = null)
        : this(LStringId.From(id), templateString, replacementPattern) { }

    public LString(LStringId id, string templateString, Regex? replacementPattern = null)
    {
        Id = id;
        // Capacity 10 matches the largest Format overload; more placeholders can be stored but no
        // Format call can pass that many values.
        _replacements = new List<Replacement>(MaxReplacementCount);
        _templateString = templateString;
        _replacementPattern = replacementPattern ?? DefaultOptions.ReplacementPattern();

        _localizedString = templateString;

        BuildReplacements(isInitialBuild: true);
    }

    public LStringId Id { get; }

    public string Template => _templateString;

    public string Localized => _localizedString;

    public void Localize(string localizedString)
    {
        Update(localizedString);
    }

    public void RemoveLocalization()
    {
        Update(_templateString);
    }

    public Regex ReplacementPattern => _replacementPattern;

    [MemberNotNull(nameof(_localizedString))]
    private void Update(string localizedString)
    {
        // Replacements are rebuilt against the new text; on a count or name mismatch the previous
        // text is put back and rebuilt before rethrowing, so formatting goes on as before the call.
        var previousString = _localizedString;
        _localizedString = localizedString ?? throw new ArgumentNullException(nameof(localizedString));

        try
        {
            BuildReplacements(isInitialBuild: false);
        }
        catch (ArgumentException)
        {
            _localizedString = previousString;
            BuildReplacements(isInitialBuild: false);
            throw;
        }
    }

    private void BuildReplacements(bool isInitialBuild)
    {
        _literalCharCount = 0;
        _endLiteralStart = 0;

        var matches = _replacementPattern.EnumerateMatches(_localizedString);

        var previousPos = 0;
        ushort i = 0;
        foreach (var match in matches)
        {
            // A localized string with more placeholders than the template throws here, before the
            // list index would go out of range.
            if (!isInitialBuild && i >= _replacements.Count)
            {
                throw IncorrectReplacementCountException(Template, _localizedString);
            }

            var reducedStart = match.Index;

            // Replacements are matched by their exact text in the template, so a localized string
            // may reorder placeholders but must spell each one exactly as the template does, or
            // the lookup throws.
            ushort templateReplacementIndex = isInitialBuild // during initial build, we trust that replacement in the order they are found
                ? i
                // When updating the string (e.g. localizing/delocalizing), lookup the index of the replacement to know
                // in which order to pass the replacement values.
                //
                // Without this, the replacements start to get mixed up as the positions of the replacements in the string change.
                // As we pass the replacement values in the format methods based on the order in the stored replacements list.
                : GetTemplateStringReplacementIndex(_localizedString.AsSpan()[reducedStart..(reducedStart + match.Length)]);

            // Counts only literal text before each placeholder. For "Hi {a}, {b}!" this adds 3
            // then 2; the trailing "!" is not counted and only sizes the handler's hint.
            _literalCharCount += reducedStart - previousPos;

            var templateRange = new Range(reducedStart, reducedStart + match.Length);
            // A default Range is 0..0, which HasPrecedingLiteral treats as empty, so adjacent
            // placeholders emit no literal.
            var literalRange = reducedStart > previousPos
                ? new Range(previousPos, reducedStart)
                : default;

            if (isInitialBuild)
            {
                _replacements.Add(new Replacement
                {
                    TemplateRange = templateRange,
                    LiteralRange = literalRange,

                    TemplateReplacementIndex = templateReplacementIndex,
                });
            }
            else
            {
                // Only the literal and argument index change on relocalization; TemplateRange
                // keeps pointing into the template so later lookups still compare against the
                // original placeholder text.
                _replacements[i] = _replacements[i] with
                {
                    LiteralRange = literalRange,

                    TemplateReplacementIndex = templateReplacementIndex,
                };
            }

            previousPos = templateRange.End.Value;

            i++;
        }

        if (!isInitialBuild && i != _replacements.Count)
        {
            // The localized string has fewer replacements than the template
            throw IncorrectReplacementCountException(Template, _localizedString);
        }

        // With no matches previousPos stays 0, so the end literal starts at Length and the format
        // methods append nothing after the replacements, which is why Format() returns the whole
        // string directly.
        _endLiteralStart = (previousPos == 0 ? _localizedString.Length : previousPos);
    }

    private ushort GetTemplateStringReplacementIndex(scoped ReadOnlySpan<char> replacementText)
    {
        // Returns the first template placeholder with the same text, so a placeholder repeated in
        // the template always maps to its first argument.
        for (ushort i = 0; i < _replacements.Count; ++i)
        {
            // GetOffsetAndLength returns a length, not an end, which is what Slice expects.
            var (start, end) = _replacements[i].TemplateRange.GetOffsetAndLength(Template.Length);
            var replacementInTemplateText = Template.AsSpan().Slice(start, end);
            if (replacementInTemplateText.SequenceEqual(replacementText))
            {
                return i;
            }
        }

        throw UnknownReplacementVariableException(Template, replacementText);
    }

    private static ArgumentException UnknownReplacementVariableException(string template, scoped ReadOnlySpan<char> replacementText)
    {
        return new ArgumentException($"Unknown replacement variable: {replacementText}. Did not exist in LString {template}");
    }

    private static Exception IncorrectReplacementCountException(string template, string localizedString)
    {
        return new ArgumentException("Incorrect replacement count for localized string " + localizedString + ". Template was " + template);
    }

    private bool TryFormatReplacement<T>(T arg, int replaceableIndex, ref TryWriteInterpolatedStringHandler h)
    {
        var localizedSpan = _localizedString.AsSpan();
        var replacementsSpan = CollectionsMarshal.AsSpan(_replacements);

        // Index is the position in the localized string, which fixes which literal precedes the
        // value; the argument chosen comes from TemplateReplacementIndex in the caller.
        ref var replacement = ref replacementsSpan[replaceableIndex];

        var canFormat = true;
        if (replacement.HasPrecedingLiteral)
        {
            canFormat &= h
                .AppendFormatted(localizedSpan[replacement.LiteralRange.Start.Value..replacement.LiteralRange.End.Value]);
        }

        // Non-short-circuit & so the argument is still attempted after a failed literal; the
        // caller retries the whole string with a larger buffer anyway.
        return canFormat & h.AppendFormatted(arg);
    }

    private void FormatReplacement<T>(in T arg, int replaceableIndex, ref DefaultInterpolatedStringHandler h)
    {
        var localizedSpan = _localizedString.AsSpan();
        var replacementsSpan = CollectionsMarshal.AsSpan(_replacements);

        ref var replacement = ref replacementsSpan[replaceableIndex];

        if (replacement.HasPrecedingLiteral)
        {
            h.AppendFormatted(localizedSpan[replacement.LiteralRange.Start.Value..replacement.LiteralRange.End.Value]);
        }

        h.AppendFormatted(arg);

        // no need to check out of buffer or return bool like the TryFormat one
        // since the buffer is on the stack and will be dynamically allocated to accommodate the string length.
        // So we will always get the full string.
    }

    private void ValidateReplacementCount(int numberOfPassedArguments)
    {
        // The count must match exactly, so a template with three placeholders rejects two or four
        // values.
        if (_replacements.Count != numberOfPassedArguments)
        {
            throw new ArgumentException("Incorrect number of replacement values passed to LString " + Id + ". expected:" + _replacements.Count + " passed:" + numberOfPassedArguments);
        }
    }

    /// <summary>
    ///     Formats the string with no replacements.
    ///     Validates that the LString has no replacements.
    /// </summary>
    public string Format()
    {
        ValidateReplacementCount(0);
        return _localizedString;
    }

    /// <summary>
    ///     Formats the string with no replacements into a span writer.
    ///     Validates that the LString has no replacements.
    /// </summary>
    /// <returns>A slice that contains the written content.</returns>
#pragma warning disable S4136
    public Span<char> Format<TWriter>(TWriter spanWriter)
        where TWriter : IFixedBufferWriter<char>, allows ref struct
    {
        ValidateReplacementCount(0);

        var bufferSpanLength = LStringGlobalOptions.FormatInitialSpanLength;
        while (true)
        {
            // A writer may return a shorter span than requested; only a failed request with
            // nothing at all is fatal here.
            if (!spanWriter.TryGetSpan(bufferSpanLength, out Span<char> buffer) && buffer.IsEmpty)
            {
                throw new ArgumentException("Out of buffer.");
            }

            // If the writer already gave less than requested, doubling the request cannot help, so
            // a failed write then throws instead of looping.
            var isBufferOfExpectedLength = buffer.Length >= bufferSpanLength;

            var h = new TryWriteInterpolatedStringHandler(_literalCharCount, _replacements.Count, buffer, out var success);
            if (!success)
            {
                ThrowOutOfBufferException(buffer);
            }

            var hasWrittenAll = true;

            // No replacements exist here, so the whole localized string is the literal.
            hasWrittenAll &= h.AppendFormatted(_localizedString);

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

            // Doubles the request each retry, e.g. 256, 512, 1024, until the writer can no longer
            // supply the full length.
            bufferSpanLength *= 2;
        }
    }
#pragma warning restore S4136

    private readonly struct Replacement
    {
        public required Range TemplateRange { get; init; }

        public required ushort TemplateReplacementIndex { get; init; }

        public bool HasPrecedingLiteral => LiteralRange.End.Value > LiteralRange.Start.Value;

        public required Range LiteralRange { get; init; }
    }
}
