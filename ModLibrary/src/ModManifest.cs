/*
 * Holds the ordered list of mods with their enabled flags, as read from and written to the local
 * TOML manifest. Save writes each entry's id and enabled flag, then records the saved state in
 * State and Index. IsChanged compares against those fields, so it reports edits made since the
 * last Save.
 */
using System.Text;
using Tomlet.Attributes;

namespace ModLibrary;

public class ModManifest
{
    /// <summary>
    /// With no source, Mods stays an empty list. Otherwise each entry is copied into a new
    /// ModEntry, so editing the copy leaves the source untouched.
    /// </summary>
    public ModManifest(ModManifest? manifest = null)
    {
        if (manifest == null)
        {
            return;
        }

        Mods = new List<ModEntry>(manifest.Mods.Count);
        foreach (var x in manifest.Mods)
        {
            Mods.Add(new ModEntry(x));
        }
    }

    [TomlDoNotInlineObject]
    [TomlProperty("mods")]
    public List<ModEntry> Mods { get; set; } = new(5);

    /// <summary>
    /// The TOML is built by hand, so only id and enabled reach the file and the other fields are
    /// kept in memory only.
    /// </summary>
    public void Save()
    {
        var tomlBuilder = new StringBuilder();

        foreach (var mod in Mods)
        {
            tomlBuilder.AppendLine("[[mods]]");
            tomlBuilder.AppendLine($"id = \"{mod.Id}\"");
            tomlBuilder.AppendLine($"enabled = {mod.Enabled.ToString().ToLowerInvariant()}");
            tomlBuilder.AppendLine();
        }

        File.WriteAllText(ModLoader.LocalManifestPath, tomlBuilder.ToString());

        // Runs after the write, so IsChanged returns false until an entry is toggled or moved.
        for (var i = 0; i < Mods.Count; ++i)
        {
            Mods[i].State = Mods[i].Enabled;
            Mods[i].Index = i;
        }
    }

    /// <summary>
    /// Returns true if any entry's flag differs from its saved State, or if it sits at a new
    /// position. For example, swapping two entries makes both their Index values differ from i.
    /// </summary>
    public bool IsChanged()
    {
        for (var i = 0; i < Mods.Count; ++i)
        {
            var entry = Mods[i];
            if (entry.Enabled != entry.State)
            {
                return true;
            }

            if (entry.Index != i)
            {
                return true;
            }
        }

        return false;
    }
}

public class ModEntry
{
    public ModEntry()
    {
    }

    public ModEntry(ModEntry mod)
    {
        Id = mod.Id;
        Enabled = mod.Enabled;
        Index = mod.Index;
        Core = mod.Core;
        State = mod.State;
    }

    [TomlProperty("id")] public string Id { get; set; } = string.Empty;

    [TomlField("enabled")] public bool Enabled = true;

    /// <summary>
    /// Starts at -1 and State starts false, so entries that were never saved always count as
    /// changed.
    /// </summary>
    [TomlNonSerialized] public int Index = -1;

    [TomlNonSerialized] public bool Core = false;

    [TomlNonSerialized] public bool State = false;
}
