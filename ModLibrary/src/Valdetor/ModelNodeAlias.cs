/*
 * Names a node path inside a ModelAsset alias and looks the node up by exact key, either in the
 * asset's loaded Model or in any Model passed in. It returns null when the model or path is
 * missing.
 */
using Valdetor;
using Valdetor.Rendering;
using System.Xml.Serialization;
using Model = Valdetor.Model;

namespace ModLibrary.Valdetor;

public class ModelNodeAlias : Alias<ModelAsset>
{
    [XmlAttribute("NodePath")]
    public string modelNodePath;
    #region Model Nodes

    public Model.Node GetNodeInAsset()
    {
        if (Asset?.Model == null) return null;
        return GetNodeInModel(Asset.Model);
    }

    public Model.Node GetNodeInModel(Model mdl)
    {
        if (mdl == null || modelNodePath.IsNullOrEmpty()) return null;
        if (mdl.nodes.TryGetValue(modelNodePath, out var node)) return node;
        return null;
    }

    #endregion
}
