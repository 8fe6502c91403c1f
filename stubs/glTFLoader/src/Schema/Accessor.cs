// Stand-in for the glTF2Loader package (not available here): accessors, buffer views and
// buffers, with only the members the engine reads. Enum numbers are those of the glTF 2.0 spec.
using System.Text.Json.Serialization;

namespace glTFLoader.Schema;

public class Accessor
{
    public int? BufferView { get; set; }
    public int ByteOffset { get; set; }
    public ComponentTypeEnum ComponentType { get; set; }
    public int Count { get; set; }
    public TypeEnum Type { get; set; }

    // Stored as a number in JSON.
    public enum ComponentTypeEnum
    {
        BYTE = 5120,
        UNSIGNED_BYTE = 5121,
        SHORT = 5122,
        UNSIGNED_SHORT = 5123,
        UNSIGNED_INT = 5125,
        FLOAT = 5126,
    }

    [JsonConverter(typeof(JsonStringEnumConverter<TypeEnum>))]
    public enum TypeEnum
    {
        SCALAR,
        VEC2,
        VEC3,
        VEC4,
        MAT2,
        MAT3,
        MAT4,
    }
}

public class BufferView
{
    public int Buffer { get; set; }
    public int ByteOffset { get; set; }
    public int ByteLength { get; set; }
    public int? ByteStride { get; set; }
}

public class Buffer
{
    // null for the binary chunk of a .glb file.
    public string Uri { get; set; }
}
