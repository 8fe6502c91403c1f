namespace Ellatix.Localization;

/// <summary>
///     Provides default localization configuration options.
/// </summary>
public static partial class DefaultOptions
{
    private const string RegexExpression = @"([{]_*\p{Lu}[\p{Lu}\p{Ll}_\d]*[}])";

    /// <summary>
    ///     Gets a pattern to find replacement found in a <see cref="LString.SourceValue" />.
    ///     <para>The replacement is usually a number inside {}, for example {0}.</para>
    ///     <para>
    ///         If exists, it's called replacement argument, for example in the
    ///         template "Hello {0}" {0} is a replacement argument.
    ///     </para>
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex(RegexExpression, System.Text.RegularExpressions.RegexOptions.IgnoreCase, "en-US")]
    public static partial System.Text.RegularExpressions.Regex ReplacementPattern();

    /// <summary>
    ///     The default initial length of the buffer created to format the templated <see cref="LString" />.
    ///     <para>
    ///     If the buffer allocated is too small you can increase this value to decrease the chance of having to resize
    ///     the buffer which can introduce a small performance penalty.
    ///     </para>
    /// </summary>
    public static readonly ElementCount FormatInitialSpanLength = ElementCount.Of(256);
}
