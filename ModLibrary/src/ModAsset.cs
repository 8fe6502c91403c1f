/*
 * Base for XML-loaded assets; OnDataLoad binds an asset to its mod, hashes its Id and registers it
 * in ModLoader.AllAssets, and subclasses call it before their own loading.
 */
using System;
using System.Xml.Serialization;
using ModLibrary.Gui;

namespace ModLibrary;

[XmlRoot]
public abstract class ModAsset : ILibraryData, IListable, IKeyed
{
    [XmlAttribute]
    public string Id { get; set; } = string.Empty;

    [XmlIgnore]
    public Mod? Mod { get; protected set; }

    [XmlIgnore]
    public KeyHash Hash { get; protected set; }
    /// <summary>
    /// The actual path string of the input file.
    /// </summary>
    [XmlIgnore]
    public string SourceFilePath { get; internal set; }

    public virtual void OnDataLoad(Mod mod)
    {
        this.Mod = mod;
        // Hash reflects Id at load time only; changing Id later leaves it stale.
        Hash = KeyHash.Make(Id.AsSpan());
        ModLoader.AllAssets.Register(this);
    }

    public virtual void ToConsole()
    {
        ToRow().ToConsole();
    }

    public virtual TableString.Row ToRow()
    {
        return TableString.Row.Create("asset", Id);
    }
}
