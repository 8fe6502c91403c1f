/*
 * Two data classes hold JSON-mapped texture extension settings: one holds a source index, the
 * other holds an offset, rotation, scale and texture-coordinate index. Each property carries a
 * JsonPropertyName attribute for System.Text.Json. Each class pairs its properties with
 * ShouldSerialize methods that report whether a value differs from its unset or default state.
 * Index setters reject negative numbers, and other properties accept any value, including null.
 */
using System.Text.Json.Serialization;

namespace Ellatix.GltfApi
{
    public class TextureBasisuGltfTextureExtension
    {
        private int? m_source;

        private System.Collections.Generic.Dictionary<string, object> m_extensions;

        private Extras m_extras;

        [JsonPropertyName("source")]
        public int? Source
        {
            get
            {
                return m_source;
            }
            set
            {
                // The lifted comparison is false for null, so assigning null clears the source
                // without throwing. For example, -1 throws and 0 is stored.
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException("Source", value, "Expected value to be greater than or equal to 0");
                }
                m_source = value;
            }
        }

        [JsonPropertyName("extensions")]
        public System.Collections.Generic.Dictionary<string, object> Extensions
        {
            get
            {
                return m_extensions;
            }
            set
            {
                m_extensions = value;
            }
        }

        [JsonPropertyName("extras")]
        public Extras Extras
        {
            get
            {
                return m_extras;
            }
            set
            {
                m_extras = value;
            }
        }

        /// <summary>
        /// Null means the source was never given, so only a set index counts as present.
        /// </summary>
        public bool ShouldSerializeSource()
        {
            return this.m_source != null;
        }

        public bool ShouldSerializeExtensions()
        {
            return this.m_extensions != null;
        }

        public bool ShouldSerializeExtras()
        {
            return this.m_extras != null;
        }

    }

    public class TextureTransformGltfTextureinfoExtension
    {
        /// <summary>
        /// Offset starts at (0,0) and scale at (1,1), and ShouldSerializeOffset and
        /// ShouldSerializeScale compare against these same literals. Changing a default here
        /// without changing its check would make an untouched value report as set.
        /// </summary>
        private Ellatix.Numerics.float2 m_offset = new Ellatix.Numerics.float2(0f, 0f);

        /// <summary>
        /// Rotation starts at 0f, which matches the comparison in ShouldSerializeRotation.
        /// </summary>
        private float m_rotation;

        private Ellatix.Numerics.float2 m_scale = new Ellatix.Numerics.float2(1f, 1f);

        private int? m_texCoord;

        private System.Collections.Generic.Dictionary<string, object> m_extensions;

        private Extras m_extras;

        [JsonPropertyName("offset")]
        public Ellatix.Numerics.float2 Offset
        {
            get
            {
                return m_offset;
            }
            set
            {
                m_offset = value;
            }
        }

        [JsonPropertyName("rotation")]
        public float Rotation
        {
            get
            {
                return m_rotation;
            }
            set
            {
                m_rotation = value;
            }
        }

        [JsonPropertyName("scale")]
        public Ellatix.Numerics.float2 Scale
        {
            get
            {
                return m_scale;
            }
            set
            {
                m_scale = value;
            }
        }

        [JsonPropertyName("texCoord")]
        public int? TexCoord
        {
            get
            {
                return m_texCoord;
            }
            set
            {
                // As with Source, a null value passes this check and clears the index, while any
                // negative number throws before the field changes.
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException("TexCoord", value, "Expected value to be greater than or equal to 0");
                }
                m_texCoord = value;
            }
        }

        [JsonPropertyName("extensions")]
        public System.Collections.Generic.Dictionary<string, object> Extensions
        {
            get
            {
                return m_extensions;
            }
            set
            {
                m_extensions = value;
            }
        }

        [JsonPropertyName("extras")]
        public Extras Extras
        {
            get
            {
                return m_extras;
            }
            set
            {
                m_extras = value;
            }
        }

        public bool ShouldSerializeOffset()
        {
            // Uses float2's inequality operator, so an offset explicitly set back to (0,0) reports
            // the same as one never set.
            return this.m_offset != new Ellatix.Numerics.float2(0f, 0f);
        }

        public bool ShouldSerializeRotation()
        {
            // The comparison is exact, so -0f counts as default while NaN counts as set.
            return this.m_rotation != 0f;
        }

        public bool ShouldSerializeScale()
        {
            // A scale assigned (1,1) is treated as default and reports false.
            return this.m_scale != new Ellatix.Numerics.float2(1f, 1f);
        }

        public bool ShouldSerializeTexCoord()
        {
            return this.m_texCoord != null;
        }

        public bool ShouldSerializeExtensions()
        {
            return this.m_extensions != null;
        }

        public bool ShouldSerializeExtras()
        {
            return this.m_extras != null;
        }

    }

}
