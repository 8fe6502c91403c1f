// Stand-in for the glTF2Loader package (not available here): images, with only the members the
// engine reads.
using System.Text.Json.Serialization;

namespace glTFLoader.Schema;

public class Image
{
    public string Name { get; set; }
    public string Uri { get; set; }
    public int? BufferView { get; set; }
    public MimeTypeEnum? MimeType { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter<MimeTypeEnum>))]
    public enum MimeTypeEnum
    {
        [JsonStringEnumMemberName("image/jpeg")] image_jpeg,
        [JsonStringEnumMemberName("image/png")] image_png,
    }
}
