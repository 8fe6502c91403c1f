using System.Diagnostics;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi.Backends;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using ResourceManagement;
using Valdetor.Rendering;
using Valdetor.Rendering.GBuffer;
using Valdetor.Rendering.MBuffer;
using Valdetor.Rendering.Shadows;
using Valdetor.Rendering.VFX;
using Valdetor.Selection;
using Valdetor.UI;

namespace Valdetor;

/// <summary>
/// The engine application: the main window and device, the render passes and the frame loop that
/// drives a BFNode tree. The members its callers use are declared here; window, device and frame
/// loop (Init, Run, RenderScene, Composite) are in App.Run.cs.
/// </summary>
public partial class App : IDisposable
{
    public static App Instance { get; private set; } = null!;

    /// <summary>Work queued to run on the main thread; drained once per frame.</summary>
    public static readonly MainThreadScheduler MainThread = new();

    // Taken when the class is first touched, which is on the thread that starts the engine.
    private static int mainThreadId = Environment.CurrentManagedThreadId;
    private static readonly Stopwatch gameClock = Stopwatch.StartNew();

    public static bool IsMainThread() => Environment.CurrentManagedThreadId == mainThreadId;

    /// <summary>Seconds since the engine started.</summary>
    public static float GetGameTime() => (float)gameClock.Elapsed.TotalSeconds;

    /// <summary>
    /// The engine's log, over Ellatix.Logging. It needs no App instance, so headless code can use
    /// it too.
    /// </summary>
    public static class Log
    {
        /// <summary>When false, nothing is written.</summary>
        public static bool IsCategoryEnabled = true;
        /// <summary>When true, each message ends with the calling member and file.</summary>
        public static bool AppendCallerInfo = true;

        static string Format(string message, string member, string file)
            => AppendCallerInfo ? $"{message} ({member} in {Path.GetFileName(file)})" : message;

        public static void Trace(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Trace(Format(message, member, file));
        }

        public static void Debug(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Debug(Format(message, member, file));
        }

        public static void Info(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Info(Format(message, member, file));
        }

        public static void Warning(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Warning(Format(message, member, file));
        }

        public static void Error(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Error(Format(message, member, file));
        }

        public static void Critical(string message, [CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (IsCategoryEnabled) Ellatix.Logging.Log.Critical(Format(message, member, file));
        }
    }

    public string windowTitle = "Valdetor";
    public string publicFilesDirectory = "";
    public SettingsManager settings;
    public UILogic gameUI;
    public bool debugMode;

    // Render passes and renderers, built in Init.
    public GBuffer gbuffer;
    public MBuffer mbuffer;
    public SunShadowPass sunShadowPass;
    public SkyRenderer Sky;
    public WaterRenderer Water;
    public ParticleRenderer ParticleRdr;
    public ParticleSystem Particles;
    public SdfLines sdfLines;
    public SdfLines sdfLinesOverlay;
    public SelectionSystem selection;
    public ScreenSpaceCompositor Compositor;
    public SplitView? SplitView;
    public VulkanBackend VulkanImGuiBackend;

    public KSA.RenderPassState MainPass = new();
    public KSA.RenderTargetMS mainPassRenderTarget;
    public VkSampleCountFlags MainpassSampleCount = VkSampleCountFlags.Bit1;
    public VkFormat MainpassColorFormat = VkFormat.R8G8B8A8Unorm;

    /// <summary>Which per-frame copy of frame resources is written this frame.</summary>
    public int ResourceFrameIndex;

    public readonly List<ViewWindow> viewWindows = new();
    private readonly List<IRenderMainPass> mainPassRenderers = new();

    public App()
    {
        Instance = this;
        mainThreadId = Environment.CurrentManagedThreadId;
    }

    /// <summary>The multisample state of pipelines drawn in the main pass.</summary>
    public PtrOwner<VkPipelineMultisampleStateCreateInfo> GetMainpassMultisampleState()
        => new(new VkPipelineMultisampleStateCreateInfo
        {
            RasterizationSamples = MainpassSampleCount,
        });

    public void AddMainPassRenderer(IRenderMainPass renderer)
    {
        if (!mainPassRenderers.Contains(renderer))
            mainPassRenderers.Add(renderer);
    }

    public void RemoveMainPassRenderer(IRenderMainPass renderer) => mainPassRenderers.Remove(renderer);

    /// <summary>Opens another window with its own camera onto the scene.</summary>
    public ViewWindow AddViewWindow(string title, int2 size)
    {
        var window = new ViewWindow(title, size);
        viewWindows.Add(window);
        return window;
    }

    public void RemoveViewWindow(ViewWindow window)
    {
        if (viewWindows.Remove(window))
            window.Dispose();
    }

    public SplitView EnableSplitScreen()
    {
        SplitView ??= new SplitView();
        return SplitView;
    }

    public void DisableSplitScreen()
    {
        SplitView?.Dispose();
        SplitView = null;
    }

    public void Dispose()
    {
        foreach (var window in viewWindows)
            window.Dispose();
        viewWindows.Clear();
        DisableSplitScreen();
        DisposeRuntime();
        if (Instance == this)
            Instance = null!;
    }
}
