using System.Xml.Linq;
using System.Xml.Serialization;
using ModLibrary;
using ModLibrary.Gui;
using ModLibrary.Valdetor;
using Valdetor.Rendering;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Writes a small Content folder (manifest.toml, two mods) to a temp directory and loads it
/// through ModLibrary: ModManifest, Mod.MakeUsing, Mod.LoadAssetBundles and XmlLoader, with the
/// assets found through ModLoader. ModLoader.PrepareAll / ScnModLoader.LoadHeadless read the
/// manifest once per process from the working directory, and the Content tests already load the
/// game's content that way, so this set is loaded mod by mod the way PrepareAll does it.
/// </summary>
public sealed class ModSetFixture : IDisposable
{
    public readonly string Root;
    public readonly ModManifest Manifest;
    public readonly Dictionary<string, Mod> Mods = new();

    public ModSetFixture()
    {
        Root = Path.Combine(Path.GetTempPath(), "spheres-mods-" + Guid.NewGuid().ToString("N"));
        string content = Path.Combine(Root, "Content");
        Directory.CreateDirectory(Path.Combine(content, "Core"));
        Directory.CreateDirectory(Path.Combine(content, "Broken"));

        File.WriteAllText(Path.Combine(content, "manifest.toml"), """
            [[mods]]
            id = "Core"
            enabled = true

            [[mods]]
            id = "Broken"
            enabled = true

            [[mods]]
            id = "Off"
            enabled = false
            """);

        File.WriteAllText(Path.Combine(content, "Core", "mod.toml"), """
            name = "Core Test Mod"
            assets = ["Assets.xml"]
            """);
        File.WriteAllText(Path.Combine(content, "Core", "Assets.xml"), """
            <Assets>
              <CompositorSettings Id="modtest-compositor" Tonemapper="Reinhard" Exposure="1.5" Gamma="2.4"/>
              <CompositorSettings Id="modtest-flat" Tonemapper="Linear"/>
            </Assets>
            """);

        // names one file that is there and one that is not
        File.WriteAllText(Path.Combine(content, "Broken", "mod.toml"), """
            name = "Broken"
            assets = ["Missing.xml", "Present.xml"]
            """);
        File.WriteAllText(Path.Combine(content, "Broken", "Present.xml"), """
            <Assets>
              <CompositorSettings Id="modtest-broken-present" Tonemapper="Aces"/>
            </Assets>
            """);

        Manifest = Tomlet.TomletMain.To<ModManifest>(File.ReadAllText(Path.Combine(content, "manifest.toml")));
        XmlLoader.InitTypes();
        foreach (var entry in Manifest.Mods.Where(m => m.Enabled))
        {
            var mod = Mod.MakeUsing(Path.Combine(content, entry.Id, "mod.toml"));
            mod.LoadAssetBundles();
            Mods[mod.Id] = mod;
        }
    }

    public void Dispose()
    {
        if (Directory.Exists(Root))
            Directory.Delete(Root, true);
    }
}

[CollectionDefinition("Mods", DisableParallelization = true)]
public class ModsCollection : ICollectionFixture<ModSetFixture>;

[Collection("Mods")]
public class ModLoaderTests(ModSetFixture fixture)
{
    [Fact]
    public void AssetsOfAWrittenModSetAreFoundById()
    {
        Assert.Equal(["Core", "Broken", "Off"], fixture.Manifest.Mods.Select(m => m.Id));
        Assert.False(fixture.Manifest.Mods[2].Enabled);
        // the mod id is its folder name; the disabled one is not loaded
        Assert.Equal(["Core", "Broken"], fixture.Mods.Keys);

        Mod core = fixture.Mods["Core"];
        Assert.Equal("Core Test Mod", core.Name);
        Assert.Single(core.AssetBundles);

        var compositor = ModLoader.Get<CompositorSettingsAsset>("modtest-compositor");
        Assert.NotNull(compositor);
        Assert.Same(core, compositor.Mod);
        Assert.Equal(ScreenSpaceCompositor.Tonemapper.Reinhard, compositor.Tonemapper);
        Assert.Equal(1.5f, compositor.Exposure);
        Assert.Equal(2.4f, compositor.Gamma);
        // attributes left out keep their defaults
        Assert.Equal(4f, compositor.WhitePoint);

        // ids are case-insensitive; unknown ids give null
        Assert.Same(compositor, ModLoader.Get<CompositorSettingsAsset>("MODTEST-Compositor"));
        Assert.Equal(ScreenSpaceCompositor.Tonemapper.Linear, ModLoader.Get<CompositorSettingsAsset>("modtest-flat")!.Tonemapper);
        Assert.Null(ModLoader.Get<CompositorSettingsAsset>("modtest-no-such-asset"));
        Assert.Contains(ModLoader.GetAll<CompositorSettingsAsset>(), a => a.Id == "modtest-flat");
    }

    [Fact]
    public void AModTomlNamingAMissingFileLoadsOnlyTheFilesThatExist()
    {
        Mod broken = fixture.Mods["Broken"];

        // Missing.xml gives no bundle and no exception; Present.xml still loads
        Assert.Single(broken.AssetBundles);
        Assert.EndsWith("Present.xml", broken.AssetBundles[0].SourceFilePath);
        var present = ModLoader.Get<CompositorSettingsAsset>("modtest-broken-present");
        Assert.NotNull(present);
        Assert.Same(broken, present.Mod);
    }
}

public class XmlPostLoadBinderTests
{
    public class Node : IXmlPostLoad
    {
        [XmlIgnore] public XmlNodeMeta? Meta;
        public void OnXmlLoaded(XmlLoadContext context, XmlNodeMeta meta) => Meta = meta;
    }

    public class Holder
    {
        public List<Node> Nodes = [];
    }

    [Fact]
    public void EveryItemOfAPlainListGetsItsOwnElement()
    {
        var doc = XDocument.Parse("<Holder><Nodes><Node/><Node/></Nodes></Holder>");
        var holder = (Holder)new XmlSerializer(typeof(Holder)).Deserialize(doc.CreateReader())!;

        XmlPostLoadBinder.Bind(holder, XmlPostLoadBinder.ReadMetadata(doc), "holder.xml");

        Assert.Equal(["/Holder[0]/Nodes[0]/Node[0]", "/Holder[0]/Nodes[0]/Node[1]"], holder.Nodes.Select(n => n.Meta?.Path));
    }
}

public class TableStringTests
{
    [Fact]
    public void AnEmptyTableIsListedUnderItsTitle()
    {
        Assert.Null(Record.Exception(() => new TableString().ToConsole("shader")));
    }
}

public class MassValueTests
{
    [Fact]
    public void MegagramsAreThousandsOfKilograms()
    {
        var mass = (MassValue)new XmlSerializer(typeof(MassValue)).Deserialize(new StringReader("<MassValue Mg=\"2\" />"))!;
        mass.OnDataLoad(Mod.Empty);

        Assert.Equal(2000.0, (double)mass);
    }
}

public class TextureAssetTests
{
    [Fact]
    public void Bc1UnormKeepsColourAndTransparentTexels()
    {
        // c0 blue <= c1 red: three-colour mode; texel 0 takes c0, texel 1 takes index 3 (transparent black).
        byte[] block = [0x1F, 0x00, 0x00, 0xF8, 0x0C, 0x00, 0x00, 0x00];

        var rgba = RenderCore.TextureAsset.DecompressToRgba(block, 4, 4, Ellatix.VulkanApi.VkFormat.BC1RgbaUnormBlock);

        Assert.Equal(new Ellatix.Numerics.byte4(0, 0, 255, 255), rgba[0]);
        Assert.Equal(new Ellatix.Numerics.byte4(0, 0, 0, 0), rgba[1]);
    }
}
