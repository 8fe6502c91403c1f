using System.Numerics;
using Ellatix.Numerics;
using Ellatix.ImGuiApi;
using Valdetor;
using Spheres.Gameplay.Modifiers;

namespace Spheres.UI;

/// <summary>
/// The whole game's one consistent look: the valdetor UI fonts, the palette, and the centered
/// panels, corner overlays and widgets the screens are built from.
/// </summary>
public static class UiTheme
{
    // Palette - dark charcoal panels, one warm accent.
    public static readonly float4 Accent     = new(1.00f, 0.62f, 0.18f, 1.00f);
    /// <summary>
    /// Values are linear 0..1 RGBA; ToByte4 converts them for draw-list calls.
    /// </summary>
    public static readonly float4 TextBright = new(0.95f, 0.95f, 0.97f, 1.00f);
    public static readonly float4 TextDim    = new(0.62f, 0.64f, 0.70f, 1.00f);
    /// <summary>Picked/affordable/positive states.</summary>
    public static readonly float4 Good  = new(0.35f, 0.85f, 0.45f, 1.00f);
    /// <summary>Danger and costly-but-affordable states.</summary>
    public static readonly float4 Bad   = new(0.95f, 0.30f, 0.28f, 1.00f);
    /// <summary>
    /// Mid-point colour in HealthColor, between Bad and Good.
    /// </summary>
    public static readonly float4 Warning = new(1.00f, 0.80f, 0.30f, 1.00f);

    // Behind-the-panel colors, as packed RGBA bytes (0xRRGGBBAA) - see byte4.HexColor.
    public static readonly byte4 BackdropColor  = byte4.HexColor(0x0D0F14FF);
    /// <summary>
    /// 0x99 alpha dims the scene behind the dialog without hiding it.
    /// </summary>
    public static readonly byte4 DimColor       = byte4.HexColor(0x00000099);
    /// <summary>
    /// Same translucent black as DimColor, used under the filled part of Bar.
    /// </summary>
    public static readonly byte4 BarBack        = byte4.HexColor(0x00000099);

    public const float MenuButtonWidth = 320f, MenuButtonHeight = 48f;

    /// <summary>Every panel is a fixed, undecorated, unmovable window.</summary>
    private const ImGuiWindowFlags PanelFlags = ImGuiWindowFlags.NoDecoration
        | ImGuiWindowFlags.NoMove
        | ImGuiWindowFlags.NoSavedSettings;

    /// <summary>Overlays anchor to a viewport corner, size to their content and take no input.</summary>
    public const ImGuiWindowFlags OverlayFlags = PanelFlags | ImGuiWindowFlags.AlwaysAutoResize
        | ImGuiWindowFlags.NoFocusOnAppearing | ImGuiWindowFlags.NoInputs;

    /// <summary>Scopes "ImGui.PushFont" to a block: take it, and the matching pop when the block exits.</summary>
    public static FontScope Font(string name, float pixelSize)
    {
        // The returned scope pops the font; every call must be disposed, or the ImGui font stack
        // stays unbalanced.
        ImGui.PushFont(App.Instance.gameUI.fonts.GetFont(name), pixelSize);
        return new FontScope();
    }

    public static float2 ScreenPos => ImGui.GetMainViewport().Pos;

    public static float2 ScreenSize => ImGui.GetMainViewport().Size;

    public static float2 ScreenCenter => ScreenPos + ScreenSize * 0.5f;

    /// <summary>Covers the current screen with the opaque menu backdrop color.</summary>
    public static void Backdrop() => FillScreen(BackdropColor);

    /// <summary>Darkens the screen behind a dialog that pops over a live match (win/loss, level-up).</summary>
    public static void Dim() => FillScreen(DimColor);

    private static void FillScreen(byte4 color)
    {
        // The background list draws beneath every window, so panels opened later in the frame
        // appear on top.
        ImDrawListPtr graph = ImGui.GetBackgroundDrawList();
        float2 pos = ScreenPos;
        graph.AddRectFilled(pos, pos + ScreenSize, color);
    }

    // ---------------------------------------------------------------- panels

    /// <summary>
    /// Opens a fixed-size panel centered on the screen. The panel's window is non-decorated,
    /// unmovable and unresizable - every position is computed, never dragged.
    /// </summary>
    public static void BeginPanel(string id, float2 size)
    {
        // Pivot (0.5, 0.5) places the window's center, not its corner, at the screen center, and
        // ImGuiCond.Always re-applies it every frame.
        ImGui.SetNextWindowPos(ScreenCenter, ImGuiCond.Always, new float2(0.5f, 0.5f));
        ImGui.SetNextWindowSize(size, ImGuiCond.Always);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, new float2(28, 24));
        ImGui.PushStyleVar(ImGuiStyleVar.WindowRounding, 8f);
        // Pushes two style vars that EndPanel pops; every BeginPanel must be matched by exactly
        // one EndPanel.
        ImGui.Begin(id, PanelFlags);
    }

    public static void EndPanel()
    {
        ImGui.End();
        // Pops the two vars BeginPanel pushed, after End, so they apply to the whole window.
        ImGui.PopStyleVar(2);
    }

    // ----------------------------------------------------------- corner/side overlays

    /// <summary>
    /// Opens a non-decorated, click-through panel anchored to a corner or edge of the screen.
    /// <paramref name="pivot"/> picks the anchor: (0,0) top-left … (1,1) bottom-right. Unlike
    /// <see cref="BeginPanel"/> there is no fixed size — the window is <see cref="OverlayFlags"/>,
    /// so <c>AlwaysAutoResize</c> keeps the panel hugging its content.
    /// </summary>
    public static void BeginOverlay(string id, float2 pivot, float margin = 24f, float bgAlpha = 0.45f) =>
        BeginOverlay(id, pivot, ScreenPos, ScreenSize, margin, bgAlpha);

    /// <summary>
    /// As above, but the anchor corner is computed from <paramref name="regionPos"/>/<paramref name="regionSize"/>
    /// rather than the whole screen, for an overlay that must track a region that isn't full-screen.
    /// </summary>
    public static void BeginOverlay(string id, float2 pivot, float2 regionPos, float2 regionSize, float margin = 24f, float bgAlpha = 0.45f)
    {
        // The margin moves inward from the anchored edge. Example: pivot (1,1) on a 1920x1080
        // region gives (1920,1080) + (-0.5,-0.5)*48 = (1896,1056); pivot (0.5,y) takes no
        // horizontal offset.
        float2 anchor = regionPos + pivot * regionSize + (new float2(0.5f) - pivot) * 2f * margin;
        ImGui.SetNextWindowPos(anchor, ImGuiCond.Always, pivot);
        ImGui.SetNextWindowBgAlpha(bgAlpha);
        // A border only where there is a background.
        ImGui.PushStyleVar(ImGuiStyleVar.WindowBorderSize, bgAlpha > 0f ? 1f : 0f);
        // The border size is read when the window begins, so it can be popped right away;
        // EndOverlay does no popping.
        ImGui.Begin(id, OverlayFlags | ImGuiWindowFlags.AlwaysAutoResize);
        ImGui.PopStyleVar(1);
    }

    public static void EndOverlay() => ImGui.End();

    // ------------------------------------------------------------------- widgets

    /// <summary>The big centered heading in the accent colour.</summary>
    public static void Title(string text, float size = 52f)
    {
        using var _ = Font("Header1", size);
        CenteredText(text, Accent);
    }

    /// <summary>The smaller heading.</summary>
    public static void Heading(string text)
    {
        using var _ = Font("Header2", 26f);
        ImGui.TextColored(TextBright, (ImString)text);
    }

    public static void CenteredText(string text, float4 color)
    {
        float columnWidth = ImGui.GetContentRegionAvail().X;
        float textWidth = ImGui.CalcTextSize((ImString)text).X;
        // When the text is wider than the column the offset clamps at zero, so it left-aligns
        // rather than pushing off the left edge.
        ImGui.SetCursorPosX(ImGui.GetCursorPosX() + System.MathF.Max(0f, (columnWidth - textWidth) * 0.5f));
        ImGui.TextColored(color, (ImString)text);
    }

    public static void Dim(string text) => ImGui.TextColored(TextDim, (ImString)text);

    /// <summary>
    /// Escapes <c>%</c> for any string handed to ImGui as the <i>format argument</i> of
    /// <c>Text</c>/<c>TextColored</c>/<c>TextWrapped</c> - the bare-string overloads run the string
    /// through <c>vsnprintf</c>, so a player or mod name like <c>50% Done</c> otherwise renders as
    /// <c>50Done</c>. ImGui's own <c>##</c> (hidden text) and <c>###</c> (stable-id) sequences are
    /// deliberately left usable.
    /// </summary>
    public static string Literal(this string text) => text?.Replace("%", "%%");

    public static void Space(float height = 12f) => ImGui.Dummy(new float2(1, height));

    /// <summary>A fixed-width button centered in the column, with a tooltip when disabled.</summary>
    public static bool MenuButton(string label, bool enabled = true,
                               string? disabledReason = null, float width = MenuButtonWidth)
    {
        float columnWidth = ImGui.GetContentRegionAvail().X;
        // Centers the button the same way CenteredText centers text.
        ImGui.SetCursorPosX(ImGui.GetCursorPosX() + System.MathF.Max(0f, (columnWidth - width) * 0.5f));

        ImGui.BeginDisabled(!enabled);
        bool clicked;
        using (Font("Header2", 24f))
            clicked = ImGui.Button((ImString)label, new float2(width, MenuButtonHeight));
        // The tooltip check comes after EndDisabled and queries the last item, which is the
        // button.
        ImGui.EndDisabled();

        // AllowWhenDisabled is needed, since a disabled item otherwise never reports as hovered.
        if (!enabled && disabledReason != null && ImGui.IsItemHovered(ImGuiHoveredFlags.AllowWhenDisabled))
            ImGui.SetTooltip((ImString)disabledReason);

        // Hover/click cues on every enabled button, including the Back buttons - one consistent behaviour.
        int frame = ImGui.GetFrameCount();
        if (enabled && ImGui.IsItemHovered())
        {
            // The cue plays when a different label is hovered, or when the same one is hovered
            // again after at least one frame off it.
            if (hoveredButton != label || frame - hoveredFrame > 1)
                Spheres.Client.GameSounds.Play2D("snd-ui-hover");
            hoveredButton = label;
            hoveredFrame = frame;
        }
        // The sound choice matches the exact label "BACK"; any other label plays the ordinary
        // click.
        if (clicked & enabled) Spheres.Client.GameSounds.Play2D(label == "BACK" ? "snd-ui-back" : "snd-ui-click");
        return clicked & enabled;
    }

    /// <summary>
    /// The last hovered button and the frame it was hovered on - the hover cue plays only when the
    /// cursor enters a button, not on every frame it stays there.
    /// </summary>
    private static string? hoveredButton;
    /// <summary>
    /// Buttons are told apart by label only, so two buttons with the same text share this state.
    /// </summary>
    private static int hoveredFrame;

    /// <summary>A coloured horizontal progress bar with centered text.</summary>
    public static void Bar(float fraction, float2 size, float4 color, string? label = null)
    {
        fraction = System.Math.Clamp(fraction, 0f, 1f);
        var drawList = ImGui.GetWindowDrawList();
        float2 barMin = ImGui.GetCursorScreenPos(), barMax = barMin + size;
        drawList.AddRectFilled(barMin, barMax, BarBack, 4f);
        // With a zero fraction the fill is skipped, since a zero-width rounded rectangle would
        // still draw.
        if (fraction > 0f)
            drawList.AddRectFilled(barMin, new float2(barMin.X + size.X * fraction, barMax.Y), ToByte4(color), 4f);

        if (label != null)
        {
            float2 textSize = ImGui.CalcTextSize((ImString)label);
            drawList.AddText(barMin + (size - textSize) * 0.5f, ToByte4(TextBright), (ImString)label);
        }
        // The drawing does not move the cursor; the dummy reserves the bar's size in the layout.
        ImGui.Dummy(size);
    }

    /// <summary>
    /// Truncates, not rounds, and expects 0..1 components; a value outside that range wraps in the
    /// cast.
    /// </summary>
    public static byte4 ToByte4(float4 c) => new((byte)(c.X * 255), (byte)(c.Y * 255), (byte)(c.Z * 255), (byte)(c.W * 255));

    /// <summary>Health reads green→red as it drains.</summary>
    public static float4 HealthColor(float fraction)
    {
        fraction = System.Math.Clamp(fraction, 0f, 1f);
        // Above half, it blends Warning to Good; at or below half, Bad to Warning. Example: 0.75
        // gives the midpoint of Warning and Good.
        return fraction > 0.5f ? float4.Lerp(Warning, Good, (fraction - 0.5f) * 2f) : float4.Lerp(Bad, Warning, fraction * 2f);
    }

    /// <summary>The rarity colour a boon's tier reads as - common grey, rare blue, epic purple, elite gold.</summary>
    public static float4 TierColor(ModifierTier tier) => tier switch
    {
        ModifierTier.Common => new float4(0.75f, 0.77f, 0.80f, 1f),
        ModifierTier.Rare => new float4(0.35f, 0.62f, 1.00f, 1f),
        ModifierTier.Epic => new float4(0.72f, 0.42f, 1.00f, 1f),
        ModifierTier.Elite => new float4(1.00f, 0.78f, 0.25f, 1f),
        _ => TextBright,
    };

    /// <summary>
    /// A fixed-size byte buffer pre-filled with <paramref name="initial"/> - the backing store ImGui's
    /// <c>InputText</c> edits in place.
    /// </summary>
    public static byte[] TextBuffer(string initial, int capacity = 64)
    {
        // Zero-filled, so the copied text is always followed by a terminator.
        byte[] buffer = new byte[capacity];
        byte[] src = System.Text.Encoding.UTF8.GetBytes(initial ?? "");
        // At most capacity-1 bytes are copied, keeping the last byte zero; a cut can land inside a
        // multi-byte UTF-8 character.
        System.Array.Copy(src, buffer, System.Math.Min(src.Length, capacity - 1));
        return buffer;
    }

    public static string TextOf(byte[] buffer)
    {
        // Without a zero byte, the whole buffer is decoded.
        int n = System.Array.IndexOf(buffer, (byte)0);
        return System.Text.Encoding.UTF8.GetString(buffer, 0, n < 0 ? buffer.Length : n);
    }

    public readonly struct FontScope : System.IDisposable { public void Dispose() => ImGui.PopFont(); }
}
