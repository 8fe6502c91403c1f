/*
 * Describes the metadata of a loaded XML file: the context pairs the file path with the root node.
 * Each node records its name, namespace, attributes, text, path and optional line position.
 * Children and Parent can be set, so the tree can be linked up after the nodes are built.
 */
namespace ModLibrary;

public sealed class XmlLoadContext
{
    public required string FilePath { get; init; }
    public required XmlNodeMeta Root { get; init; }
}

public sealed class XmlNodeMeta
{
    public required string ElementName { get; init; }
    public required string NamespaceUri { get; init; }
    public required IReadOnlyDictionary<string, string> Attributes { get; init; }
    public required IReadOnlyList<XmlNodeMeta> Children { get; set; }
    public required string TextContent { get; init; }
    public XmlNodeMeta? Parent { get; set; }
    public required string Path { get; init; }
    public int? LineNumber { get; init; }
    public int? LinePosition { get; init; }
}
