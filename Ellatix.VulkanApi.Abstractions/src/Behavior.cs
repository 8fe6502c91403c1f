/*
 * Lists three behavior options (none, normalize, scale), with None as the default zero value.
 */
namespace Ellatix.VulkanApi.Abstractions;

public enum Behavior
{
    None,
    Normalize,
    Scale,
}
