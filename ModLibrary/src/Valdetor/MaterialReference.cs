/*
 * Resolves a material reference to its bound slot index, or slot 0 when the asset doesn't resolve.
 */
namespace ModLibrary.Valdetor;

public class MaterialReference : AssetReference<MaterialAsset>
{
    public int GetMaterialIndex()
    {
        if (GetAsset() is MaterialAsset asset)
            return asset.matIndex;
        return 0;
    }
}
