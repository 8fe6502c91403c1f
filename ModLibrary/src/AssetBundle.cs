/*
 * XML root holding a list of mod assets; loading the bundle binds itself and then every contained
 * asset to the same mod.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ModLibrary.Gui;

namespace ModLibrary;

[XmlRoot("Assets")]
public class AssetBundle : ModAsset
{
    public List<ModAsset> Assets = new List<ModAsset>();

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        foreach (ModAsset asset in Assets)
        {
            asset.OnDataLoad(mod);
        }
    }

    public override TableString.Row ToRow()
    {
        return TableString.Row.Create("assetbundle", Id);
    }
}
