/*
 * Shapes for an XML texture report: each entry gives width, height, count and a size, and the list
 * holds the entries with a total size. Sizes are display text that starts as "0 B".
 */
using System.Xml.Serialization;

namespace ModLibrary;

public class TextureSummary
{
    [XmlAttribute("Width")]
    public int Width;
    
    [XmlAttribute("Height")]
    public int Height;
    
    [XmlAttribute("Count")]
    public int Count;
    
    [XmlAttribute("Size")]
    public string Size = "0 B";
}

public class TextureSummaryList
{
    [XmlAttribute("Size")]
    public string Size = "0 B";
    
    [XmlElement("Texture")]
    public List<TextureSummary> Textures = [];
}
