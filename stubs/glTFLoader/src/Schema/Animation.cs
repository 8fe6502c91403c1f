// Stand-in for the glTF2Loader package (not available here): animations, with only the members
// the engine reads. Enum names are the glTF 2.0 JSON strings.
using System.Text.Json.Serialization;

namespace glTFLoader.Schema;

public class Animation
{
    public string Name { get; set; }
    public AnimationChannel[] Channels { get; set; }
    public AnimationSampler[] Samplers { get; set; }
}

public class AnimationChannel
{
    public int Sampler { get; set; }
    public AnimationChannelTarget Target { get; set; }
}

public class AnimationChannelTarget
{
    public int? Node { get; set; }
    public PathEnum Path { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter<PathEnum>))]
    public enum PathEnum
    {
        translation,
        rotation,
        scale,
        weights,
    }
}

public class AnimationSampler
{
    public int Input { get; set; }
    public int Output { get; set; }
    // LINEAR when absent.
    public InterpolationEnum Interpolation { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter<InterpolationEnum>))]
    public enum InterpolationEnum
    {
        LINEAR,
        STEP,
        CUBICSPLINE,
    }
}
