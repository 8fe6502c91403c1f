/*
 * Drives one sun light from yaw and pitch in radians, intensity and colour. Build creates the
 * light, pushes its parameters and registers a debug panel; slider edits and optional orbiting
 * both rewrite the light through Apply.
 */
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.UI;

namespace ValdetorEnv;

public class ScnSun : SubNode<ScnEnv>
{
    public float yaw = 135f * MathF.PI / 180f;
    public float pitch = -45f * MathF.PI / 180f;
    public float intensity = 1f;
    public float3 color = float3.One;

    public bool orbit;
    public float orbitSpeed = 0.2f;

    public Light? light;

    public override void Update(float dt)
    {
        base.Update(dt);
        if (!orbit || light == null) return;
        // Ieee754Remainder keeps yaw within [-π, π], matching the slider range: yaw 3.1 plus
        // 0.2×0.5 gives 3.2, which wraps to about -3.083.
        yaw = float.Ieee754Remainder(yaw + orbitSpeed * dt, MathF.PI * 2f);
        Apply();
    }

    public override void Build()
    {
        base.Build();
        light = new Light { name = "Sun" };
        Apply();
        Host.stdLights.AddLight(light);
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel+"Sun", DrawImGui);
    }

    /// <summary>
    /// Needs light to be set, which Build does before the first call; Color carries the
    /// intensity-scaled colour while Intensity is also stored, and Bump follows the change.
    /// </summary>
    public void Apply()
    {
        light.pars = light.pars with
        {
            l2w = float4x4.CreateFromYawPitchRoll(yaw, pitch, 0),
            Color = new float4(color * intensity, 1),
            Intensity = intensity,
            Radius = 10
        };
        light.Bump();
    }

    void DrawImGui()
    {
        var dirty = ImGui.SliderAngle("Yaw", ref yaw, -180, 180);
        dirty |= ImGui.SliderAngle("Pitch", ref pitch, -90, 0);
        dirty |= ImGui.DragFloat("Intensity", ref intensity, 0.01f, 0, 16);
        dirty |= ImGui.ColorEdit3("Color", ref color);
        ImGui.Checkbox("Orbit", ref orbit);
        ImGui.DragFloat("Orbit speed", ref orbitSpeed, 0.01f, -2, 2);
        // The orbit settings do not mark dirty because Update reads them every frame.
        if (dirty) Apply();
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel+"Sun");
        base.Dispose();
    }
}
