using System.Xml.Linq;

namespace Ellatix.Localization.ResX;

/// <summary>
/// The string entries of a .resx document: a root element named root holding data elements, each
/// with a name attribute, a value element and an optional comment element.
/// </summary>
public class ResXFile
{
    private static readonly XNamespace Xml = XNamespace.Xml;

    public Dictionary<string, ResXData> DataDictionary { get; } = [];

    /// <summary>
    /// Reads every data element as a string entry; other elements such as resheader are skipped.
    /// A repeated name keeps the last entry.
    /// </summary>
    public static Dictionary<string, ResXData> Parse(string text)
    {
        var document = XDocument.Parse(text, LoadOptions.PreserveWhitespace);
        var root = document.Root!;
        if (root.Name.LocalName != "root")
        {
            throw new ResXBadRootTagException($"Expected root tag 'root', found '{root.Name.LocalName}'");
        }

        var data = new Dictionary<string, ResXData>();
        foreach (var element in root.Elements("data"))
        {
            var name = element.Attribute("name")?.Value
                ?? throw new ResXNoAttributeException("A data element has no name attribute");
            var value = element.Element("value")?.Value
                ?? throw new ResXNoValueException($"Data element '{name}' has no value element");
            var comment = element.Element("comment")?.Value;

            data[name] = new ResXData(name, value, comment!);
        }

        return data;
    }

    /// <summary>
    /// Writes the entries in insertion order, after the header entries that mark the document as
    /// resx version 2.0.
    /// </summary>
    public string Build()
    {
        var root = new XElement("root",
            Header("resmimetype", "text/microsoft-resx"),
            Header("version", "2.0"),
            Header("reader", "System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
            Header("writer", "System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"));

        foreach (var data in DataDictionary.Values)
        {
            var element = new XElement("data",
                new XAttribute("name", data.Name),
                new XAttribute(Xml + "space", "preserve"),
                new XElement("value", data.Value));

            if (data.Comment is not null)
            {
                element.Add(new XElement("comment", data.Comment));
            }

            root.Add(element);
        }

        var declaration = new XDeclaration("1.0", "utf-8", null);
        return declaration + Environment.NewLine + root;
    }

    private static XElement Header(string name, string value)
        => new("resheader", new XAttribute("name", name), new XElement("value", value));
}
