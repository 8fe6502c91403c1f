/*
 * Immutable record of one resource entry, compared by its name, value and comment.
 */
namespace Ellatix.Localization.ResX;

public record ResXData(string Name, string Value, string Comment)
{
}
