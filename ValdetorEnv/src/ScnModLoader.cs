/*
 * Loads mods either synchronously for headless use or, in Init, on a background task. That task
 * registers commands, prepares and loads assets, binds them to the host's mesh, material and
 * texture stores, and links them. The static LoadComplete flag is shared by all instances. PreInit
 * clears it, and both load paths set it and then fire the queued RunOnceAfterLoaded callbacks. A
 * debug panel shows the flag.
 */
using System.Threading.Tasks;
using Ellatix.Assets.Loading;
using Ellatix.Logging;
using Valdetor;
using ModLibrary;
using ModLibrary.Valdetor;

namespace ValdetorEnv;

public class ScnModLoader : SubNode<ScnEnv>
{
    public static bool LoadComplete;
    public bool IsReady => LoadComplete;

    /// <summary>
    /// Callbacks added before loading finishes are queued, each followed by a lambda that
    /// unsubscribes it after the first invocation; callbacks added once LoadComplete is set run at
    /// once on the adding thread.
    /// </summary>
    public static event Action RunOnceAfterLoaded
    {
        add
        {
            if (!LoadComplete)
            {
                _onLoadComplete += value;
                // Added after value, so value runs before it is removed.
                _onLoadComplete += () => _onLoadComplete -= value;
            }
            else
            {
                value();
            }
        }
        remove => _onLoadComplete -= value;
    }
    private static event Action? _onLoadComplete;

    /// <summary>
    /// Loads all the mods synchronously on the calling thread, runs all commands, and loads all assets
    /// without creating the rendering infrastructure. Meant for headless library generation and debugging.
    /// </summary>
    public static void LoadHeadless()
    {
        var t = System.Diagnostics.Stopwatch.StartNew();
        
        // Headless is set before any other ModLoader call, and this path does no GPU binding or
        // linking.
        ModLoader.Headless = true;
        XmlLoader.InitTypes();

        ModLoader.RegisterCommands();
        ModLoader.PrepareAll();
        ModLoader.LoadAll();
        ModLoader.AssignDefaults();
        
        Log.Info($"Mod Loading Complete, headless. ({t.ElapsedMilliseconds}ms)");
        // The flag is set before the event fires, so a callback that subscribes again runs
        // immediately instead of being queued.
        LoadComplete = true;
        _onLoadComplete?.Invoke();
    }

    public override void PreInit(App app)
    {
        base.PreInit(app);
        // LoadComplete is static, so it is cleared for each new App; otherwise IsReady would
        // report an earlier load.
        LoadComplete = false;
    }

    public override void Init()
    {
        base.Init();
        
        Log.Info("Starting ModLibrary Loader...");

        var swLoad = System.Diagnostics.Stopwatch.StartNew();
        XmlLoader.InitTypes();

        // valdetor does not know about ModLibrary — register the SoundBehavior registry's lookup
        // here, so that <SoundTrigger behavior="X"> in sound XML resolves mod-defined behaviors.
        valdetor.Audio.SoundRegistry.LookupBehavior = id => ModLoader.Get<SoundBehavior>(KeyHash.Make(id));

        App.Instance.gameUI.RegisterPanel(Valdetor.UI.UILogic.DebugPanel+"ModLoader", DrawImGUI);

        // Loading runs on the thread pool and Init returns before it finishes, so dependants
        // should check IsReady or use RunOnceAfterLoaded.
        Task.Run(async () =>
        {
            using (var t = Loading.Task("##modloader"))
            {
                Loading.State("Loading...");
                //commands shouldnt be *loaded* at all for now, just *registered*
                {
                    using (var tCommands = Loading.Task("Commands"))
                        ModLoader.RegisterCommands();
                }
                {
                    using (var tAssets = Loading.Task("Assets"))
                    {
                        ModLoader.PrepareAll();
                        ModLoader.LoadAll();
                        ModLoader.AssignDefaults();
                    }
                }
                using (var t2 = Loading.Task("GPU Resources"))
                {
                    //use our memory managment
                    ModLoader.MeshStorage = Host.stdMeshes;
                    ModLoader.MaterialSet = Host.stdMaterials;
                    ModLoader.BindlessTexturesSet = Host.stdTextures;
                    MaterialExtTables.Allocate();
                    ModLoader.Bind();

                    await Task.Delay(500);
                }

                using (var t3 = Loading.Task("Asset Linkages"))
                {
                    ModLoader.Link();

                    await Task.Delay(500);
                }
            }
            //load completed!
            await App.MainThread.Rejoin();
            Log.Info($"Mod Loading Complete. ({swLoad.ElapsedMilliseconds}ms)");
            LoadComplete = true;
            _onLoadComplete?.Invoke();
        }).ContinueWith(t =>
        {
            Log.Error($"Error during mod loading: {t.Exception}");
            Loading.State("Error during mod loading: " + t.Exception?.Message);
        }, TaskContinuationOptions.OnlyOnFaulted);
    }
    void DrawImGUI()
    {
        Ellatix.ImGuiApi.ImGui.Text(LoadComplete ? "Loaded" : "Loading...");
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(Valdetor.UI.UILogic.DebugPanel+"ModLoader");
        base.Dispose();
    }
}
