/*
 * Returns the referenced asset's skinned model, or null if the asset or model is missing.
 */
using ModLibrary;

namespace ModLibrary.Valdetor;

/// <summary>
/// skinned model reference
/// </summary>
public class SkinnedModelReference : AssetReference<SkinnedModelAsset>
{
    public global::Valdetor.SkinnedModel? GetModel()
    {
        return GetAsset()?.SkinnedModel;
    }
}
