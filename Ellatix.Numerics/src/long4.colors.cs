using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct long4
{

}


partial struct long4
{
    /// <summary>
    /// Gets or sets the red color component.
    /// </summary>
    [XmlIgnore]
    public long R
    {
        // R shares X's storage, so color and coordinate names always read the same value.
        readonly get => X;
        set => X = value;
    }

    /// <summary>
    /// Gets or sets the green color component.
    /// </summary>
    [XmlIgnore]
    public long G
    {
        // G shares Y's storage.
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>
    /// Gets or sets the blue color component.
    /// </summary>
    [XmlIgnore]
    public long B
    {
        // B shares Z's storage.
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// Gets or sets the alpha color component.
    /// </summary>
    [XmlIgnore]
    public long A
    {
        // A shares W's storage. It is XmlIgnore, so it never duplicates W in XML output.
        readonly get => W;
        set => W = value;
    }
}
