using Ellatix.Numerics;
using Ellatix.ImGuiApi;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Gameplay.Stats;

namespace Spheres.UI;

/// <summary>
/// What a player sees over their view while playing: the crosshair (opened up by the aim cone),
/// hit markers, the damage numbers they dealt, the arc a falling shot will take, their health, the
/// red flash of being hurt, and the respawn countdown. One region per player: their part of the
/// window (<see cref="LocalPlayer.ScreenSpan"/>), or the whole of their own window.
/// </summary>
public static class Hud
{
    /// <summary>How fast a damage number rises off the place it was dealt, metres per second.</summary>
    private const float NumberRise = 1.2f;

    private static GameSimulation Sim => GameSimulation.Instance!;

    /// <summary>The players who play in this window, each in their part of it.</summary>
    public static void Draw(ScnLocalGame game)
    {
        foreach (LocalPlayer lp in game.Players)
        {
            // A player in a window of their own is drawn by that window.
            if (lp.ScreenSpan is not (float left, float right))
                continue;
            float2 pos = UiTheme.ScreenPos, size = UiTheme.ScreenSize;
            Player(lp, new float2(pos.X + size.X * left, pos.Y), new float2(size.X * (right - left), size.Y));
        }
    }

    /// <summary>
    /// A player's own window (<see cref="ScnLocalGame.drawWindowHud"/>): the HUD over all of it,
    /// and the cards while they choose.
    /// </summary>
    public static void DrawWindow(ScnLocalGame game, LocalPlayer lp)
    {
        float2 pos = UiTheme.ScreenPos, size = UiTheme.ScreenSize;
        Player(lp, pos, size);
        if (Sim.GetCharacter(lp.Character)?.State.Offer != null)
            MenuFlow.DrawCards(game, lp, pos, size);
    }

    /// <summary>One player's HUD in the region of the screen their view takes.</summary>
    public static void Player(LocalPlayer lp, float2 regionPos, float2 regionSize)
    {
        Character? character = Sim.GetCharacter(lp.Character);
        if (character == null)
            return;

        ImDrawListPtr draw = ImGui.GetBackgroundDrawList();
        float2 center = regionPos + regionSize * 0.5f;

        // Hurt: the region reddens and fades back in under half a second.
        if (lp.HurtFlash > 0f)
            draw.AddRectFilled(regionPos, regionPos + regionSize, UiTheme.ToByte4(UiTheme.Bad with { W = 0.25f * lp.HurtFlash }));

        if (lp.FirstPerson && character.IsAlive)
        {
            AimArc(draw, lp, regionPos, regionSize);
            Crosshair(draw, lp, character, center, regionSize);
            HitMarker(draw, lp, center);
        }

        DamageNumbers(draw, lp, regionPos, regionSize);
        Health(lp, character, regionPos, regionSize);
        Respawn(lp, character, regionPos, regionSize);
    }

    /// <summary>
    /// Four ticks around the middle, as far apart as the shot may stray; brighter in the accent
    /// colour while someone is under it.
    /// </summary>
    private static void Crosshair(ImDrawListPtr draw, LocalPlayer lp, Character character, float2 center, float2 regionSize)
    {
        float gap = 4f + lp.AngleToPixels(character.AimCone, regionSize.Y);
        const float Tick = 8f;
        byte4 color = UiTheme.ToByte4(lp.TargetUnderCrosshair ? UiTheme.Accent : UiTheme.TextBright);
        draw.AddLine(center + new float2(-gap - Tick, 0), center + new float2(-gap, 0), color, 2f);
        draw.AddLine(center + new float2(gap, 0), center + new float2(gap + Tick, 0), color, 2f);
        draw.AddLine(center + new float2(0, -gap - Tick), center + new float2(0, -gap), color, 2f);
        draw.AddLine(center + new float2(0, gap), center + new float2(0, gap + Tick), color, 2f);
        draw.AddCircleFilled(center, 1.5f, color);
    }

    /// <summary>A diagonal cross on the crosshair after a hit; warning-coloured for a critical, red for a kill.</summary>
    private static void HitMarker(ImDrawListPtr draw, LocalPlayer lp, float2 center)
    {
        if (lp.HitMarker <= 0f)
            return;
        float4 tint = lp.HitMarkerKind switch
        {
            HitKind.Critical => UiTheme.Warning,
            HitKind.Kill => UiTheme.Bad,
            _ => UiTheme.TextBright,
        };
        float alpha = System.Math.Clamp(lp.HitMarker / AimTuning.Current.HitMarkerTime, 0f, 1f);
        byte4 color = UiTheme.ToByte4(tint with { W = alpha });
        float inner = 7f, outer = lp.HitMarkerKind == HitKind.Kill ? 18f : 14f;
        for (int i = 0; i < 4; i++)
        {
            var corner = new float2(i % 2 == 0 ? -1f : 1f, i < 2 ? -1f : 1f);
            draw.AddLine(center + corner * inner, center + corner * outer, color, 2.5f);
        }
    }

    /// <summary>The arc a falling shot follows, and a ring where it lands; red when it lands on someone.</summary>
    private static void AimArc(ImDrawListPtr draw, LocalPlayer lp, float2 regionPos, float2 regionSize)
    {
        byte4 color = UiTheme.ToByte4(UiTheme.TextBright with { W = 0.6f });
        float2? previous = null;
        foreach (float3 point in lp.AimArc)
        {
            float2? screen = lp.WorldToScreen(point, regionPos, regionSize);
            if (previous is { } from && screen is { } to)
                draw.AddLine(from, to, color, 2f);
            previous = screen;
        }

        if (lp.AimArcLanding is { } landing && lp.WorldToScreen(landing, regionPos, regionSize) is { } mark)
            draw.AddCircle(mark, 7f, UiTheme.ToByte4(lp.AimArcOnCharacter ? UiTheme.Bad : UiTheme.Accent), 0, 2f);
    }

    /// <summary>What this player dealt, rising from where it landed and fading out; criticals larger and warning-coloured.</summary>
    private static void DamageNumbers(ImDrawListPtr draw, LocalPlayer lp, float2 regionPos, float2 regionSize)
    {
        ImFontPtr font = ImGui.GetFont();
        float baseSize = ImGui.GetFontSize();
        foreach (DamageNumber number in lp.DamageNumbers)
        {
            float3 at = number.Position + new float3(0f, number.Age * NumberRise, 0f);
            if (lp.WorldToScreen(at, regionPos, regionSize) is not { } screen)
                continue;
            float alpha = System.Math.Clamp(1f - number.Age / ScnLocalGame.DamageNumberLifetime, 0f, 1f);
            float size = baseSize * (number.Critical ? 1.8f : 1.4f);
            string text = $"{number.Amount:0}";
            float2 extent = ImGui.CalcTextSize((ImString)text) * (size / baseSize);
            float4 tint = number.Critical ? UiTheme.Warning : UiTheme.TextBright;
            draw.AddText(font, size, screen - extent * 0.5f, UiTheme.ToByte4(tint with { W = alpha }), (ImString)text);
        }
    }

    /// <summary>The health bar in the bottom-left corner of the player's region.</summary>
    private static void Health(LocalPlayer lp, Character character, float2 regionPos, float2 regionSize)
    {
        if (!character.IsSpawned)
            return;
        float max = character.Stats[StatId.MaxHealth];
        float fraction = max > 0f ? character.State.Health / max : 0f;
        UiTheme.BeginOverlay($"##hud-health-{lp.Slot}", new float2(0f, 1f), regionPos, regionSize);
        UiTheme.Dim(lp.Name.Literal());
        UiTheme.Bar(fraction, new float2(240f, 22f), UiTheme.HealthColor(fraction), $"{character.State.Health:0} / {max:0}");
        UiTheme.EndOverlay();
    }

    /// <summary>
    /// The countdown to coming back, in the middle of the region, while the character is down; a
    /// match has no timed respawns.
    /// </summary>
    private static void Respawn(LocalPlayer lp, Character character, float2 regionPos, float2 regionSize)
    {
        if (character.IsSpawned || lp.RespawnTimer <= 0f || Sim.Match.IsRunning)
            return;
        UiTheme.BeginOverlay($"##hud-respawn-{lp.Slot}", new float2(0.5f, 0.5f), regionPos, regionSize);
        UiTheme.Heading($"Back in {lp.RespawnTimer:0.0} s");
        UiTheme.EndOverlay();
    }
}
