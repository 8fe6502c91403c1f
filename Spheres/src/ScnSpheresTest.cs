/*
 * Builds a rendering test scene in the standard mesh renderer: a ground box, a 2×7 grid of spheres
 * sweeping roughness over a dielectric and a metal colour, five spheres of growing size on
 * pedestals, and eight coloured orbiters. Build creates and registers the meshes first; each
 * object then goes through Material, which binds a PBR parameter set to the next slot, and
 * AddInstance, which adds it to the renderer and optionally to selection. Update repositions only
 * the orbiters. Clear removes every added instance, and Dispose unregisters the debug panel that
 * Build added.
 */
using Ellatix.Numerics;
using Valdetor;
using ValdetorEnv;
using Valdetor.Rendering.Std;
using Valdetor.Selection;
using Valdetor.UI;
using static Valdetor.VectorMath;
using Ellatix.ImGuiApi;

namespace Spheres;

/// <summary>
/// A test scene: a handful of spheres and a ground plane under the standard Valdetor rasteriser,
/// with a material grid, a row of sizes and a ring of animated orbiters.
/// </summary>
public class ScnSpheresTest : SubNode<ScnEnv>
{
    /// <summary>
    /// Every transform handed to the renderer, kept so Clear can remove each one. orbiters is the
    /// animated subset.
    /// </summary>
    private readonly List<Valdetor.Transform> instances = new();
    private readonly List<Valdetor.Transform> orbiters = new();
    private Mesh sphereMesh = null!;
    private Mesh cubeMesh = null!;
    private Mesh groundMesh = null!;

    /// <summary>Toggle to let the orbiter row animate (default true).</summary>
    public bool animate = true;
    /// <summary>Orbit radius for the animated row.</summary>
    public float orbitRadius = 5f;
    /// <summary>Orbit speed, in radians per second.</summary>
    public float orbitSpeed = 0.5f;
    /// <summary>
    /// Kept within [-π, π] by Update.
    /// </summary>
    private float orbitAngle;

    /// <inheritdoc />
    public override void Build()
    {
        base.Build();

        sphereMesh = PrimitiveMeshes.UvSphere("sphere", 0.5f, 48, 24);
        cubeMesh = PrimitiveMeshes.Box("cube", new float3(0.5f));
        groundMesh = PrimitiveMeshes.Box("ground", new float3(16f, 0.25f, 16f));

        // The meshes are registered before any instance refers to them.
        Host.stdMeshes.AddMesh(sphereMesh);
        Host.stdMeshes.AddMesh(cubeMesh);
        Host.stdMeshes.AddMesh(groundMesh);

        // ground plane
        int groundMat = Material(new float3(0.32f, 0.33f, 0.35f), metallic: 0f, roughness: 0.95f);
        // With the ground's half-height of 0.25, a centre at -0.25 puts its top at y = 0, where
        // the grid spheres rest.
        AddInstance("ground", groundMesh,
            Ellatix.Numerics.double4x4.CreateTranslation(new Ellatix.Numerics.double3(0, -0.25, 0)), groundMat, selectable: false);

        BuildMaterialGrid();
        BuildSizeRow();
        BuildOrbiters();

        // Dispose unregisters this same key.
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Spheres", DrawImGui);
    }

    // ---------- Material grid: roughness sweep over metal & dielectric ----------
    private void BuildMaterialGrid()
    {
        // Row 0 is red dielectric at z = 1; row 1 is gold-coloured metal at z = -0.6.
        for (int row = 0; row < 2; row++)
        {
            bool metal = row == 1;
            float3 base_ = metal ? new float3(0.95f, 0.78f, 0.45f) : new float3(0.8f, 0.15f, 0.12f);
            for (int i = 0; i < 7; i++)
            {
                // i / 6 spans 0..1 over seven spheres: i = 0 → 0.05, i = 3 → 0.525, i = 6 → 1.
                float rough = float.Lerp(0.05f, 1f, i / 6f);
                // Each grid sphere binds its own material slot, 14 in all.
                int mat = Material(base_, metallic: metal ? 1f : 0f, roughness: rough);
                const double spacing = 1.4;
                // With 1.4 spacing the seven spheres sit at x = -4.2 through 4.2.
                double x = (i - 3) * spacing;
                double z = row == 0 ? 1 : -0.6;
                AddInstance($"{(metal ? "metal" : "dielectric")} r{rough:0.00}", sphereMesh,
                    Ellatix.Numerics.double4x4.CreateTranslation(new Ellatix.Numerics.double3(x, 0.5, z)), mat);
            }
        }
    }

    // ---------- Size row: uniform spheres of varying size ----------
    private void BuildSizeRow()
    {
        // One pedestal material and one sphere material are shared by the whole row.
        int padMat = Material(new float3(0.85f, 0.85f, 0.82f), metallic: 0f, roughness: 0.7f);
        int sphereMat = Material(new float3(0.2f, 0.45f, 0.85f), metallic: 0f, roughness: 0.35f);

        const double padH = 0.6;
        double x = -5.5;
        for (int i = 0; i < 5; i++)
        {
            // The sphere scales are 0.5, 0.85, 1.2, 1.55 and 1.9.
            double r = 0.5 + i * 0.35;
            // Scale comes before translation, so scaling does not shift the position. The 0.6-high
            // pedestal is centred at padH / 2, so its base is at y = 0.
            AddInstance($"pedestal {i}", cubeMesh,
                Ellatix.Numerics.double4x4.CreateScale(new Ellatix.Numerics.double3(r, padH, r)) *
                Ellatix.Numerics.double4x4.CreateTranslation(new Ellatix.Numerics.double3(x, padH / 2, -4.5)), padMat, selectable: false);
            // A sphere scaled by r has half-size r/2, so a centre at padH + r/2 rests on the
            // pedestal top.
            AddInstance($"size {r:0.00}", sphereMesh,
                Ellatix.Numerics.double4x4.CreateScale(r) * Ellatix.Numerics.double4x4.CreateTranslation(new Ellatix.Numerics.double3(x, padH + r / 2, -4.5)), sphereMat);
            // Advancing by r + 1 places the row at x = -5.5, -4.0, -2.15, 0.05 and 2.6.
            x += r + 1.0;
        }
    }

    // ---------- Orbiters: small spheres circling the grid (animated by the toggle) ----------
    private void BuildOrbiters()
    {
        const int n = 8;
        for (int i = 0; i < n; i++)
        {
            float hue = i / (float)n;
            // Hues i / 8 step evenly around the colour wheel.
            int mat = Material(Hue(hue), metallic: 0.3f, roughness: 0.3f);
            Valdetor.Transform tr = AddInstance($"orbiter {i}", sphereMesh, OrbiterPose(i, n), mat);
            orbiters.Add(tr);
        }
    }

    /// <summary>
    /// The orbiters are spaced Tau / count apart (45° for 8). Each bobs 0.4 around y = 2.5 with
    /// phase i. For i = 2 and angle 0: θ = π/2, so the pose is (0, 2.5 + 0.4·sin 2 ≈ 2.86,
    /// orbitRadius).
    /// </summary>
    private Ellatix.Numerics.double4x4 OrbiterPose(int i, int count)
    {
        double theta = orbitAngle + i * Math.Tau / count;
        double bob = Math.Sin(orbitAngle * 3 + i) * 0.4;
        return Ellatix.Numerics.double4x4.CreateScale(0.6) *
               Ellatix.Numerics.double4x4.CreateTranslation(new Ellatix.Numerics.double3(Math.Cos(theta) * orbitRadius, 2.5 + bob, Math.Sin(theta) * orbitRadius));
    }

    /// <inheritdoc />
    public override void Update(float dt)
    {
        base.Update(dt);
        // When animation is off, the poses stay where they were last set.
        if (!animate || orbiters.Count == 0)
            return;
        // Wrapping shifts the angle by 2π, which leaves both cos θ and sin(3·angle + i) unchanged,
        // so the wrap causes no visible jump.
        orbitAngle = float.Ieee754Remainder(orbitAngle + orbitSpeed * dt, (float)Math.Tau);
        // Passing orbiters.Count keeps the spacing equal to the count used when they were built.
        for (int i = 0; i < orbiters.Count; i++)
            orbiters[i].SetL2W(OrbiterPose(i, orbiters.Count));
    }

    // ---------- Helpers ----------
    private int Material(float3 albedo, float metallic, float roughness)
    {
        // Starts from the identity parameters and overrides albedo (alpha 1), metallic and
        // roughness. The returned slot index is what instances refer to.
        var p = StdPbrPipeline.PbrParams.Identity;
        p.albedo = new float4(albedo, 1f);
        p.metallic = metallic;
        p.roughness = roughness;
        return Host.stdMaterials.BindMaterialAtNextSlot(p);
    }

    private Valdetor.Transform AddInstance(string name, Mesh mesh, Ellatix.Numerics.double4x4 l2w, int matIdx, bool selectable = true)
    {
        var tr = new Valdetor.Transform(l2w);
        instances.Add(tr);

        // The instance is rendered whether or not it is selectable.
        Host.stdMeshRdrII.AddInstance(mesh, tr, instFlags: 1, matIdx);
        if (selectable)
        {
            // Selectable objects are registered for picking and hover.
            var obj = new SelectableObject(name).For(tr);
            obj.AddElement(new SelectableGBRendered<Valdetor.Transform>(tr, obj.id, Host.stdMeshRdrII));
            Selection.AddSelectable(obj);
            obj.SetChannels(SelectionChannels.Pick | SelectionChannels.Hover);
        }

        return tr;
    }

    /// <summary>
    /// A hue-to-RGB ramp in which each channel is offset by 0, 2/3 or 1/3, then compressed into
    /// 0.1..0.95. For h = 0: X gives |0 − 3| − 1 = 2 → 1, Y gives |4 − 3| − 1 = 0, Z gives |2 − 3|
    /// − 1 = 0, so (0.95, 0.1, 0.1).
    /// </summary>
    private static float3 Hue(float h)
    {
        float3[] hue = [new float3(0, 2 / 3f, 1 / 3f)];
        return new float3
        {
            X = Math.Clamp(MathF.Abs((h + hue[0].X) * 6f % 6f - 3f) - 1f, 0f, 1f),
            Y = Math.Clamp(MathF.Abs((h + hue[0].Y) * 6f % 6f - 3f) - 1f, 0f, 1f),
            Z = Math.Clamp(MathF.Abs((h + hue[0].Z) * 6f % 6f - 3f) - 1f, 0f, 1f),
        } * 0.85f + new float3(0.1f, 0.1f, 0.1f);
    }

    private void DrawImGui()
    {
        Ellatix.ImGuiApi.ImGui.Checkbox("Animate orbiters", ref animate);
        // A negative speed reverses the orbit, and the radius is limited to 1..12. Changes take
        // effect on the next Update.
        Ellatix.ImGuiApi.ImGui.DragFloat("Orbit speed", ref orbitSpeed, 0.01f, -4f, 4f);
        Ellatix.ImGuiApi.ImGui.DragFloat("Orbit radius", ref orbitRadius, 0.05f, 1f, 12f);
    }

    /// <inheritdoc />
    public override void Clear()
    {
        // The `?.` skips removal when the renderer is already gone; both lists are emptied either
        // way.
        foreach (Valdetor.Transform tr in instances)
            Host.stdMeshRdrII?.RemoveInstance(tr);
        instances.Clear();
        orbiters.Clear();
        base.Clear();
    }

    /// <inheritdoc />
    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Spheres");
        base.Dispose();
    }
}
