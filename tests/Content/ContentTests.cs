using System.Reflection;
using System.Text.RegularExpressions;
using Ellatix.Logging;
using Microsoft.Extensions.Logging;
using ModLibrary;
using ModLibrary.Valdetor;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Match;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using ValdetorEnv;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Loads Spheres/Content once, headless, through ScnModLoader.LoadHeadless, with the warnings and
/// errors of the load recorded. The loader keeps its state in statics, so every content test shares
/// this one load.
/// </summary>
public sealed class ContentFixture : IDisposable
{
    public readonly List<string> Problems = [];
    private readonly string documents;

    public ContentFixture()
    {
        // The loader reads Content/ from the working directory: beside the test binaries if the
        // build copied it there, else the game's own folder.
        string? root = AppContext.BaseDirectory;
        while (root != null && !File.Exists(Path.Combine(root, "Content", "manifest.toml"))
               && !File.Exists(Path.Combine(root, "Spheres", "Content", "manifest.toml")))
            root = Path.GetDirectoryName(root);
        Assert.NotNull(root);
        if (!File.Exists(Path.Combine(root!, "Content", "manifest.toml")))
            root = Path.Combine(root!, "Spheres");
        Directory.SetCurrentDirectory(root!);

        // A folder of its own for the user copy of the manifest, so an older copy can't change the mods.
        Constants.AppNameShort = "SpheresContentTests-" + Guid.NewGuid().ToString("N");
        documents = Constants.DocumentsFolderPath;

        LogSystem.Initialize(builder => builder.SetMinimumLevel(LogLevel.Warning).AddProvider(new Recorder(Problems)));
        ModifierEffects.Register();
        ScnModLoader.LoadHeadless();
    }

    public void Dispose()
    {
        if (Directory.Exists(documents))
            Directory.Delete(documents, true);
    }

    private sealed class Recorder(List<string> lines) : ILoggerProvider, ILogger
    {
        public ILogger CreateLogger(string categoryName) => this;
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => logLevel >= LogLevel.Warning;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (logLevel >= LogLevel.Warning)
                lock (lines)
                    lines.Add($"{logLevel}: {formatter(state, exception)}");
        }

        public void Dispose()
        {
        }
    }
}

public class ContentTests(ContentFixture content) : IClassFixture<ContentFixture>
{
    private static readonly string[] WeaponIds = ["blaster", "lobber", "railgun"];

    private static IEnumerable<string> FixedIds(Type ids) =>
        ids.GetFields(BindingFlags.Public | BindingFlags.Static)
           .Where(f => f.IsLiteral && f.FieldType == typeof(string) && !f.Name.EndsWith("Prefix"))
           .Select(f => (string)f.GetRawConstantValue()!);

    private static IEnumerable<string> Materials => Enum.GetValues<PieceMaterial>().Select(m => m.ToString().ToLowerInvariant());

    [Fact]
    public void HeadlessLoad_LogsNoWarningOrError()
    {
        Assert.True(ScnModLoader.LoadComplete);
        Assert.Empty(content.Problems);
    }

    [Fact]
    public void EverySoundId_IsDefined()
    {
        var ids = FixedIds(typeof(SoundIds))
            .Concat(WeaponDefinition.All.Select(w => SoundIds.WeaponFirePrefix + w.Id))
            .Concat(Materials.Select(m => SoundIds.BreakPrefix + m))
            .Concat(Materials.Select(m => SoundIds.ChipPrefix + m));

        Assert.Empty(ids.Where(id => ModLoader.Get<SoundBehavior>(id) is null));
    }

    [Fact]
    public void EveryEffectId_IsDefined_TrailsAndAmbientStream()
    {
        var bursts = FixedIds(typeof(EffectIds)).Where(id => id != EffectIds.Ambient)
            .Concat(WeaponDefinition.All.Select(w => EffectIds.MuzzlePrefix + w.Id))
            .Concat(Materials.Select(m => EffectIds.BreakPrefix + m))
            .ToList();
        var streams = WeaponDefinition.All.Select(w => EffectIds.TrailPrefix + w.Id).Append(EffectIds.Ambient).ToList();

        Assert.Empty(bursts.Concat(streams).Where(id => ParticleEffects.Get(id) is null));
        Assert.Empty(bursts.Where(id => ParticleEffects.Get(id)!.Streams));
        Assert.All(streams, id => Assert.True(ParticleEffects.Get(id)!.Streams, id));
    }

    [Fact]
    public void EveryFileAsset_PointsAtAFileThatExists()
    {
        var files = ModLoader.GetAll<FileValue>().ToList();

        Assert.Contains(files, f => f.Id == "mdl-char");
        Assert.Contains(files, f => f.Id == "idle");
        Assert.Contains(files, f => f.Id == "run");
        Assert.Empty(files.Where(f => !File.Exists(f.ModPath)).Select(f => f.ModPath));
    }

    [Fact]
    public void TheLevelsTheCodeNames_Load_ZigguratFirst_FiveInRotation()
    {
        foreach (var id in new[] { "lvl-ziggurat", "lvl-spires", "lvl-lagoon", "lvl-tidepools" })
            Assert.True(LevelDefinition.Get(id) is { Spawns.Count: >= 4 }, id);

        // The demo and --selftest start on the first level; a match draws 5 different maps.
        Assert.Equal("lvl-ziggurat", LevelDefinition.All[0].Id);
        Assert.True(MatchDirector.Rotation.Count >= 5);
    }

    [Fact]
    public void Levels_CarryThePiecesTheSelfTestLooksFor()
    {
        var ziggurat = LevelDefinition.Get("lvl-ziggurat");
        Assert.Equal(0f, ziggurat.GetSpawn(0).Position.X);
        Assert.Equal(-19.5f, ziggurat.GetSpawn(0).Position.Z);
        Assert.Contains(ziggurat.JumpPads, p => p.Launch * p.Launch / (2 * 9.81f) is > 9.5f and < 10.5f);

        Assert.Equal(-13f, LevelDefinition.Get("lvl-lagoon").KillHeight);

        var pools = LevelDefinition.Get("lvl-tidepools");
        Assert.Single(pools.Pieces, p => p.Floats && p.Box.Size.X == 3f && p.Box.Position.X > 10f);
        Assert.Single(pools.Pieces, p => p.Breakable && p.Box.Size.X == 14f && p.Box.Position.Z > 0f);
        Assert.Equal(4, pools.Pieces.Count(p => p.Material == PieceMaterial.Glass && p.Breakable));
        Assert.Equal(0f, pools.WaterUnder(3.5f, 0f, 16f).SurfaceY);
    }

    [Fact]
    public void CharacterAndWeapons_Load_BlasterFirstInTheOffer()
    {
        Assert.Equal(CharacterDefinition.DefaultId, CharacterDefinition.Default.Id);
        Assert.Equal(WeaponDefinition.BlasterId, CharacterDefinition.Default.StartingWeaponId);
        Assert.Equal(WeaponIds, WeaponDefinition.All.Select(w => w.Id));
    }

    [Fact]
    public void Rules_StatsAndAimTuning_ComeFromContent()
    {
        Assert.NotSame(MatchRules.Defaults, MatchRules.Current);
        Assert.NotSame(ModifierRules.Defaults, ModifierRules.Current);
        Assert.Contains(AimTuning.Current, ModLoader.GetAll<AimTuning>());
        Assert.Equal(Enum.GetValues<StatId>().Length, ModLoader.GetAll<StatDefinition>().Count(s => s.IsValid));
    }

    [Theory]
    [InlineData(new string[0], 20f, 100f, 1)]
    [InlineData(new[] { "mod-hard-hitter", "mod-hard-hitter", "mod-thick-skin" }, 24f, 120f, 1)]
    [InlineData(new[] { "mod-hard-hitter", "mod-hard-hitter", "mod-thick-skin", "mod-glass-cannon" }, 32f, 90f, 1)]
    [InlineData(new[] { "mod-split-shot" }, 20f, 100f, 3)]
    public void Modifiers_GiveTheStatsTheSelfTestExpects(string[] picks, float damage, float maxHealth, int projectiles)
    {
        var blaster = WeaponDefinition.Get(WeaponDefinition.BlasterId);
        var sheet = StatSheet.Build(StatCatalog.Loaded, CharacterDefinition.Default.Stats, blaster.Stats,
            OwnedModifiers.FromIds(picks, ModifierDefinition.Get), blaster.Id, blaster.Affinities);

        Assert.Equal(damage, sheet[StatId.Damage], 3);
        Assert.Equal(maxHealth, sheet[StatId.MaxHealth], 3);
        Assert.Equal(projectiles, sheet.Int(StatId.ProjectileCount));
    }

    [Fact]
    public void TheModifiersTheCodeNames_Load()
    {
        foreach (var id in new[] { "mod-vampire", "mod-thick-skin", "mod-ricochet", "mod-hard-hitter", "mod-glass-cannon", "mod-thorns", "mod-split-shot" })
            Assert.True(ModifierDefinition.Get(id) is { Effects.Count: > 0 }, id);
        Assert.False(ModifierDefinition.Get("mod-glass-cannon")!.CanTakeMore(1));
    }

    [Fact]
    public void ContentFingerprint_IsTwelveHexDigits_OfRealFiles()
    {
        Assert.Matches(new Regex("^[0-9a-f]{12}$"), GameVersion.Content);
        Assert.NotEqual(GameVersion.Fingerprint(""), GameVersion.Content);
    }
}
