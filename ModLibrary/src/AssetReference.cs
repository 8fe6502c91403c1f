/*
 * Refers to an asset either inline or through an Alias, resolving to whichever is set.
 */
using System.Xml.Serialization;

namespace ModLibrary;

public abstract class AssetReference<T> : IModValue where T : ModAsset
{
    [XmlElement("Asset")]
    public T? Asset;

    [XmlElement("Alias")]
    public Alias<T>? Alias;

    public virtual bool IsValid()
    {
        // Exclusive or: valid only when exactly one of an inline asset or a non-empty alias Id is
        // present.
        return (Asset != null) ^ (Alias?.IsValid() ?? false);
    }

    public virtual void OnDataLoad(Mod mod)
    {
        Asset?.OnDataLoad(mod);
    }

    public virtual T? GetAsset()
    {
        if (!IsValid())
        {
            return null;
        }

        return Alias?.Asset ?? Asset;
    }
}
