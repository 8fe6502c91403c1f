namespace Ellatix.Configuration;

/// <summary>
/// An in-memory configuration tree: named text values and named child nodes, each kept in the
/// order added. Names may repeat; lookups by name take the first match.
/// </summary>
public class ConfigNode
{
    private readonly List<Value> _values = [];
    private readonly List<(string Name, ConfigNode Node)> _nodes = [];
    private string? _comment;
    private string? _precedingCommentLines;

    public ConfigNode()
    {
    }

    /// <summary>
    /// Comments are kept beside the entry for a writer to place; they do not change lookups.
    /// </summary>
    public ConfigNode AddNode(string name, string? comment = null, string? precedingCommentLines = null)
    {
        var node = new ConfigNode { _comment = comment, _precedingCommentLines = precedingCommentLines };
        _nodes.Add((name, node));
        return node;
    }

    public void AddValue(string name, string value, string? comment = null, string? precedingCommentLines = null)
        => _values.Add(new Value(name, value, comment, precedingCommentLines));

    public bool HasValue(string name)
        => _values.Exists(v => v.Name == name);

    /// <summary>
    /// Null when there is no value with that name.
    /// </summary>
    public string GetValue(string name)
        => _values.Find(v => v.Name == name)?.Text;

    /// <summary>
    /// Changes the first value with that name. When there is none, the value is added only if
    /// createIfMissing is set.
    /// </summary>
    public void SetValue(string name, string value, bool createIfMissing)
    {
        var existing = _values.Find(v => v.Name == name);
        if (existing is not null)
        {
            existing.Text = value;
            return;
        }

        if (createIfMissing)
        {
            AddValue(name, value);
        }
    }

    public bool HasNode(string name)
        => _nodes.Exists(n => n.Name == name);

    /// <summary>
    /// Null when there is no child node with that name.
    /// </summary>
    public ConfigNode GetNode(string name)
        => _nodes.Find(n => n.Name == name).Node;

    public IEnumerable<ConfigNode> GetNodes()
        => _nodes.Select(n => n.Node);

    /// <summary>
    /// Types whose values a node stores as one line of text: primitives, enums, string, decimal,
    /// DateTime, and value types that format themselves (vectors, matrices, colours).
    /// </summary>
    public static bool IsSupportedType(Type type)
        => type.IsPrimitive
           || type.IsEnum
           || type == typeof(string)
           || type == typeof(decimal)
           || type == typeof(DateTime)
           || (type.IsValueType && typeof(IFormattable).IsAssignableFrom(type));

    private sealed class Value(string name, string text, string? comment, string? precedingCommentLines)
    {
        public string Name { get; } = name;
        public string Text { get; set; } = text;
        public string? Comment { get; } = comment;
        public string? PrecedingCommentLines { get; } = precedingCommentLines;
    }
}
