/*
 * Discovers, loads and serves mod content from the Content folder. PrepareManifest copies the
 * shipped manifest into the documents folder when no local copy exists, then merges the shipped
 * entries into it. PrepareAll reads each enabled mod's definition and registers the valid ones.
 * LoadAll has each registered mod load its bundles, then runs every registered loader in parallel;
 * Bind and Link run the binder and linker queues the same way while pumping the loading screen.
 * Loaded items live in static keyed collections that Get and GetAll query by type, Reload rebuilds
 * chosen assets and their dependencies from their source files, and terminal commands list or
 * audit the registered content.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering.Std;
using Ellatix.ImGuiApi;
using Ellatix.VulkanApi;
using Ellatix.Logging;
using Valdetor;
using ModLibrary.Valdetor;
 
namespace ModLibrary;

public static class ModLoader
{
    private const string MOD_TOML = "mod.toml";
    private const string CONTENT_FOLDER = "Content";
    private const string CONTENT_MANIFEST = "manifest.toml";
    
    /// <summary>
    /// Keyed registries shared by the methods here: Get, GetAll, Contains and the terminal commands
    /// read them, and Reload finds its roots in AllAssets.
    /// </summary>
    internal static readonly SerializedCollection<Mod> AllMods = new("mods");
    internal static readonly SerializedCollection<ModAsset> AllAssets = new("assets");
    internal static readonly SerializedCollection<FileValue> AllFiles = new("files");
    internal static readonly SerializedCollection<ShaderAsset> AllShaders = new("Shaders");
    /// <summary>
    /// Console commands gathered from each registered mod by LoadAll, in mod registration order;
    /// nothing here clears them, so every LoadAll call appends again.
    /// </summary>
    public static List<string> OnBootCmds = new ();
    public static List<string> OnLoadCmds = new ();
    
    public static bool Headless = false;
    public static global::Valdetor.TextureSet BindlessTexturesSet { get; set; }
    public static MeshStorage MeshStorage { get; set; }
    public static MaterialSet<StdPbrPipeline.PbrParams> MaterialSet { get; set; }

    /// <summary>
    /// Work queues filled through the Register methods under a lock on the list itself. LoadAll,
    /// Bind and Link run them, and ReparseSourceFiles uses the same locks to trim them back.
    /// </summary>
    public static List<IModAssetLoader> Loaders = new ();
    public static List<IModAssetBinder> Binders = new ();
    public static List<IModAssetLinker> Linkers = new ();

    public static Mod Find(KeyHash hash) => AllMods.Find(hash);
    public static Mod Find(string id) => Find(KeyHash.Make(id.AsSpan()));

    /// <summary>
    /// Extracts the folder name that follows the Content segment. With '/' as separator,
    /// "Content/ModA/tex.png" gives startIndex 7 (the '/' after Content) and endIndex 12, and
    /// "/ModA" is trimmed to "ModA". A path without the segment throws ArgumentException.
    /// </summary>
    public static string GetModName(string path)
    {
        path = Path.Combine( path );
        var c_path = Path.Combine(CONTENT_FOLDER);
        var startIndex = path.IndexOf(c_path, StringComparison.InvariantCulture);
        if (startIndex == -1)
        {
            throw new ArgumentException("Path does not contain the expected segment '" + c_path + "'");
        }
        startIndex += c_path.Length;
        // The search starts one past startIndex because startIndex itself sits on the separator
        // that follows the Content segment.
        var endIndex = path.IndexOf(Path.DirectorySeparatorChar, startIndex + 1);
        if(endIndex == -1)
        {
            return path.Substring( startIndex ); // Assume the rest of the path is the name if no further separator is found
        }
        return path[startIndex..endIndex].Trim(Path.DirectorySeparatorChar);
    }
    
    public static void RegisterLoader(IModAssetLoader loader)
    {
        lock(Loaders)
            Loaders.Add(loader);
    }
    public static void RegisterBinder(IModAssetBinder binder)
    {
        lock(Binders)
            Binders.Add(binder);
    }
    public static void RegisterLinker(IModAssetLinker linker)
    {
        lock(Linkers)
            Linkers.Add(linker);
    }

    public static string GetAppPath(string localPath)
    {
        return Path.Combine(CONTENT_FOLDER, localPath);
    }

    /// <summary>
    /// Manifest stays null until PrepareManifest succeeds. After that the flag below makes later
    /// calls return true at once, without rereading either file.
    /// </summary>
    public static ModManifest Manifest = null;
    private static bool _manifestPrepared = false;

    public static string LocalManifestPath
    {
        get
        {
            return Path.Combine(Constants.DocumentsFolderPath, CONTENT_MANIFEST);
        }
    }
    
    public static bool PrepareManifest()
    {
        if (_manifestPrepared)
            return true;

        var content_dir = Path.Combine(CONTENT_FOLDER);
        if (!Directory.Exists( content_dir ))
        {
            Log.Error($"Content directory '{content_dir}' not found");
            return false;
        }

        // The shipped manifest is copied only when the user's copy is missing, so user edits such
        // as enabled flags survive later runs.
        if (!File.Exists(LocalManifestPath))
        {
            if(!Directory.Exists(Constants.DocumentsFolderPath))
                Directory.CreateDirectory(Constants.DocumentsFolderPath);
            File.Copy(Path.Combine(CONTENT_FOLDER, CONTENT_MANIFEST), LocalManifestPath, true);
        }

        if (!File.Exists(LocalManifestPath))
        {
            Log.Error($"Manifest file '{LocalManifestPath}' not found");
            return false;
        }

        //setup manifest
        Manifest = Tomlet.TomletMain.To<ModManifest>(File.ReadAllText(LocalManifestPath));
        var source_manifest_path = Path.Combine(content_dir, CONTENT_MANIFEST);
        var source_manifest = Tomlet.TomletMain.To<ModManifest>(File.ReadAllText(source_manifest_path));
        // Entries in the shipped manifest but not in the user's copy, matched by Id, are appended
        // to the user's copy and saved. Newly shipped mods therefore appear after the existing
        // ones.
        var orphanedMods = source_manifest.Mods.Where(entry => Manifest.Mods.All(m => m.Id != entry.Id)).ToList();
        if (orphanedMods.Count > 0)
        {
            Log.Warning($"Found {orphanedMods.Count} orphaned mods in '{source_manifest_path}'");
            Manifest.Mods.AddRange(orphanedMods);
            Manifest.Save();
        }
        //set core true
        foreach (var entry in Manifest.Mods.Where(entry => source_manifest.Mods.Any(m => m.Id == entry.Id)).ToList())
        {
            entry.Core = true;
        }
        
        _manifestPrepared = true;
        return true;
    }
    
    public static void PrepareAll()
    {
        var content_dir = Path.Combine(CONTENT_FOLDER);

        if(!PrepareManifest())
            return;

        // Index is the entry's position in the manifest list. It is set for each enabled entry
        // before the mod's folder is checked, so it follows manifest order even when the mod is
        // skipped afterwards. Disabled entries are left untouched, and a definition that fails
        // IsValid is dropped without a log line.
        for (int i = 0; i < Manifest.Mods.Count; i++)
        {
            var entry = Manifest.Mods[i];
            if (entry.Enabled)
            {
                entry.State = true;
                entry.Index = i;
                var mod_dir = Path.Combine(content_dir, entry.Id);
                if (!Directory.Exists(mod_dir))
                {
                    Log.Error($"Mod directory '{mod_dir}' not found");
                    continue;
                }
                var mod_toml = Path.Combine(mod_dir, MOD_TOML);
                if (!File.Exists(mod_toml))
                {
                    Log.Error($"Mod definition file '{mod_toml}' not found");
                    continue;
                }
                var mod = Mod.MakeUsing(mod_toml);
                if (mod.IsValid())
                {
                    Log.Info($"found mod '{mod.Id}'");
                    AllMods.Register(mod);
                }
            }
        }
        
    }

    /// <summary>
    /// Stores each file's size once, so the sort in LoadAll compares cached values instead of
    /// querying sizes during every comparison.
    /// </summary>
    private static readonly Func<FileValue, bool> CacheSize = (file) =>
    {
        file.Size = file.GetSize();
        return true;
    };

    /// <summary>
    /// Expects PrepareAll to have registered mods first; otherwise AllMods is empty and only the
    /// already registered loaders run.
    /// </summary>
    public static void LoadAll()
    {
        if(!PrepareManifest())
            return;
        
        //allow mods to load their assets
        foreach (var mod in AllMods.GetList())
        {
            mod.LoadAssetBundles();
            foreach (var cmd in mod.Console.OnLoad)
                OnLoadCmds.Add(cmd);
            foreach (var cmd in mod.Console.OnBoot)
                OnBootCmds.Add(cmd);
        }
        //the loaders will be loaded in parallel
        //loaded assets will still be in order
        Task task_1;
        lock (Loaders)
        {
            task_1 = Parallel.ForEachAsync(Loaders, (loader, token) =>
            {
                loader.LoadAsset();
                return ValueTask.CompletedTask;
            });
        }

        // Waits in 1 ms slices instead of blocking, so the current loading screen, if there is
        // one, gets a frame between checks.
        while (!task_1.Wait(1))
        {
            Loading.Current?.OnFrame();
        }
        AllFiles.ForEach(CacheSize);
        // Sorts files largest first. For sizes 5 and 3, x >= y holds and x <= y does not, giving
        // -1, so the 5 sorts before the 3; equal sizes give 0.
        Comparison<FileValue> sort = (x, y) =>
        {
            return x.Size >= y.Size ? x.Size <= y.Size ? 0 : -1 : 1;
        };
        AllFiles.SortList(sort);
        
    }

    public static void AssignDefaults()
    {
        TextureAssetValue.EmptyWhite = ModLoader.Get<TextureAssetValue>("EmptyWhite");
        TextureAssetValue.EmptyBlack = ModLoader.Get<TextureAssetValue>("EmptyBlack");
        TextureAssetValue.EmptyNormal = ModLoader.Get<TextureAssetValue>("EmptyNormal");
        TextureAssetValue.EmptyGrey = ModLoader.Get<TextureAssetValue>("EmptyGrey");
    }
    
    /// <summary>
    /// Looks in AllFiles when T is FileValue or derives from it, then in AllAssets for ModAsset
    /// types. A hash stored under another type, or a T that matches neither, yields null.
    /// </summary>
    public static T Get<T>(KeyHash kh) where T : class, IKeyed
    {
        var type = typeof(T);
        if (type == typeof(FileValue) || type.IsSubclassOf(typeof(FileValue)))
            if (AllFiles.Find(kh) is T asset)
                return asset;
        if (type == typeof(ModAsset) || type.IsSubclassOf(typeof(ModAsset)))
            if (AllAssets.Find(kh) is T asset)
                return asset;
        return null;
    }

    public static T Get<T>(string id) where T : class, IKeyed => Get<T>(KeyHash.Make(id.AsSpan()));

    public static void RegisterOrReplaceAsset(ModAsset asset)
    {
        AllAssets.RegisterOrReplace(asset);
    }

    /// <summary>
    /// ShaderAsset is tested before ModAsset so shader queries read AllShaders. Any other type
    /// throws rather than returning an empty sequence.
    /// </summary>
    public static IEnumerable<T> GetAll<T>() where T : IKeyed
    {
        var type = typeof(T);
        if (type == typeof(FileValue) || type.IsSubclassOf(typeof(FileValue)))
            return AllFiles.GetList().OfType<T>();
        if (type == typeof(ShaderAsset) || type.IsSubclassOf(typeof(ShaderAsset)))
            return AllShaders.GetList().OfType<T>();
        if (type == typeof(ModAsset) || type.IsSubclassOf(typeof(ModAsset)))
            return AllAssets.GetList().OfType<T>();
        throw new NullReferenceException("type '" + type.Name + "' not implemented for modlibrary.");
    }
    
    [TerminalAction("mods", "list all mods")]
    public static void AllModsToConsole()
    {
        AllMods.ToConsole();
    }
    
    [TerminalAction("assets", "list all assets")]
    public static void AllAssetsToConsole()
    {
        AllAssets.ToConsole();
    }
    
    [TerminalAction("files", "list all files")]
    public static void AllFilesToConsole()
    {
        AllFiles.ToConsole();
    }

    /// <summary>
    /// Pairs a path relative to Content with its FileInfo under Content and a size owned by
    /// Mod.Empty. The constructor reads File.Length, so the file must exist.
    /// </summary>
    private struct FileRef
    {
        public readonly FileInfo File;
        public readonly ByteValue Size;
        public readonly string Path;
        public FileRef(string filePath)
        {
            Path = filePath;
            filePath = System.IO.Path.Combine(CONTENT_FOLDER, filePath);
            File = new FileInfo(filePath);
            Size = new ByteValue(Mod.Empty, File.Length);
        }
    }
    
    /// <summary>
    /// Input is a space-separated list of search patterns and defaults to "*.*". The letters and
    /// digits of each pattern's extension name the output file, so "*.png *.dds" writes
    /// UnusedFiles_png_dds.txt to the documents folder, replacing any earlier one.
    /// </summary>
    [TerminalAction("unusedfiles", "list all unused files of the provided types", ArgParseMode.Raw)]
    public static void UnusedFilesToConsole(string input)
    {
        var contentPath = System.IO.Path.Combine(CONTENT_FOLDER);
        if (!Directory.Exists( contentPath ))
        {
            Log.Error($"Content directory '{contentPath}' not found");
            return;
        }
        if(string.IsNullOrEmpty(input))
            input = "*.*";
        var args = input.Split(' ');
        var unused = new List<FileRef>();
        int count = 0;
        var sb = new StringBuilder();
        foreach (var arg in args)
        {
            var extension = Path.GetExtension(arg);
            extension = new string(extension.Where(char.IsLetterOrDigit).ToArray());
            if (!string.IsNullOrEmpty(extension))
            {
                sb.Append('_');
                sb.Append(extension);
            }
            // Paths are made relative to Content for display, then prefixed with Content again to
            // match the ModPath form that Contains compares against.
            var files = Directory.GetFiles(contentPath, arg, SearchOption.AllDirectories)
                                .Select(file => Path.GetRelativePath(contentPath, file)).ToList();
            count += files.Count;
            for (var i = files.Count - 1; i >= 0 ; i--)
            {
                var file = files[i];
                if (!Contains(Path.Combine(CONTENT_FOLDER, file)))
                {
                    unused.Add(new FileRef(file));
                }
            }
        }
        var maxLen = unused.Select(file => file.Path.Length).DefaultIfEmpty(0).Max();
        var total = unused.Select(file => file.File.Length).DefaultIfEmpty(0).Sum();
        var totalBytes = new ByteValue(Mod.Empty, total);
        // An ascending sort by length followed by Reverse leaves the largest files first.
        unused.Sort( ( a, b ) => a.File.Length.CompareTo( b.File.Length ) );
        unused.Reverse();
        var cnt = unused.Count;
        // The index column is as wide as the digit count of the total: 120 unused files give pad
        // 3, so index 7 prints as "7  ". Paths are padded to the longest path so the size column
        // lines up.
        var pad = cnt.ToString().Length;
        var filePath = System.IO.Path.Combine(Constants.DocumentsFolderPath, $"UnusedFiles{sb}.txt");
        if(File.Exists(filePath))
            File.Delete(filePath);
        using var stream = new StreamWriter(filePath);
        Log.Info($"Found {unused.Count} unused files matching '{input}' out of a total of {count} files with {totalBytes.ToNearest()} in size");
        for (int i = 0; i < unused.Count; i++)
        {
            var file = unused[i];
            var index = i.ToString().PadRight(pad, ' ');
            var value = file.Path.PadRight(maxLen, ' ');
            Log.Debug($"{index}\t{value}\t{file.Size.ToNearest()}");
            stream.WriteLine($"{index}\t{value}\t{file.Size.ToNearest()}");
        }
        Log.Info($"Exported unused files list to '{filePath}'");
        
    }

    /// <summary>
    /// Scans every registered file in turn. Both sides have alternate separators turned into the
    /// primary one and compare case-insensitively, so on Windows "Content/A/x.PNG" matches a
    /// ModPath of "Content\A\x.png".
    /// </summary>
    static bool Contains(string file)
    {
        //make sure there's no junk
        file = file.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
        foreach (var mod in AllFiles.GetList())
        {
            if (String.Equals(mod.ModPath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar), file, StringComparison.OrdinalIgnoreCase))
                return true;
        }
        return false;
    }
    
    public enum TextureAction
    {
        [XmlEnum("list")]
        List,
        [XmlEnum("summarize")]
        Summarize
    }

    private static readonly StringEnumCollection<TextureAction> _textureActions = new(false);
    
    [TerminalAction("textures", "without arguments list all textures or can be performs texture operations", ArgParseMode.Raw)]
    public static void AllTexturesToConsole(string input = "")
    {
        // Split never returns an empty array, so an empty input reaches the listing through the
        // IsNullOrEmpty test.
        var args = input.Split(' ');
        if (string.IsNullOrEmpty(input) || args.Length == 0)
        {
            AllFiles.ToConsole<TextureAssetValue>();
            return;
        }

        // Only the first word picks the action; any later words are ignored.
        if (!_textureActions.TryGet(args[0], out var action))
        {
            Log.Error($"Unknown texture action '{args[0]}', available actions: {_textureActions.PrintAll()}");
            return;
        }

        if (action == TextureAction.List)
        {
            AllFiles.ToConsole<TextureAssetValue>();
            return;
        }

        throw new NotImplementedException($"action {action} is not implemented");
    }

    [TerminalAction("shaders", "list all shaders")]
    public static void AllShadersToConsole()
    {
        AllShaders.ToConsole();
    }

    /// <summary>
    /// Each binder gets its own staging pool on the graphics context, disposed when its Bind
    /// returns, so parallel binders never share a pool.
    /// </summary>
    public static void Bind()
    {
        var task_1 = Parallel.ForEachAsync(Binders, (binder, token) =>
        {
            using var staging = BVR.Device.CreateStagingPool(BVR.RenderContext.Graphics, 1);
            binder.Bind(staging);
            return ValueTask.CompletedTask;
        });
        
        while (!task_1.Wait(1))
        {
            Loading.Current?.OnFrame();
        }
    }

    /// <summary>
    /// Runs every linker in parallel and pumps the loading screen while waiting, in the same way as
    /// Bind.
    /// </summary>
    public static void Link()
    {
        var task_1 = Parallel.ForEachAsync(Linkers, (linker, token) =>
        {
            linker.Link();
            return ValueTask.CompletedTask;
        });
        
        while (!task_1.Wait(1))
        {
            Loading.Current?.OnFrame();
        }
    }

    public static void RegisterCommands()
    {
    }

    /// <summary>Fired after a Reload() pass with the assets that were refreshed.</summary>
    public static event Action<IReadOnlyList<ModAsset>> AfterReload;

    /// <summary>
    /// Reloads the given roots (and their dependencies) in place, in dependency order.
    /// </summary>
    public static IReadOnlyList<ModAsset> Reload(params string[] ids)
    {
        // Ids that match no loaded asset are logged and skipped. If none match, an empty array is
        // returned before the device is touched.
        var roots = new List<ModAsset>(ids.Length);
        foreach (var id in ids)
        {
            var asset = AllAssets.Find(KeyHash.Make(id.AsSpan()));
            if (asset == null)
            {
                Log.Error($"[Reload] no loaded asset with id '{id}'");
                continue;
            }
            roots.Add(asset);
        }
        if (roots.Count == 0)
            return Array.Empty<ModAsset>();
        return Reload(roots.ToArray());
    }

    /// <summary>
    /// Reloads the given loaded assets (and their dependencies, transitively) in place.
    /// Every <see cref="IReloadable"/> in the closure is rebuilt from its source file
    /// against the current dependency instances. Assets not found in their source file
    /// are skipped. Returns the assets that were refreshed.
    /// </summary>
    public static IReadOnlyList<ModAsset> Reload(params ModAsset[] roots)
    {
        // An empty closure is returned as is, so the caller gets an empty list.
        var closure = BuildReloadClosure(roots);
        if (closure.Count == 0)
            return closure;

        var fresh = ReparseSourceFiles(closure);

        // The device is idled before any asset is rebuilt, so no in-flight GPU work still uses
        // resources being replaced. It is idled again after the loop, before the shared staging
        // pool is disposed at method exit.
        BVR.Device.WaitIdle();
        using var staging = BVR.Device.CreateStagingPool(BVR.RenderContext.Graphics, 1);
        var ctx = new ReloadContext(staging);

        var refreshed = new List<ModAsset>(closure.Count);
        // Closure order puts dependencies first, so each asset is rebuilt after the assets it
        // depends on. Non-reloadable assets are skipped but still counted in the closure total
        // logged below. A failing asset is logged and does not stop the rest.
        foreach (var asset in closure)
        {
            if (asset is not IReloadable reloadable)
                continue;
            if (!fresh.TryGetValue(asset.Hash, out var value))
            {
                Log.Warning($"[Reload] '{asset.Id}' not found in its source file '{asset.SourceFilePath}' — skipped.");
                continue;
            }
            try
            {
                reloadable.ReloadFrom(value, ctx);
                refreshed.Add(asset);
            }
            catch (Exception e)
            {
                Log.Error($"[Reload] failed to reload '{asset.Id}': {e.Message}");
            }
        }
        BVR.Device.WaitIdle();
        Log.Info($"[Reload] refreshed {refreshed.Count}/{closure.Count} asset(s).");
        if (refreshed.Count > 0)
            AfterReload?.Invoke(refreshed);
        return refreshed;
    }

    // Post-order walk over the tree: dependencies first, roots last.
    private static List<ModAsset> BuildReloadClosure(IEnumerable<ModAsset> roots)
    {
        var ordered = new List<ModAsset>();
        var seen = new HashSet<KeyHash>();

        // The seen set removes duplicate shared dependencies and stops cycles, because an asset is
        // marked before its dependencies are walked and is never entered again. Example: root A
        // depending on B and C, with B depending on C, yields C, B, A.
        void Visit(ModAsset asset)
        {
            if (asset == null || !seen.Add(asset.Hash))
                return;
            if (asset is IReloadable reloadable)
                foreach (var dep in reloadable.GetDependencies())
                    Visit(dep);
            ordered.Add(asset);
        }

        foreach (var root in roots)
            Visit(root);
        return ordered;
    }

    // Re-parses each source file in the closure ONCE with a throwaway bundle and
    // returns a hash->asset map - a reload parses once per file, not per asset.
    private static Dictionary<KeyHash, ModAsset> ReparseSourceFiles(IReadOnlyList<ModAsset> closure)
    {
        var fresh = new Dictionary<KeyHash, ModAsset>();
        foreach (var file in closure.Select(a => a.SourceFilePath).Where(p => !string.IsNullOrEmpty(p)).Distinct())
        {
            // The bundle is parsed on behalf of the mod that owns the first closure asset coming
            // from this file.
            var owner = closure.FirstOrDefault(a => a.SourceFilePath == file)?.Mod;
            // Queue lengths are captured before parsing, so only the entries appended by this
            // parse are cut off afterwards.
            int loaders, binders, linkers;
            lock (Loaders) loaders = Loaders.Count;
            lock (Binders) binders = Binders.Count;
            lock (Linkers) linkers = Linkers.Count;

            var bundle = XmlLoader.Load<AssetBundle>(file, owner);

            // never keep the re-parsed copy's components in the global loader/binder/linker queues.
            lock (Loaders) if (Loaders.Count > loaders) Loaders.RemoveRange(loaders, Loaders.Count - loaders);
            lock (Binders) if (Binders.Count > binders) Binders.RemoveRange(binders, Binders.Count - binders);
            lock (Linkers) if (Linkers.Count > linkers) Linkers.RemoveRange(linkers, Linkers.Count - linkers);

            if (bundle == null)
            {
                Log.Error($"[Reload] failed to re-parse '{file}'");
                continue;
            }
            // If two parsed files define the same hash, the later file's asset overwrites the
            // earlier one in the map. A file that fails to parse contributes nothing, so Reload
            // logs its assets as not found.
            foreach (var asset in bundle.Assets)
                fresh[asset.Hash] = asset;
        }
        return fresh;
    }

    /// <summary>Reload a loaded asset from its file. usage: reloadasset &lt;assetId&gt;</summary>
    [TerminalAction("reloadasset", "reload a loaded asset (and its dependencies) from file", ArgParseMode.Raw)]
    public static void ReloadAssetCmd(string id)
    {
        // The whole raw argument, trimmed, is treated as one asset id.
        if (string.IsNullOrWhiteSpace(id))
        {
            Log.Error("usage: reloadasset <assetId>");
            return;
        }
        Reload(id.Trim());
    }
}
