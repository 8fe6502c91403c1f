using Valdetor;
using Valdetor.Rendering;
using Model = Valdetor.Model;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

public class ModelNode : ModelReference
{
    [XmlElement("Node")]
    public string modelNodePath;

    public override bool IsValid()
    {
        // A node reference also needs a node path to be valid.
        return base.IsValid() && modelNodePath.NotNullOrEmpty();
    }

    public Model.Node GetModelNode()
    {
        if (modelNodePath.IsNullOrEmpty()) return null;
        // Returns null when the node path no longer exists in the loaded model, for example after
        // the asset was edited.
        if (GetModel()?.nodes.TryGetValue(modelNodePath, out var node) ?? false)
            return node;
        return null;
    }

    /// <summary>
    /// This node's own subtree, stamped to a runtime instance, appearance 
    /// wrapped in the chain's if any.
    /// Null if the reference didn't resolve or no longer matches the asset.
    /// </summary>
    public new Model CreateInstance(string name)
    {
        // Instances only the named node's subtree, not the whole model.
        if (GetModelNode() is { } node)
        {
            var appearance = GetAppearanceValue()?.MakeModelAppearance();
            return Model.Node.CreateModelInstance(name, node, appearance);
        }
        return null;
    }
}
