namespace Ellatix.GltfApi;

/// <summary>
/// Well-known string format hints for image URI values.
/// </summary>
internal static class StringFormats
{
    /// <summary>
    /// Value of the string format hint placed on URI properties through StringFormat. Changing it
    /// changes what every such property reports.
    /// </summary>
    public const String Uri = "uri";
}
