/*
 * A model asset reference that can carry its own Appearance. A valid reference resolves the Model
 * through its alias first and then its direct asset, and instances use the reference's appearance
 * before the asset's.
 */
using Valdetor;
using Valdetor.Rendering;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

public class ModelReference : AssetReference<ModelAsset>
{
    [XmlElement("Appearance")]
    public ModelAppearanceValue Appearance { get; set; }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        Appearance?.OnDataLoad(mod);
    }

    /// <summary>
    /// Get the asset's (alias's) loaded Model
    /// Null if unloaded
    /// </summary>
    public Model GetModel()
    {
        if (!IsValid()) return null;

        // A resolved alias whose asset has no loaded Model still falls back to the direct asset's
        // Model.
        return this.Alias?.Asset?.Model ?? Asset?.Model;
    }

    public ModelAppearanceValue GetAppearanceValue()
    {
        if (!IsValid()) return null;
        return Appearance ?? GetAsset()?.Appearance;
    }

    public Model CreateInstance(string name)
    {
        Model model = GetModel();
        if (model == null) return null;
        var appearance = GetAppearanceValue()?.MakeModelAppearance();
        return Model.CreateInstance(name, model, appearance);
    }
}
