namespace Valdetor.IO;

public static class ConfigNodeAdvExt
{
    /// <summary>
    /// Loads the node from <paramref name="node"/> into <paramref name="o"/>.
    /// Extension method for <see cref="IConfigNodeAdv.Load"/>
    /// </summary>
    /// <param name="o">The object instance.</param>
    /// <param name="node">The <see cref="ConfigNode"/> to load from.</param>
    /// <param name="context">The <see cref="CfgContext"/> for the CfgFieldAttribute.</param>
    /// <typeparam name="T">The implementing <see cref="IConfigNodeAdv"/>.</typeparam>
    /// <returns>The object passed in <paramref name="o"/>.</returns>
    public static T Load<T>(this T o, ConfigNode node, CfgContext context) where T : IConfigNodeAdv
    {
        o.Load(node, context);
        return o;
    }
    
    /// <summary>
    /// Saves <paramref name="o"/> into <paramref name="node"/>.
    /// Extension method for <see cref="IConfigNodeAdv.Save"/>
    /// </summary>
    /// <param name="o">The object instance.</param>
    /// <param name="node">The <see cref="ConfigNode"/> to save to.</param>
    /// <param name="context">The <see cref="CfgContext"/> for the CfgFieldAttribute.</param>
    /// <typeparam name="T">The implementing <see cref="IConfigNodeAdv"/>.</typeparam>
    public static void Save<T>(this T o, ConfigNode node, CfgContext context) where T : IConfigNodeAdv
    {
        o.Save(node, context);
    }
}

public abstract class CfgNode : IConfigNodeAdv
{
    protected virtual string GetNodeName()
    {
        // The default node name is the full type name, so renaming or moving the class makes
        // previously saved data unreadable.
        return this.GetType().FullName;
    }

    /// <summary>
    /// Wraps the fields in a child node, so Load has to be given the same parent node that Save was
    /// given.
    /// </summary>
    void IConfigNodeAdv.Save(ConfigNode node, CfgContext context)
    {
        CfgFieldUtil.SaveCfgFields(node.AddNode(this.GetNodeName()), this, context);
    }

    void IConfigNodeAdv.Load(ConfigNode node, CfgContext context)
    {
        string nodeName = GetNodeName();
        // A missing child node leaves every field at its current value.
        if (node.HasNode(nodeName))
            CfgFieldUtil.LoadCfgFields(node.GetNode(this.GetNodeName()), this, context);
    }
}
