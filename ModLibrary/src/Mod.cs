/*
 * Mod manifest parsed from TOML, naming the mod, listing asset bundle files relative to its
 * directory and holding console settings. MakeUsing builds one from a manifest path and hashes its
 * Id; LoadAssetBundles then reads each listed XML bundle, binding its assets to this mod. Empty is
 * a shared blank mod that the unit value constructors pass when built in code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ellatix.Logging;
using ModLibrary.Gui;
using Tomlet.Attributes;
using static Tomlet.TomletMain;

namespace ModLibrary;

public class Mod : ILibraryData, IListable
{
    public string Id { get; set; } = string.Empty;

    [TomlField("name")]
    public string Name = string.Empty;

    [field: TomlNonSerialized]
    public KeyHash Hash { get; private set; }

    [field: TomlNonSerialized]
    public string DirectoryPath { get; set; } = string.Empty;

    [TomlField("assets")]
    string[] Assets = [];

    [TomlField("console"),
    TomlDoNotInlineObject]
    public ConsoleSettings Console = new ConsoleSettings();
    public List<AssetBundle> AssetBundles = new List<AssetBundle>();

    public static readonly Mod Empty = new Mod();

    public static Mod MakeUsing(string manifestPath)
    {
        Mod content = To<Mod>(File.ReadAllText(manifestPath));
        // Id comes from the manifest path, not the TOML, and must be set before OnDataLoad hashes
        // it.
        content.Id = ModLoader.GetModName(manifestPath);
        content.DirectoryPath = Path.GetDirectoryName(manifestPath) ?? "";
        content.DirectoryPath = Filepath.CorrectSeparators(content.DirectoryPath);
        content.OnDataLoad(content);

        return content;
    }

    public void OnDataLoad(Mod mod)
    {
        Hash = KeyHash.Make(Id.AsSpan());
    }

    public void LoadAssetBundles()
    {
        // Each listed path is resolved against the mod directory; bundles that come back null are
        // skipped, and a second call appends the bundles again.
        foreach (string assetPath in Assets)
        {
            AssetBundle? assetBundle = XmlLoader.Load<AssetBundle>(Path.Combine(DirectoryPath, assetPath), this);
            if (assetBundle != null)
            {
                AssetBundles.Add(assetBundle);
            }
        }
    }

    public bool IsValid()
    {
        return !string.IsNullOrEmpty(Id);
    }

    public string GetPath(string localPath)
    {
        return Filepath.CorrectSeparators(Path.Combine(DirectoryPath, localPath));
    }

    public void ToConsole()
    {
        Log.Debug($"mod '{Id}'");
    }

    public TableString.Row ToRow()
    {
        return TableString.Row.Create(Id, Name);
    }
}
