using System.Diagnostics;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.ImGuiApi.Backends;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using KSA;
using valdetor.Audio;
using Valdetor.Profiling;
using Valdetor.Rendering;
using Valdetor.Rendering.GBuffer;
using Valdetor.Rendering.MBuffer;
using Valdetor.Rendering.Shadows;
using Valdetor.Rendering.VFX;
using Valdetor.Selection;
using static RenderCore.Extensions;

namespace Valdetor;

/// <summary>
/// The running engine: Init opens the main window and builds the device, ImGui and the render
/// passes; Run drives the frame loop until the window closes.
/// </summary>
public partial class App
{
    public static readonly int2 DefaultWindowSize = new(1280, 720);

    public VulkanRenderer Renderer = null!;
    public GlfwBackend GlfwImGuiBackend = null!;
    public GameAudio? Audio;
    private ImGuiContextPtr imguiContext;
    private BFNode root = null!;

    /// <summary>
    /// The textures the compositor reads (its set 2): slot 0 is the main pass colour.
    /// </summary>
    public TextureSet compositeSources = null!;
    public const int CompositeSourceMainColor = 0;

    private Stopwatch frameClock = null!;
    private bool initialized;

    /// <summary>
    /// Opens the main window and builds everything the frame loop renders with, then initialises
    /// and builds the node tree. The window is created here, after the caller has set the title.
    /// </summary>
    public void Init(BFNode root)
    {
        this.root = root;
        BVR.AppSw = Stopwatch.StartNew();
        BVR.FrameSw = Stopwatch.StartNew();

        // Window: Vulkan draws it, so GLFW makes no client API context.
        Glfw.DefaultWindowHints();
        Glfw.WindowHint(GlfwWindowHint.ClientAPI, 0);
        Glfw.WindowHint(GlfwWindowHint.Resizable, 1);
        var createInfo = new GlfwWindow.CreateInfo { Title = windowTitle, Size = DefaultWindowSize };
        var window = Glfw.CreateWindow(ref createInfo) ?? throw new Exception("Failed to create the main window");

        Renderer = new VulkanRenderer(window, new VulkanRenderer.RendererConfig(), OnRebuildFrameResources, windowTitle);
        BVR.Init(Renderer);
        BVR.RenderContext.OnRebuild += _ => frameResourcesStale = true;

        // ImGui: the GLFW backend feeds input, the Vulkan backend draws into the compositing pass.
        imguiContext = ImGui.CreateContext();
        ImGui.SetCurrentContext(imguiContext);
        ImGui.GetIO().ConfigFlags |= Renderer.Config.AdditionalImguiFlags;
        GlfwImGuiBackend = new GlfwBackend(window, GlfwBackend.ClientApi.Vulkan);
        VulkanImGuiBackend = new VulkanBackend(Renderer.Device, Renderer.Queues.Graphics.Queue, BVR.CompositingPass,
            Renderer.SampleCountFlags, BVR.RenderContext.FramesInFlight);

        // Input goes to Inputflow as well as to ImGui.
        window.OnKey += Inputflow.OnKeyEvt;
        window.OnMouseButton += Inputflow.OnMouseButtonEvt;
        window.OnScroll += Inputflow.OnMouseScrollEvt;
        window.OnKey += OnKey;
        SpaceMouse.Init();

        gameUI.Init();

        // Sound starts with the engine, so sound assets find it when they load. Without an output
        // device the game runs silent.
        try
        {
            Audio = new GameAudio();
            SoundRegistry.Audio = Audio;
            GameAudio.CameraProvider = View.GetCamera;
        }
        catch (Exception e)
        {
            Log.Warning($"No sound: {e.Message}");
        }

        View.Create();
        var camera = View.GetCamera();

        BuildMainPass();

        gbuffer = new GBuffer(Renderer.Device, Renderer.Queues.Graphics.Queue, camera.CameraUBOLayout);
        gbuffer.Build();
        selection = new SelectionSystem(gbuffer);
        selection.Init();
        selection.Build();

        mbuffer = new MBuffer(Renderer.Device);
        mbuffer.BuildRenderPass();
        mbuffer.BuildTarget(mainPassRenderTarget.GetDepthAttachment());

        sunShadowPass = new SunShadowPass(Renderer.Device, SunShadowPass.DefaultNearMapSize, SunShadowPass.DefaultFarMapSize);

        Sky = new SkyRenderer(camera.CameraUBOLayout);
        Water = new WaterRenderer(camera.CameraUBOLayout);
        ParticleRdr = new ParticleRenderer(camera.CameraUBOLayout);
        Particles = new ParticleSystem();
        sdfLines = new SdfLines(Renderer.Device, camera.CameraUBOLayout);
        sdfLinesOverlay = new SdfLines(Renderer.Device, camera.CameraUBOLayout);
        BuildMainPassRenderers();

        compositeSources = new TextureSet(1, TextureSet.DefaultSamplerCount, "compositeSources").BindDefaultSamplers();
        BindCompositeSources();
        Compositor = new ScreenSpaceCompositor(camera.CameraUBOLayout, compositeSources.dslTextures);
        Compositor.Build();

        builtExtent = BVR.MainWindowExtent;
        initialized = true;

        root.Init();
        root.Build();
    }

    /// <summary>
    /// The main pass renders into its own target (colour + depth, multisampled when
    /// MainpassSampleCount asks for it). Its depth is first written by the M-buffer pass, so the
    /// main pass loads it.
    /// </summary>
    private void BuildMainPass()
    {
        mainPassRenderTarget = new RenderTargetMS("mainpass", Renderer.Device, BVR.MainWindowExtent,
            MainpassSampleCount, MainpassColorFormat, Renderer.DepthFormat)
        {
            LoadDepth = true,
        };
        if (MainPass.Pass.IsNull())
        {
            MainPass.Pass = mainPassRenderTarget.CreateRenderPass();
            MainPass.SampleCount = MainpassSampleCount;
            MainPass.ClearValues = new NativeList<VkClearValue>();
            // Colour, depth, multisample colour, multisample depth, as the render pass orders
            // them; reverse Z clears depth to 0.
            var clearColor = new VkClearValue { Color = new VkClearColorValue { Float32 = new float4(0, 0, 0, 1) } };
            var clearDepth = new VkClearValue { DepthStencil = new VkClearDepthStencilValue { Depth = 0, Stencil = 0 } };
            MainPass.ClearValues.Add(clearColor);
            MainPass.ClearValues.Add(clearDepth);
            MainPass.ClearValues.Add(clearColor);
            MainPass.ClearValues.Add(clearDepth);
        }
        mainPassRenderTarget.BuildFramebuffer(MainPass.Pass);
    }

    /// <summary>
    /// Pipelines drawn in the main pass bake its viewport, so they are rebuilt with the window.
    /// </summary>
    private void BuildMainPassRenderers()
    {
        var viewport = BVR.RenderContext.GetViewportState().Value;
        Sky.Build(MainPass.Pass, viewport);
        Water.Build(MainPass.Pass, viewport);
        ParticleRdr.Build(MainPass.Pass, viewport);
        sdfLines.Build(MainPass.Pass, viewport);
        sdfLinesOverlay.Build(MainPass.Pass, viewport);
    }

    private void ClearMainPassRenderers()
    {
        Sky.Clear();
        Water.Clear();
        ParticleRdr.Clear();
        sdfLines.Clear();
        sdfLinesOverlay.Clear();
    }

    private void BindCompositeSources()
    {
        compositeSources.BindTexture(CompositeSourceMainColor, mainPassRenderTarget.ColorImage.ImageView, VkImageLayout.ShaderReadOnlyOptimal);
    }

    // Set when the window context rebuilt its swapchain (resize, out-of-date present).
    private bool frameResourcesStale;
    private VkExtent2D builtExtent;

    /// <summary>
    /// Called by the renderer after it rebuilt the swapchain, and by the loop when the window
    /// context rebuilt it by itself: everything sized to the window is made again at the new size.
    /// </summary>
    private void OnRebuildFrameResources()
    {
        frameResourcesStale = false;
        if (!initialized)
            return;
        var extent = BVR.MainWindowExtent;
        if (extent.Width == builtExtent.Width && extent.Height == builtExtent.Height)
            return;

        Renderer.Device.WaitIdle();
        builtExtent = extent;

        root.OnFrameRegen();

        mainPassRenderTarget.Dispose();
        BuildMainPass();
        gbuffer.Rebuild();
        mbuffer.Clear();
        mbuffer.BuildRenderPass();
        mbuffer.BuildTarget(mainPassRenderTarget.GetDepthAttachment());
        ClearMainPassRenderers();
        BuildMainPassRenderers();
        BindCompositeSources();
        Compositor.Rebuild();
        SplitView?.BuildTarget();
        foreach (var window in viewWindows)
            window.BuildCompositeTarget();
        View.Instance?.UpdateViewport();

        root.AfterFrameRegen();
    }

    private unsafe void OnKey(GlfwWindow window, GlfwKey key, int scancode, GlfwKeyAction action, GlfwModifier mods)
    {
        // The grave key shows and hides the debug menu.
        if (key == GlfwKey.GraveAccent && action == GlfwKeyAction.Press && !ImGui.GetIO().Ptr->WantTextInput)
            debugMode = !debugMode;
    }

    /// <summary>
    /// Runs frames until the main window is asked to close. Returns the exit code.
    /// </summary>
    public int Run()
    {
        frameClock = Stopwatch.StartNew();
        var context = BVR.RenderContext;
        while (context.IsRunning() && !Renderer.WindowClosed)
            Frame();

        Renderer.Device.WaitIdle();
        return 0;
    }

    private void Frame()
    {
        // The frame is counted as it starts (frame 1 is the first), as BVR.StartFrame does for the
        // loading screen's frames: the renderers' once-a-frame stamps start at 0 and record their
        // compute only for a count past it.
        BVR.StartFrame();
        var stats = new FrameTimeStats();
        stats.Reset(BVR.frameCount);
        var dt = (float)frameClock.Elapsed.TotalSeconds;
        frameClock.Restart();
        stats.dt = TimeSpan.FromSeconds(dt);

        // The input frame starts before the events are polled, so they are stamped with this
        // frame's time and their Down and Up edges show in this frame's update.
        Inputflow.NewFrame();
        BVR.RenderContext.PollEvents();

        // A minimised window has no surface area to render into.
        var fbSize = BVR.Window.FramebufferSize;
        if (BVR.Window.IsIconified || fbSize.X <= 0 || fbSize.Y <= 0)
        {
            MainThread.Drain();
            Thread.Sleep(10);
            return;
        }

        Renderer.CheckFrameResourcesNeedRebuild();
        if (frameResourcesStale)
            OnRebuildFrameResources();

        Profiler.NewFrameGate();

        // Work other threads handed back to the main thread (mod loading rejoins here).
        MainThread.Drain();

        // Update
        var t0 = Stopwatch.GetTimestamp();
        root.EarlyUpdate(dt);
        View.Update(dt);
        root.Update(dt);
        SplitView?.Update(dt);
        for (var i = viewWindows.Count - 1; i >= 0; i--)
        {
            if (viewWindows[i].ShouldClose)
                RemoveViewWindow(viewWindows[i]);
            else
                viewWindows[i].Update(dt);
        }
        Particles.Update(dt);
        Audio?.Update(dt);
        selection.CursorQueryUpdate();
        stats.tUpdate = Stopwatch.GetElapsedTime(t0);

        // GUI
        t0 = Stopwatch.GetTimestamp();
        gameUI.fonts.OnFrameBegin();
        GlfwImGuiBackend.NewFrame();
        VulkanImGuiBackend.NewFrame();
        ImGui.NewFrame();
        gameUI.DrawGui(true, debugMode);
        gameUI.fonts.OnFrameEnd();
        ImGui.Render();
        stats.tGui = Stopwatch.GetElapsedTime(t0);

        // Sync
        t0 = Stopwatch.GetTimestamp();
        root.Sync();
        gbuffer.Sync();
        stats.tSync = Stopwatch.GetElapsedTime(t0);

        // Render
        t0 = Stopwatch.GetTimestamp();
        var acquire = BVR.RenderContext.TryAcquireNextFrame();
        stats.tAcq = Stopwatch.GetElapsedTime(t0);
        if (acquire.Result != FrameResult.Success)
        {
            // The context rebuilt its swapchain; the frame is skipped.
            OnRebuildFrameResources();
            Inputflow.ResetInputEvtUsage();
            return;
        }

        ResourceFrameIndex = (int)(BVR.frameCount % (ulong)BVR.RenderContext.FramesInFlight);
        var (frame, cmd) = acquire.Value;
        var camera = View.GetCamera();
        camera.UploadUBO();

        cmd.Reset();
        cmd.Begin(VkCommandBufferUsageFlags.OneTimeSubmit);
        RenderScene(cmd, camera, true);
        if (SplitView != null)
        {
            // Left half: the main camera; right half: the split view's camera.
            SplitView.CaptureHalf(cmd, mainPassRenderTarget.ColorImage, false);
            SplitView.Camera.UploadUBO();
            RenderScene(cmd, SplitView.Camera, false);
            SplitView.CaptureHalf(cmd, mainPassRenderTarget.ColorImage, true);
            SplitView.CopyBack(cmd, mainPassRenderTarget.ColorImage);
        }
        Composite(cmd, camera, frame.Framebuffer, true, DrawImGui);
        FrameCapture.Record(cmd, frame.ColorImage);
        cmd.End();

        var submit = BVR.RenderContext.TrySubmitFrame();

        for (var i = 0; i < viewWindows.Count; i++)
            viewWindows[i].RenderFrame(this, i + 1);

        FrameCapture.AfterSubmit();
        FrameCapture.EndFrame();
        stats.tRender = Stopwatch.GetElapsedTime(t0);

        if (submit != FrameResult.Success)
            OnRebuildFrameResources();

        Inputflow.ResetInputEvtUsage();

        stats.frameProcessTime = BVR.FrameSw.Elapsed;
        BVR.FrameTimingLast = stats;
        BVR.FrameTimingSmooth = FrameTimeStats.Lerp(BVR.FrameTimingSmooth, stats, 0.1);
    }

    private void DrawImGui(CommandBuffer cmd) => VulkanImGuiBackend.RenderDrawData(ImGui.GetDrawData(), cmd);

    /// <summary>
    /// Records one view of the scene into the main pass target: the node tree's BeforeRender, then
    /// (main window only) the g-buffer and the sun shadows, the M-buffer (which also lays down the
    /// depth), and the main pass with the sky, the registered renderers, water, the node tree,
    /// particles and SDF lines. Leaves the main colour in colour attachment layout.
    /// </summary>
    public void RenderScene(CommandBuffer cmd, Camera camera, bool mainWindow)
    {
        root.BeforeRender(cmd, camera);

        var receiver = sunShadowPass.Receiver;
        if (mainWindow)
        {
            // The g-buffer records and submits its own command buffer here, ahead of this one: its
            // pre-render hook is the first of the frame, so the renderers' once-a-frame compute
            // (the indirect draw commands) goes into that earlier submission and the shadow and
            // main passes recorded below read what it wrote.
            sunShadowPass.UploadUBOs();
            gbuffer.Render(camera, receiver);
            sunShadowPass.Render(cmd, camera);
            ParticleRdr.Upload(Particles, VectorMath.AsFloat3(camera.GetCameraState().l2w.W.XYZ));
        }

        // The M-buffer and main pass pipelines take viewport and scissor as dynamic state; the
        // shadow pass leaves its own map size set.
        var extent = mainPassRenderTarget.Extent;
        cmd.SetViewportSize(new int2(extent.Width, extent.Height));
        mbuffer.Render(cmd, camera, receiver);

        for (var i = 0; i < mainPassRenderers.Count; i++)
            mainPassRenderers[i].OnPreRenderMain(cmd, camera);

        BeginMainPass(cmd);
        Sky.Render(cmd, camera.CameraUBODescriptorSet);
        for (var i = 0; i < mainPassRenderers.Count; i++)
            mainPassRenderers[i].RenderMain(cmd, camera, receiver);
        Water.Render(cmd, camera);
        root.Render(cmd, camera);
        ParticleRdr.Render(cmd, camera.CameraUBODescriptorSet);
        sdfLines.Render(cmd, camera.CameraUBODescriptorSet, true);
        sdfLinesOverlay.Render(cmd, camera.CameraUBODescriptorSet, false);
        cmd.EndRenderPass2(new VkSubpassEndInfo());

        root.BeforeComposite(cmd, camera);
    }

    private unsafe void BeginMainPass(CommandBuffer cmd)
    {
        var extent = mainPassRenderTarget.Extent;
        var beginInfo = new VkRenderPassBeginInfo
        {
            RenderPass = MainPass.Pass,
            Framebuffer = mainPassRenderTarget.FrameBuffer,
            RenderArea = new VkRect2D { Extent = new VkExtent2D(extent.Width, extent.Height) },
            ClearValueCount = mainPassRenderTarget.IsMultisampling ? 4 : 2,
            ClearValues = (VkClearValue*)MainPass.ClearValues.Ptr,
        };
        var subpassBeginInfo = new VkSubpassBeginInfo { Contents = VkSubpassContents.Inline };
        cmd.BeginRenderPass2(in beginInfo, in subpassBeginInfo);
    }

    /// <summary>
    /// Draws the main pass colour through the compositor into a framebuffer of the compositing
    /// pass (the main window's swapchain image, or a view window's composite target), then the GUI
    /// on top.
    /// </summary>
    public unsafe void Composite(CommandBuffer cmd, Camera camera, VkFramebuffer target, bool mainWindow, Action<CommandBuffer>? drawGui)
    {
        cmd.TransitionImages2(new ImageTransition(mainPassRenderTarget.ColorImage,
            ImageBarrierInfo.Presets.ColorAttachment, ImageBarrierInfo.Presets.ShaderReadOnlyFragment));

        var clearValues = Renderer.DefaultClearValues;
        var beginInfo = new VkRenderPassBeginInfo
        {
            RenderPass = BVR.CompositingPass,
            Framebuffer = target,
            RenderArea = new VkRect2D { Extent = BVR.MainWindowExtent },
            ClearValueCount = (int)clearValues.Count,
            ClearValues = (VkClearValue*)clearValues.Ptr,
        };
        cmd.BeginRenderPass(ref beginInfo, VkSubpassContents.Inline);
        Compositor.Render(cmd, camera.CameraUBODescriptorSet, compositeSources.dscTextures);
        drawGui?.Invoke(cmd);
        cmd.EndRenderPass();

        // Back to what the main pass and split view expect of it.
        cmd.TransitionImages2(new ImageTransition(mainPassRenderTarget.ColorImage,
            ImageBarrierInfo.Presets.ShaderReadOnlyFragment, ImageBarrierInfo.Presets.ColorAttachment));
    }

    /// <summary>
    /// Tears down in reverse order of Init: the node tree, the passes, ImGui, then the renderer
    /// (device and instance) and the window.
    /// </summary>
    private void DisposeRuntime()
    {
        if (!initialized)
            return;
        initialized = false;
        Renderer.Device.WaitIdle();

        root.Dispose();

        Compositor.Dispose();
        compositeSources.Dispose();
        sdfLinesOverlay.Dispose();
        sdfLines.Dispose();
        ParticleRdr.Dispose();
        Water.Dispose();
        Sky.Dispose();
        sunShadowPass.Dispose();
        mbuffer.Dispose();
        selection.Dispose();
        gbuffer.Dispose();
        mainPassRenderTarget.Dispose();
        Renderer.Device.DestroyRenderPass(MainPass.Pass);
        MainPass.Pass = default;
        View.Destroy();
        Renderer.Device.DestroyDescriptorSetLayout(BVR.DSLEmpty);

        if (Audio != null)
        {
            Audio.Dispose();
            SoundRegistry.Audio = null!;
        }
        SpaceMouse.Shutdown();
        gameUI.Dispose();

        VulkanImGuiBackend.Dispose();
        GlfwImGuiBackend.Dispose();
        ImGui.DestroyContext(imguiContext);

        if (!Renderer.FallbackSampler.IsNull())
            Renderer.Device.DestroySampler(Renderer.FallbackSampler);
        var window = Renderer.Window;
        Renderer.Dispose();
        window.Dispose();
    }
}
