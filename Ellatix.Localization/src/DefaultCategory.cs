using Ellatix.Logging;

namespace Ellatix.Localization;

/// <summary>
/// The log category for messages of this library.
/// </summary>
internal static class DefaultCategory
{
    internal static readonly LogCategory Log = LogCategory.Make("Localization");
}
