using System.Numerics;
using Ellatix.Numerics;
using Ellatix.ImGuiApi;
using Ellatix.KtxApi;
using RenderCore;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor;
using ValdetorEnv;
using ModLibrary;

namespace Spheres.UI;

/// <summary>
/// The logo splash: black and the ellatix logo, up while the mods load, then fading out into the
/// main menu. Drawn on two surfaces during the boot sequence -
/// <see cref="Loading.CustomDraw"/>, which is the only ImGui that draws during mod/core loading, and
/// the <c>Screen/Splash</c> game-UI panel, which covers the loader's handover and the first menu
/// frames. Always skippable - any key or click cuts to the menu.
///
/// Waits for <see cref="ScnModLoader.LoadComplete"/> before the logo can start fading out.
/// </summary>
public class ScnSplash : SubNode<ScnEnv>
{
    /// <summary>
    /// Read from the working directory, as File.Exists and TextureAsset get a relative path; a
    /// missing file leaves hasLogo false and the splash shows only backdrop and text.
    /// </summary>
    public const string LogoPath = "Content/UI/ellatix-logo.png";

    /// <summary>How long the logo stays at full opacity before it advances.</summary>
    public float minTime = 2.2f;
    /// <summary>Fade-in and fade-out durations, seconds.</summary>
    public float fadeIn = 0.35f, fadeOut = 0.45f;
    /// <summary>
    /// Set before Init to take the splash out entirely: no logo is loaded, no loading view or panel
    /// is registered, and Showing and Covering stay false.
    /// </summary>
    public bool skip;

    /// <summary>
    /// Seconds since the first Update, counted even during the hold; the fade-in and the fade-out
    /// both measure against it.
    /// </summary>
    private float time;
    /// <summary><c>-1</c> while the logo holds; otherwise the time the fade-out started.</summary>
    private float fadeStart = -1f;

    /// <summary>
    /// The same colour as UiTheme.BackdropColor, as floats, so its alpha can carry the fade-out
    /// opacity.
    /// </summary>
    private static readonly float4 Backdrop = new(0.05098039f, 0.05882353f, 0.078431375f, 1f);

    private RenderCore.SimpleVkTexture? texture;
    private Ellatix.ImGuiApi.ImTextureRef logo;
    private float2 logoSize;
    private bool hasLogo;

    /// <summary>True while the logo still needs drawing - skipped splashes never do, even fading out.</summary>
    public bool Showing => !skip && (fadeStart < 0f || time < fadeStart + fadeOut);

    /// <summary>True while the logo holds at full opacity - mods wait for this before their own splash.</summary>
    public bool Covering => !skip && fadeStart < 0f;

    public override void Init()
    {
        base.Init();
        // Dispose checks skip before unregistering the panel, so skip must not change between Init
        // and Dispose.
        if (skip) return;

        LoadLogo();

        // Owning the custom loading view makes the game hand it over to us for the whole load.
        Loading.CustomDraw = DrawLoading;
        // The panel draws on the foreground list too, so the logo stays on top of whatever menu is
        // opening beneath it.
        App.Instance.gameUI.RegisterPanel("Screen/Splash", DrawOverMenus);
    }

    /// <summary>
    /// Uploads the logo PNG as a texture and registers it with the ImGui Vulkan backend.
    /// The sampler is built here and never destroyed - a few dozen bytes, for the life of the game.
    /// </summary>
    private void LoadLogo()
    {
        if (!System.IO.File.Exists(LogoPath))
        {
            Log.Warning("Splash: no logo at " + LogoPath);
            return;
        }

        try
        {
            // Requested as RGBA8 so the ImGui backend can sample it directly; allocateMipChain
            // lets the linear sampler shrink a large logo when it is capped to the screen width.
            var asset = new RenderCore.TextureAsset(LogoPath, RenderCore.TextureAsset.LoadOptions(VkFormat.R8G8B8A8Unorm, KtxTranscodeFmt.Rgba32, true));
            using StagingPool pool = Valdetor.BVR.Device.CreateStagingPool(Valdetor.BVR.RenderContext.Graphics, 1);
            texture = new SimpleVkTexture(Valdetor.BVR.Device, pool, asset, new SimpleVkTexture.CreateOptions(allocateMipChain: true));

            VkSampler sampler = Valdetor.BVR.Device.CreateSampler(Presets.Sampler.SamplerLinearClamped);
            logo = App.Instance.VulkanImGuiBackend.AddTexture(sampler, texture.ImageViewEx.VkImageView, VkImageLayout.ShaderReadOnlyOptimal);
            // The pixel size of the source image, which Draw scales down to fit.
            logoSize = new float2(asset.Texture.Extent.X, asset.Texture.Extent.Y);
            hasLogo = true;
        }
        catch (System.Exception e) { Log.Error("Splash: couldn't load " + LogoPath + ": " + e.Message); }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        if (skip) return;

        time += dt;
        // Once the fade-out has started there is nothing more to decide, and before loading
        // finishes neither the timer nor a key can advance the logo.
        if (fadeStart >= 0f || !ScnModLoader.LoadComplete) return;

        bool key = Inputflow.GetKeyDown(Ellatix.GlfwApi.GlfwKey.Escape)
                || Inputflow.GetKeyDown(Ellatix.GlfwApi.GlfwKey.Enter)
                || Inputflow.GetKeyDown(Ellatix.GlfwApi.GlfwKey.Space)
                || ImGui.IsMouseClicked(ImGuiMouseButton.Left);
        // Non-short-circuit | still runs both sides; either the hold time or any skip input starts
        // the fade-out at the current time.
        if (time >= minTime | key) fadeStart = time;
    }

    // The loading view re-fires every frame of the load, so the logo rides on top of the progress bar.
    private void DrawLoading(string state) =>
        Draw(opacity: 1f, ScnModLoader.LoadComplete ? null : state);

    private void DrawOverMenus()
    {
        if (!Showing) return;
        // Example: with fadeOut 0.45 and 0.225 s into the fade, opacity is 0.5; the clamp holds it
        // at 0 until Showing turns false.
        float opacity = fadeStart < 0f ? 1f : 1f - System.Math.Clamp((time - fadeStart) / fadeOut, 0f, 1f);
        Draw(opacity, null);
    }

    private void Draw(float opacity, string? state)
    {
        var drawList = ImGui.GetForegroundDrawList();
        float2 pos = UiTheme.ScreenPos, size = UiTheme.ScreenSize;
        // Opaque for the whole load, so the prepared scene underneath doesn't flash through - only the fade-out is translucent.
        drawList.AddRectFilled(pos, pos + size, UiTheme.ToByte4(Backdrop with { W = opacity }));

        // The logo fades in over fadeIn seconds from the start of time, independent of the
        // backdrop; for example 0.175 s into a 0.35 s fade-in gives half alpha.
        float fade = opacity * System.Math.Clamp(time / fadeIn, 0f, 1f);
        float2 center = pos + size * 0.5f;

        // ~42% of the screen width caps the logo.
        float width = System.MathF.Min(logoSize.X, size.X * 0.42f);
        // Aspect kept by scaling both axes by the same factor; with no logo the size is zero, so
        // the state text sits just under the center.
        float2 logoDraw = hasLogo ? logoSize * (width / logoSize.X) : float2.Zero;
        if (hasLogo)
        {
            float2 lmin = center - logoDraw * 0.5f;
            drawList.AddImage(logo, lmin, lmin + logoDraw, float2.Zero, float2.One, UiTheme.ToByte4(new float4(1, 1, 1, fade)));
        }

        if (!string.IsNullOrEmpty(state))
        {
            string message = state.Trim();
            float2 textSize = ImGui.CalcTextSize((ImString)message);
            // The text sits 40 px below the logo's lower edge, centered horizontally.
            drawList.AddText(new float2(center.X - textSize.X * 0.5f, center.Y + logoDraw.Y * 0.5f + 40f),
                UiTheme.ToByte4(UiTheme.TextDim with { W = fade }), (ImString)message);
        }
    }

    public override void Dispose()
    {
        // Cleared only while it still points here, so a handler installed by something else stays
        // in place.
        if (Loading.CustomDraw == DrawLoading) Loading.CustomDraw = null;
        if (!skip) App.Instance.gameUI.UnregisterPanel("Screen/Splash");
        // The ImGui texture entry and the sampler from LoadLogo are not released here.
        texture?.Dispose();
        base.Dispose();
    }
}
