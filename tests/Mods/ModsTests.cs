using ModLibrary;
using ModLibrary.Valdetor;
using Valdetor.Rendering;
using ValdetorEnv;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Writes a small Content folder to a temp directory and loads it once through
/// ScnModLoader.LoadHeadless (ModLoader.PrepareAll + LoadAll + AssignDefaults). The loader reads
/// "Content" from the working directory and keeps its state in statics, so the load runs once,
/// with the working directory switched only for its duration.
/// </summary>
public sealed class ModSetFixture : IDisposable
{
    public readonly string Root;
    public readonly bool LoadedEventRan;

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
            id = "Absent"
            enabled = true

            [[mods]]
            id = "Off"
            enabled = false
            """);

        File.WriteAllText(Path.Combine(content, "Core", "mod.toml"), """
            name = "Core"
            assets = ["Assets.xml"]
            """);
        File.WriteAllText(Path.Combine(content, "Core", "Assets.xml"), """
            <Assets>
              <CompositorSettings Id="compositor" Tonemapper="Reinhard" Exposure="1.5" Gamma="2.4"/>
              <CompositorSettings Id="compositor-flat" Tonemapper="Linear"/>
              <NotAnAssetType Id="skipped"/>
            </Assets>
            """);

        // names one file that is there and one that is not
        File.WriteAllText(Path.Combine(content, "Broken", "mod.toml"), """
            name = "Broken"
            assets = ["Missing.xml", "Present.xml"]
            """);
        File.WriteAllText(Path.Combine(content, "Broken", "Present.xml"), """
            <Assets>
              <CompositorSettings Id="broken-present" Tonemapper="Aces"/>
            </Assets>
            """);

        // the user copy of the manifest goes to Documents/My Games/<AppNameShort>
        Constants.AppNameShort = "spheres-mods-test-" + Guid.NewGuid().ToString("N");

        string previous = Environment.CurrentDirectory;
        try
        {
            Environment.CurrentDirectory = Root;
            ScnModLoader.LoadHeadless();
        }
        finally
        {
            Environment.CurrentDirectory = previous;
        }

        bool ran = false;
        ScnModLoader.RunOnceAfterLoaded += () => ran = true;
        LoadedEventRan = ran;
    }

    public void Dispose()
    {
        if (Directory.Exists(Constants.DocumentsFolderPath))
            Directory.Delete(Constants.DocumentsFolderPath, true);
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
    public void AssetsOfAWrittenModAreFoundById()
    {
        Assert.True(ScnModLoader.LoadComplete);
        Assert.True(fixture.LoadedEventRan);

        Mod core = ModLoader.Find("Core");
        Assert.NotNull(core);
        Assert.Equal("Core", core.Name);
        Assert.Single(core.AssetBundles);

        var compositor = ModLoader.Get<CompositorSettingsAsset>("compositor");
        Assert.NotNull(compositor);
        Assert.Same(core, compositor.Mod);
        Assert.Equal(ScreenSpaceCompositor.Tonemapper.Reinhard, compositor.Tonemapper);
        Assert.Equal(1.5f, compositor.Exposure);
        Assert.Equal(2.4f, compositor.Gamma);
        // attributes left out keep their defaults
        Assert.Equal(4f, compositor.WhitePoint);

        // ids are case-insensitive
        Assert.Same(compositor, ModLoader.Get<CompositorSettingsAsset>("COMPOSITOR"));
        Assert.Equal(ScreenSpaceCompositor.Tonemapper.Linear,
            ModLoader.Get<CompositorSettingsAsset>("compositor-flat")!.Tonemapper);

        // unknown elements are skipped, unknown ids give null
        Assert.Null(ModLoader.Get<CompositorSettingsAsset>("skipped"));
        Assert.Null(ModLoader.Get<CompositorSettingsAsset>("no-such-asset"));
        Assert.Contains(ModLoader.GetAll<CompositorSettingsAsset>(), a => a.Id == "compositor-flat");
    }

    [Fact]
    public void AModTomlNamingAMissingFileLoadsOnlyTheFilesThatExist()
    {
        Mod broken = ModLoader.Find("Broken");
        Assert.NotNull(broken);

        // Missing.xml gives no bundle; Present.xml still loads
        Assert.Single(broken.AssetBundles);
        Assert.EndsWith("Present.xml", broken.AssetBundles[0].SourceFilePath);
        var present = ModLoader.Get<CompositorSettingsAsset>("broken-present");
        Assert.NotNull(present);
        Assert.Same(broken, present.Mod);

        // a manifest entry without a folder, and a disabled one, are not registered
        Assert.Null(ModLoader.Find("Absent"));
        Assert.Null(ModLoader.Find("Off"));
    }
}
