/*
 * Holds a process-wide, settable initial span length for formatting, starting from the
 * DefaultOptions value.
 */
namespace Ellatix.Localization;

public static class LStringGlobalOptions
{
    public static ElementCount FormatInitialSpanLength { get; set; } = DefaultOptions.FormatInitialSpanLength;
}
