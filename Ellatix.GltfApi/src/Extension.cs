using System.Text.Json.Serialization;

namespace Ellatix.GltfApi;

/// <summary>
/// Dictionary object with extension-specific objects.
/// </summary>
public class Extension
{
}
