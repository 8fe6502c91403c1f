namespace Valdetor.IO;

/// <summary>
///     A ConfigNode interface that can use context, extended by CfgFieldAttribute.
/// </summary>
public interface IConfigNodeAdv
{
    /// <summary>
    ///     Loads a node into obj with the given context.
    /// </summary>
    public void Load(ConfigNode node, CfgContext context)
    {
        // Default implementations map marked fields straight into the given node with no wrapping
        // child node.
        CfgFieldUtil.LoadCfgFields(node, this, context);
    }

    /// <summary>
    ///     Saves a node from obj with the given context.
    /// </summary>
    public void Save(ConfigNode node, CfgContext context)
    {
        CfgFieldUtil.SaveCfgFields(node, this, context);
    }
}
