/*
 * Holds the renderer's shared pieces: a console log formatter, the static BVR accessors for the
 * renderer, device, passes and frame timing, and the camera. Camera.Update turns the camera's
 * double-precision transform into a CameraState. CameraState keeps both world space and a floating
 * space, which is world space moved so the camera sits at the origin, so float math stays precise
 * far from the world origin. UploadUBO then moves to the next per-slot uniform buffer and copies
 * that state and the cut-away plane into it. The descriptor set for that slot is what pipelines
 * bind as set 0. Cursor and screen-ray helpers use the same state to go back from pixels to
 * floating and world space.
 */
using System;
using System.Diagnostics;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Gui;

namespace Valdetor;

public class ValdetorLogFormatter : Microsoft.Extensions.Logging.Console.ConsoleFormatter
{
    /// <summary>
    /// ANSI escape sequences, each pairing a foreground color with a normal or bold intensity.
    /// </summary>
    private const string ColorWhite = "\x1B[37m\x1B[22m";
    private const string ColorGrey = "\x1B[90m\x1B[22m";
    private const string ColorPaleBlue = "\x1B[34m\x1B[1m";
    private const string ColorYellow = "\x1B[33m\x1B[1m";
    private const string ColorRed = "\x1B[31m\x1B[1m";

    public ValdetorLogFormatter() : base(nameof(ValdetorLogFormatter)) { }

    /// <summary>
    /// Indexed by (int)LogLevel from Trace = 0 to Critical = 5, padded to five characters so the
    /// messages line up. LogLevel.None (6) has no entry.
    /// </summary>
    private static readonly string[] LogLevelNames =
    [
        /* Trace       */ "TRACE",
        /* Debug       */ "DEBUG",
        /* Information */ " INFO",
        /* Warning     */ " WARN",
        /* Error       */ "ERROR",
        /* Critical    */ " CRIT"
    ];
    /// <summary>
    /// Timestamp with milliseconds, then the level, then the message. The category argument is not
    /// used.
    /// </summary>
    public static string MonitorLogFormatter(
        Microsoft.Extensions.Logging.LogLevel logLevel,
        string category,
        string message)
    {
        var ts = DateTime.Now.ToString("HH:mm:ss.fff");
        var level = LogLevelNames[(int)logLevel];
        return $"{ts} {level} {message}";
    }

    public override void Write<TState>(
        in Microsoft.Extensions.Logging.Abstractions.LogEntry<TState> logEntry,
        Microsoft.Extensions.Logging.IExternalScopeProvider? scopeProvider,
        System.IO.TextWriter textWriter)
    {
        var message = logEntry.Formatter(logEntry.State, logEntry.Exception);

        // Trace and Debug fall through to white.
        var logLevelColor = logEntry.LogLevel switch
        {
            Microsoft.Extensions.Logging.LogLevel.Information => ColorPaleBlue,
            Microsoft.Extensions.Logging.LogLevel.Warning => ColorYellow,
            Microsoft.Extensions.Logging.LogLevel.Error => ColorRed,
            Microsoft.Extensions.Logging.LogLevel.Critical => ColorRed,
            _ => ColorWhite
        };

        var logLevelText = LogLevelNames[(int)logEntry.LogLevel];

        // The timestamp is written in grey without milliseconds, then the level in its color, then
        // the message in white.
        textWriter.Write($"{ColorGrey}{DateTime.Now:HH:mm:ss} {logLevelColor}{logLevelText} {ColorWhite}{message}");
        textWriter.WriteLine();
    }
}

/// <summary>
/// Static access point to the active renderer. Init must run before Device, Window or DSLEmpty are
/// used, since Renderer stays null until then.
/// </summary>
public static class BVR
{
    public static VulkanRenderer Renderer { get; private set; } = null!;
    public static DescriptorSetLayoutEx DSLEmpty;

    public static void Init(VulkanRenderer renderer)
    {
        Renderer = renderer;
        // Built from a default create-info and shared through DSLEmpty.
        DSLEmpty = Device.CreateDescriptorSetLayout(new());
    }

    public static DeviceEx Device => Renderer.Device;
    public static GlfwWindow Window => Renderer.Window;
    /// <summary>
    /// The cast throws if the renderer's context is not a WindowRenderContext.
    /// </summary>
    public static WindowRenderContext RenderContext => (WindowRenderContext)Renderer.RenderContext;
    /// <summary>
    /// The main pass comes from App, while the compositing pass is the render context's own pass.
    /// </summary>
    public static VkRenderPass MainRenderPass => App.Instance.MainPass.Pass;
    public static VkRenderPass CompositingPass => Renderer.RenderContext.GetRenderPass();
    public static VkExtent2D MainWindowExtent => Renderer.RenderContext.GetExtent();
    public static VkExtent3D MainWindowExtent3D => new VkExtent3D(MainWindowExtent.Width, MainWindowExtent.Height, 1);
    public static VkSampleCountFlags MainPassSampleCount => App.Instance.MainpassSampleCount;
    public static VkFormat MainPassColorFormat => App.Instance.MainpassColorFormat;
    public static PtrOwner<VkPipelineMultisampleStateCreateInfo> GetMainpassMultisampleState() => App.Instance.GetMainpassMultisampleState();

    public static FrameTimeStats FrameTimingSmooth { get; set; } = default;
    public static FrameTimeStats FrameTimingLast { get; set; } = default;
    public static Profiling.GcStats GcStatsLast { get; set; } = default;
    public static ulong frameCount { get; set; } = 0;
    /// <summary>
    /// AppSw and FrameSw must be assigned before Uptime, FrameTime or StartFrame are used.
    /// </summary>
    public static TimeSpan Uptime => AppSw.Elapsed;
    public static TimeSpan FrameTime => FrameSw.Elapsed;

    internal static Stopwatch AppSw { get; set; } = null!;
    internal static Stopwatch FrameSw { get; set; } = null!;
    public static int ResourceFrameIndex => App.Instance.ResourceFrameIndex;

    /// <summary>
    /// The ImGui renderer of the main window.
    /// </summary>
    public static Ellatix.ImGuiApi.Backends.VulkanBackend Imgui => App.Instance.VulkanImGuiBackend;

    /// <summary>
    /// For a frame drawn outside App's loop (the loading screen): restarts the frame clock and
    /// counts the frame.
    /// </summary>
    public static void StartFrame()
    {
        FrameSw.Restart();
        frameCount++;
    }
}

/// <summary>
/// Sequential layout keeps the fields in declaration order. Each double matrix pair is a transform
/// and its inverse, filled by Camera.Update.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct CameraState
{
    public double4x4 l2w;       // Full-precision source of truth
    public double4x4 w2l;
    public double4x4 f2w;       // Camera at floating world origin, everything else world-oriented
    public double4x4 w2f;

    public float4x4 l2f;        // Floating local to floating world
    public float4x4 f2l;        // (camera at camera origin, everything else world-oriented, floating point)

    public float4x4 proj;       // Projection
    public float4x4 invProj;    // Inverse projection
    public float4x4 viewProj;   // l2f * proj
    public float4x4 invViewProj;// Inverse viewProj
    public float4 rect;         // (viewport width, viewport height, aspect ratio, fov)
    public float4 nearFar;      // (near, far, 1/near, 1/far)

    /// <summary>
    /// The camera looks down its local -Z, so forward is the negated Z column.
    /// </summary>
    public double3 Fwd => -l2w.Z.XYZ;
    public float3 Fwdf => -l2f.Z.XYZ;

    public double3 Up => l2w.Y.XYZ;
    public float3 Upf => l2f.Y.XYZ;

    // World to camera view-space. (0,0) is top-left.
    public float2 WorldToScreen(double3 pt) => WorldToScreen(VectorMath.XYZ1(pt)).XY;
    /// <summary>
    /// Moves a world point into floating space with w2f, narrows it to float, then projects it.
    /// </summary>
    public float4 WorldToScreen(double4 wXyz)
    {
        var floating = VectorMath.AsFloat4(VectorMath.Multiply(w2f, wXyz));
        return FloatingToScreen(floating);
    }
    /// <summary>
    /// Only XY gets the perspective divide, and Z and W are returned as they are. XY goes from
    /// [-1,1] to [0,1] and then to pixels: NDC (0,0) with rect 1920x1080 gives (960,540), and x =
    /// -1 gives 0.
    /// </summary>
    public float4 FloatingToScreen(float4 fXyz)
    {
        var camCoord = VectorMath.Multiply(viewProj, fXyz);
        camCoord.XY /= camCoord.W;
        camCoord.XY = camCoord.XY * 0.5f + float2.One * 0.5f;
        camCoord.X *= rect.X;
        camCoord.Y *= rect.Y;
        return camCoord;
    }

    // Screen (0,0 top-left) back to world at a given linear depth along forward.
    public double4 ScreenToWorld(float2 sXY, float depth)
    {
        var floatingWorldXyz = ScreenToFloating(sXY, depth);
        return VectorMath.Multiply(f2w, VectorMath.AsDouble4(floatingWorldXyz));
    }
    /// <summary>
    /// Does the reverse of FloatingToScreen. Pixel (960,540) of 1920x1080 becomes view coordinate
    /// (0,0). The point is unprojected with invProj, scaled as a whole by depth, given W = 1, and
    /// then rotated into floating space by l2f.
    /// </summary>
    public float4 ScreenToFloating(float2 sXY, float depth)
    {
        // Camera-view coords, top-left at (-1,-1), center at (0,0), bottom right at (1,1)
        var camCoord = new float4(sXY, 1f, 1f);
        camCoord.X /= rect.X;
        camCoord.Y /= rect.Y;
        camCoord.XY = camCoord.XY * 2f - float2.One;

        // Unproject to eye space
        var floating = VectorMath.Multiply(invProj, camCoord);
        floating *= depth;
        floating.W = 1;

        // Transform into floating world space
        floating = VectorMath.Multiply(l2f, floating);
        return floating;
    }
}

// World-space cut-away plane, double precision. Inactive while the normal is zero.
public struct CutawayPlane
{
    public double3 point;
    public double3 normal;
    public bool Active => normal.X != 0d || normal.Y != 0d || normal.Z != 0d;
}


// Camera. Assumes +Y is up, -Z is forward, +X is right.
public class Camera : Rendering.IDscSet
{
    /// <summary>
    /// Filled by Update. UploadUBO copies it to the GPU.
    /// </summary>
    public CameraState state;

    // UBO / Descriptor set
    private VkDescriptorSet[] uboDscSets = null!;
    VkDescriptorSet Rendering.IDscSet.Ds => CameraUBODescriptorSet;
    /// <summary>
    /// Returns the set for the slot that UploadUBO wrote most recently.
    /// </summary>
    public VkDescriptorSet CameraUBODescriptorSet => uboDscSets[uboSlot];
    private DescriptorPoolEx dscpool = null!;
    
    // One per slot so the CPU doesn't write a UBO the GPU is still reading
    private BufferEx[] ubos = null!;
    private MappedMemory[] uboMaps = null!;
    private BufferEx[] cutawayUbos = null!;
    private MappedMemory[] cutawayMaps = null!;
    /// <summary>
    /// Starts at 0, but UploadUBO advances it before writing, so the first upload goes to slot 1,
    /// or to slot 0 when there is only one slot.
    /// </summary>
    private int uboSlot = 0;

    // Our DSL
    public DescriptorSetLayoutEx CameraUBOLayout;
    DescriptorSetLayoutEx Rendering.IDscSet.Dsl => CameraUBOLayout;

    public float Near { get; set; } = 0.5f;         // Relative to camera origin
    public float Far { get; set; } = 1000000f;      // Absolute
    public float Fov { get; set; } = 0.900898993f;  // Radians
    public ProjectionMode Projection { get; set; } = ProjectionMode.Perspective;
    public float OrthoHalfHeight { get; set; } = 10f; // Half of viewport height in world-space units, only used when Projection == Orthographic.
    public enum ProjectionMode { Perspective, Orthographic }
    protected Transform transform;

    // Cut-away override plane.
    public CutawayPlane cutaway = default;
    /// <summary>
    /// Copied into the camera UBO on every UploadUBO.
    /// </summary>
    public uint HiddenInstanceBits = 0;

    /// <summary>
    /// uboSlotCount 0 gives one UBO slot per frame in flight. Set 0 of every pipeline: binding 0 is
    /// the CameraUBO, binding 1 the CutawayUBO.
    /// </summary>
    public unsafe Camera(int uboSlotCount)
    {
        transform = new Transform();
        // For example, 0 with 3 frames in flight gives 3 slots.
        int slotCount = uboSlotCount > 0 ? uboSlotCount : BVR.RenderContext.FramesInFlight;
        const VkShaderStageFlags stages = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute;

        CameraUBOLayout = BVR.Device.CreateDescriptorSetLayout(new() { Bindings = [
            new() { Binding = 0, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = stages },
            new() { Binding = 1, DescriptorType = VkDescriptorType.UniformBuffer, DescriptorCount = 1, StageFlags = stages },
        ]});
        // Sized for exactly one set per slot with two uniform-buffer descriptors each: 3 slots
        // need MaxSets 3 and 6 descriptors.
        dscpool = BVR.Device.CreateDescriptorPool(new() {
            MaxSets = slotCount,
            PoolSizes = [ new() { Type = VkDescriptorType.UniformBuffer, DescriptorCount = 2 * slotCount } ]
        });

        ubos = new BufferEx[slotCount];
        uboMaps = new MappedMemory[slotCount];
        cutawayUbos = new BufferEx[slotCount];
        cutawayMaps = new MappedMemory[slotCount];
        uboDscSets = new VkDescriptorSet[slotCount];
        for (int i = 0; i < slotCount; i++)
        {
            // Each buffer is mapped once and stays mapped until Destroy. Host-coherent memory
            // means the writes in UploadUBO need no explicit flush.
            ubos[i] = CreateUbo($"Camera.CameraUBO[{i}]", ByteSize.Of<CameraUBO>());
            uboMaps[i] = ubos[i].Map();
            cutawayUbos[i] = CreateUbo($"Camera.CutawayUBO[{i}]", ByteSize.Of<CutawayUBO>());
            cutawayMaps[i] = cutawayUbos[i].Map();
            uboDscSets[i] = BVR.Device.AllocateDescriptorSet(dscpool, CameraUBOLayout);

            VkDescriptorBufferInfo cameraInfo = new() { Buffer = ubos[i].VkBuffer, Offset = ByteSize.Zero, Range = ByteSize.Of<CameraUBO>() };
            VkDescriptorBufferInfo cutawayInfo = new() { Buffer = cutawayUbos[i].VkBuffer, Offset = ByteSize.Zero, Range = ByteSize.Of<CutawayUBO>() };
            // Points binding 0 of this slot's set at the whole camera buffer and binding 1 at the
            // whole cut-away buffer.
            BVR.Device.UpdateDescriptorSets([
                new() { DescriptorType = VkDescriptorType.UniformBuffer, DstSet = uboDscSets[i], DstBinding = 0, DescriptorCount = 1, BufferInfo = &cameraInfo },
                new() { DescriptorType = VkDescriptorType.UniformBuffer, DstSet = uboDscSets[i], DstBinding = 1, DescriptorCount = 1, BufferInfo = &cutawayInfo },
            ]);
        }
    }

    private static BufferEx CreateUbo(string name, ByteSize size) => BVR.Device.CreateBuffer(new()
    {
        Name = name, BufferSize = size,
        BufferUsage = VkBufferUsageFlags.UniformBuffer,
        AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
    });

    /// <summary>
    /// Camera is not IDisposable, so this has to be called explicitly. Each buffer is unmapped
    /// before it is disposed. Destroying the pool also frees the descriptor sets allocated from it.
    /// </summary>
    public void Destroy()
    {
        for (int i = 0; i < ubos.Length; i++)
        {
	        uboMaps[i].Unmap();
	        ubos[i].Dispose();
            cutawayMaps[i].Unmap();
            cutawayUbos[i].Dispose();
        }

	    BVR.Device.DestroyDescriptorSetLayout(CameraUBOLayout);
        BVR.Device.DestroyDescriptorPool(dscpool);
    }
    // Recomputes the camera state for the given viewport.
    public void Update(VkExtent2D viewportExtent, float dt, float? aspectOverride = null)
    {
        var aspect = aspectOverride ?? viewportExtent.AspectRatio;
        var (near, far) = (Near, Far);

        state.l2w = transform.l2w;
        state.w2l = VectorMath.Inverse(transform.l2w);
        state.f2w = double4x4.CreateTranslation(state.l2w.W.XYZ);
        state.w2f = VectorMath.Inverse(state.f2w);
        state.l2f = VectorMath.AsFloat4x4(transform.l2w * state.w2f);
        state.f2l = VectorMath.Inverse(state.l2f);

        // Orthographic half-width is OrthoHalfHeight * aspect: 10 at aspect 1.78 spans ±17.8. Both
        // branches build reverse-Z projections.
        state.proj = Projection == ProjectionMode.Orthographic
            ? RenderCore.ReverseDepthBufferUtils.CreateOrthographicReverseZ(-OrthoHalfHeight * aspect, OrthoHalfHeight * aspect, OrthoHalfHeight, -OrthoHalfHeight, near, far)
            : RenderCore.ReverseDepthBufferUtils.CreatePerspectiveFieldOfViewReverseZ(Fov, aspect, near, far);
        state.invProj = VectorMath.Inverse(state.proj);
        state.viewProj = state.f2l * state.proj;
        state.invViewProj = VectorMath.Inverse(state.viewProj);
        state.rect = new(viewportExtent.Width, viewportExtent.Height, aspect, Fov);
        // With near 0.5 this gives 1/near = 2.
        state.nearFar = new(near, far, 1f / near, 1f / far);
    }
    // Call just before rendering
    public void UploadUBO()
    {
        uboSlot = (uboSlot + 1) % ubos.Length;

        ref var cameraUbo = ref uboMaps[uboSlot].As<CameraUBO>();
        cameraUbo.f2l = state.f2l;
        cameraUbo.l2f = state.l2f;
        cameraUbo.proj = state.proj;
        cameraUbo.invProj = state.invProj;
        cameraUbo.viewProj = state.viewProj;
        cameraUbo.invViewProj = state.invViewProj;
        cameraUbo.rect = state.rect;
        cameraUbo.nearFar = state.nearFar;

        (cameraUbo.wPosHi, cameraUbo.wPosLo) = VectorMath.GetSplitHiLoW(state.l2w);

        // The frustum is taken from the inverse view-projection, so it lies in floating space.
        cameraUbo.frustum = Frustum.FromMatrix(state.invViewProj);

        cameraUbo.hiddenInstanceBits = HiddenInstanceBits;

        // The plane goes into the same slot, so both bindings of the set describe the same upload.
        cutawayMaps[uboSlot].As<CutawayUBO>().plane = FloatingPlane(in cutaway, state.l2w.W.XYZ);
    }

    // World-space plane -> float4 plane relative to the camera origin, or zeros if inactive.
    private static float4 FloatingPlane(in CutawayPlane plane, double3 camPos)
    {
        if (!plane.Active)
            return float4.Zero;
        var n = VectorMath.AsFloat3(VectorMath.Normalized(plane.normal));
        var n1 = VectorMath.AsFloat3(plane.point - camPos);
        return new float4(n, float3.Dot(n, n1));
    }
    /// <summary>
    /// Clamps to [0.01, π/2], so 3.0 becomes π/2. Setting Fov directly skips this clamp.
    /// </summary>
    public void SetFov(float fov)
    {
        Fov = fov;
        if (Fov < 0.01f) Fov = 0.01f;
        if (Fov > MathF.PI / 2) Fov = MathF.PI / 2;
    }
    /// <summary>
    /// Returns by reference, so callers can read and change the state without copying it.
    /// </summary>
    public ref CameraState GetCameraState() => ref state;
    public Transform GetTransform() => transform;
    /// <summary>
    /// The ray direction has W = 0, so the translation in f2w moves only the position and not the
    /// direction.
    /// </summary>
    public (double4, double4) GetMouseWsRay(GlfwWindow window, float? ovrdCrsXNorm = null, float? ovrdCrsYNorm = null)
    {
        var (vfPos, fwdf) = GetMouseFsRay(window, ovrdCrsXNorm, ovrdCrsYNorm);
        var vwPos = VectorMath.Multiply(state.f2w, VectorMath.AsDouble4(vfPos));
        var fwd = VectorMath.Multiply(state.f2w, VectorMath.AsDouble4(fwdf));
        return (vwPos, fwd);
    }
    public (float4 vfPos, float4 fwdf) GetMouseFsRay(GlfwWindow window, float? ovrdCrsXNorm = null, float? ovrdCrsYNorm = null, bool clampedToEdges = false)
    {
        // Normalized overrides are scaled by the window size: 0.5 with a width of 1280 gives 640.
        var (crsX, crsY) = window.CursorPos;
        var sz = window.Size;
        if (ovrdCrsXNorm.HasValue) crsX = ovrdCrsXNorm.Value * sz.X;
        if (ovrdCrsYNorm.HasValue) crsY = ovrdCrsYNorm.Value * sz.Y;

        return GetFsRayFromScreenPos(new((float)crsX, (float)crsY), new(sz.X, sz.Y), clampedToEdges);
    }
    public (float4 vfPos, float4 fwdf) GetFsRayFromScreenPos(float2 scnPos, float2 scnSize, bool clampedToEdges = false)
    {
        // Pixels go to [-1,1]: x = 0 maps to -1 and x = width maps to 1.
        scnPos.X = (scnPos.X / scnSize.X - 0.5f) * 2f;
        scnPos.Y = (scnPos.Y / scnSize.Y - 0.5f) * 2f;
        return GetFsRayFromViewPos(scnPos, clampedToEdges);
    }
    public (float4 vfPos, float4 fwdf) GetFsRayFromViewPos(float2 vfPos, bool clampedToEdges = false)
    {
        if (clampedToEdges)
        {
            vfPos.X = vfPos.X.Clamped(-1, 1);
            vfPos.Y = vfPos.Y.Clamped(-1, 1);
        }
        var cs = GetCameraState();
        var invViewProj = cs.invViewProj;
        var l2f = cs.l2f;
        // Unprojects the cursor at depth 0, which is the far plane for a reverse-Z projection, and
        // then does the perspective divide.
        var p = VectorMath.Multiply(invViewProj, new float4(vfPos.X, vfPos.Y, 0f, 1f));
        p /= p.W;
        // The camera position in floating space is the origin rotated by l2f, which is (0,0,0)
        // here since f2w holds only the translation.
        // In orthographic mode the ray instead starts on the near plane (depth 1) under the cursor.
        var camPos = Projection == ProjectionMode.Orthographic
            ? VectorMath.Multiply(invViewProj, new float4(vfPos.X, vfPos.Y, 1f, 1f))
            : VectorMath.Multiply(l2f, new float4(0, 0, 0, 1));
        // Normalized direction from the ray start toward the far point, with W = 0 so it behaves
        // as a direction.
        var rayDir = new float4(float3.Normalize((p.XYZ - camPos.XYZ)), 0);
        return (camPos, rayDir);
    }
    /// <summary>
    /// Position is the translation column of l2w, and direction is the normalized -Z column,
    /// matching the camera's forward convention.
    /// </summary>
    public (double4 wsPos, double4 wsDir) GetFwdWsRay()
    {
        var cs = GetCameraState();
        var wsPos = cs.l2w.W;
        var wsDir = -VectorMath.Normalized(cs.l2w.Z);
        return (wsPos, wsDir);
    }
    public float4 WorldtoScreen(double4 wXyz) => GetCameraState().WorldToScreen(wXyz);

    //Debug UI
    public void DrawGui()
    {
	    // The aspect ratio shown comes from the main window, not from the viewport last passed to
	    // Update.
	    ImGui.Text("Camera Debug Info"u8);
	    ImGui.Text($"   FOV: {Fov}");
	    ImGui.Text($"   Aspect Ratio: {BVR.MainWindowExtent.AspectRatio}");
	    ImGui.Text($"   Near Plane: {Near}");
	    ImGui.Text($"   Far Plane: {Far}\n");
	    ImGui.Spacing();
	    ImGui.Spacing();
	    var view = GetCameraState().l2f;
	    var proj = GetCameraState().f2w;
	    ImGuiEx.Float4x4Readout("Camera L2F", ref view);
	    ImGuiEx.Double4x4Readout("Camera F2W", ref proj);

	    var trans = GetCameraState().l2w;
	    ImGuiEx.Double4x4Readout("Camera L2W", ref trans);
    }

    /// <summary>
    /// Returns the Z column of l2w as it is, not negated and not normalized, unlike Fwd and
    /// GetFwdWsRay.
    /// </summary>
    public double3 GetForwardWS() => state.l2w.Z.XYZ;
    /// <summary>
    /// egoPos is treated as a floating-space point, meaning relative to the camera position, and is
    /// narrowed to float before f2l maps it into camera-local space.
    /// </summary>
    public float3 EgoToView(double3 egoPos)
    {
        return VectorMath.Multiply(state.f2l, new float4((float)egoPos.X, (float)egoPos.Y, (float)egoPos.Z, 1.0f)).XYZ;
    }
}
