/*
 * Holds a model's material slots as material references, checks and data-loads them, and builds an
 * engine appearance whose slot array lists each reference's bound material index in list order.
 */
using valdetor;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

public class ModelAppearanceValue : IModValue
{
    [XmlElement("Material")]
    public List<MaterialReference> Materials;

    public bool IsValid()
    {
        if (Materials == null) return false;
        // An empty list is valid. A single null entry makes the whole value invalid.
        return Materials.All(m => m?.IsValid() == true);
    }

    public void OnDataLoad(Mod mod)
    {
        if (Materials == null) return;
        foreach (var mat in Materials)
        {
            mat.OnDataLoad(mod);
        }
    }

    public global::Valdetor.Model.Appearance MakeModelAppearance()
    {
        return new global::Valdetor.Model.Appearance()
        {
            materialSlots = Materials.Select(m => m.GetMaterialIndex()).ToArray()
        };
    }
}
