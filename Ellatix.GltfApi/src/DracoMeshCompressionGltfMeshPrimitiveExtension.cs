using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Ellatix.GltfApi;

/// <summary>
/// Draco compression details for a mesh primitive; bufferView and attributes must both be present
/// in the JSON.
/// </summary>
public class DracoMeshCompressionGltfMeshPrimitiveExtension
{
    /// <summary>
    /// Stays 0 until assigned; the setter keeps it non-negative.
    /// </summary>
    private int m_bufferView;
    private Dictionary<string, int> m_attributes;
    private Dictionary<string, object> m_extensions;
    private Extras m_extras;

    /// <summary>
    /// The index of the bufferView with draco compressed mesh.
    /// </summary>
    [JsonRequired]
    [JsonPropertyName("bufferView")]
    public int BufferView
    {
        get { return m_bufferView; }
        set
        {
            // The serializer assigns through this setter, so a negative index read from JSON is
            // rejected here too.
            if (value < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(BufferView), value, "Expected value to be greater than or equal to 0");
            }
            m_bufferView = value;
        }
    }

    /// <summary>
    /// A dictionary object, where each key corresponds to mesh attribute semantic and each value is unique id of the attribute data referenced from generic property “id” in Draco extension.
    /// </summary>
    [JsonRequired]
    [JsonPropertyName("attributes")]
    public Dictionary<string, int> Attributes
    {
        get { return m_attributes; }
        set { m_attributes = value; }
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
    /// False when no attributes are assigned; a null dictionary stands for an absent property.
    /// </summary>
    public bool ShouldSerializeAttributes()
    {
        return m_attributes != null;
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
