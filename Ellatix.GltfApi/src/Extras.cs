using System.Text.Json.Serialization;

namespace Ellatix.GltfApi;

/// <summary>
/// Application-specific data.
/// </summary>
public class Extras
{
}
