/*
 * Clones config objects by saving the source into a fresh ConfigNode, giving any saved guid a new
 * random value so the copy has its own identity, then loading the node into a new instance; the
 * second overload passes the CfgContext to both Save and Load.
 */
using Ellatix.Configuration;

namespace Valdetor.IO;

public static class ConfigNodeUtil
{

    public static T CfgClone<T>(this T src) where T : class, IConfigNode
    {
        var node = new ConfigNode();
        src.Save(node);
        if (node.HasValue("guid"))
            node.SetValue("guid", Guid.NewGuid().ToString(), false);
        // The copy is created from the static type T, not the source's runtime type, so T needs a
        // parameterless constructor.
        var dst = Activator.CreateInstance(typeof(T)) as T;

        dst!.Load(node);

        return dst;
    }

    public static T CfgClone<T>(this T src, CfgContext context) where T : class, IConfigNodeAdv
    {
        var node = new ConfigNode();
        src.Save(node, context);
        if (node.HasValue("guid"))
            node.SetValue("guid", Guid.NewGuid().ToString(), false);
        var dst = Activator.CreateInstance(typeof(T)) as T;

        dst!.Load(node, context);

        return dst;
    }
}
