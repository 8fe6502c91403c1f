namespace ValdetorEnv.Attributes
{
    /// <summary>
    /// Marks a node field as a value of the node, optionally under another name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class NodeValueAttribute : Attribute
    {
        public string? Name { get; }

        public NodeValueAttribute(string? name = null)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Marks a node field that holds another node of the scene.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class NodeSubnodeAttribute : Attribute
    {
    }
}

namespace ValdetorEnv
{
    /// <summary>
    /// Marks a node field that must be set before the node runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class RequiredAttribute : Attribute
    {
    }
}
