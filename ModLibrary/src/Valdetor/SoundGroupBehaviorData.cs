/*
 * XML wrapper that reads a sound group's SoundGroupBehavior from its Value attribute.
 */
using System.Xml.Serialization;
using valdetor.Audio;

// ReSharper disable InconsistentNaming

namespace ModLibrary.Valdetor;

public class SoundGroupBehaviorData
{
    [XmlAttribute(AttributeName = "Value")]
    public SoundGroupBehavior Value;
}
