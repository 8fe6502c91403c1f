using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

/// <summary>
/// Value payload for animation events, e.g.
/// &lt;AnimationEventValue Time="0.1" Id="Step" /&gt;
/// </summary>
public class AnimationEventValue : ModNode
{
    /// <summary>
    /// Seconds or a normalized fraction, as the animation system reads it; the value is parsed as a
    /// float attribute.
    /// </summary>
    [XmlAttribute("Time")]
    public float Time;

    [XmlAttribute("Id")]
    public string Id;
}
