/*
 * Holds the optional name, extension dictionary and extras shared by glTF objects that sit under
 * the root, mapped to JSON keys by attributes, and each ShouldSerialize method reports whether its
 * field is set.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Ellatix.GltfApi;

public class GltfChildOfRootProperty
{
    private string m_name;
    /// <summary>
    /// Values are held as untyped objects, so readers must cast or inspect each one themselves.
    /// </summary>
    private Dictionary<string, object> m_extensions;
    private Extras m_extras;

    /// <summary>
    /// The user-defined name of this object.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name
    {
        get { return m_name; }
        set { m_name = value; }
    }

    /// <summary>
    /// Dictionary object with extension-specific objects.
    /// </summary>
    [JsonPropertyName("extensions")]
    public Dictionary<string, object> Extensions
    {
        get { return m_extensions; }
        set { m_extensions = value; }
    }

    /// <summary>
    /// Application-specific data.
    /// </summary>
    [JsonPropertyName("extras")]
    public Extras Extras
    {
        get { return m_extras; }
        set { m_extras = value; }
    }

    /// <summary>
    /// Returns false only when Name is null, so an empty string still counts as set.
    /// </summary>
    public bool ShouldSerializeName()
    {
        return m_name != null;
    }

    public bool ShouldSerializeExtensions()
    {
        return m_extensions != null;
    }

    public bool ShouldSerializeExtras()
    {
        return m_extras != null;
    }
}
