using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.UI;

namespace Spheres;

/// <summary>
/// Validates <c>localization.md</c>'s "multiple simultaneous windows": open a couple of
/// <see cref="ViewWindow"/>s at startup, each with its own camera, orbiting the scene
/// origin so their views are distinguishable. Use the ImGui window to open more windows, move
/// one between monitors, and close them.
///<para>The base window keeps the node's pose (the free-fly free camera); the extra
/// windows get camera poses orbiting around the origin.</para>
///</summary>
public class ScnViewWindowsTest : SubNode<ValdetorEnv.ScnEnv>
{
    /// <summary>Windows opened at startup (0 to start with only the base window).</summary>
    public int initialWindows;
    /// <summary>Radians per second.</summary>
    public float orbitSpeed = 0.15f;
    public float orbitRadius = 14.0f;
    public float orbitHeight = 6.0f;

    readonly List<ViewWindow> windows = new();
    /// <summary>
    /// Number 1 is left for the base window, so extra windows are titled from 2 onward.
    /// </summary>
    int nextWindowNumber = 2;
    float orbitAngle;

    public override void Build()
    {
        base.Build();
        for (int i = 0; i < initialWindows; i++)
            OpenWindow();
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "View Windows", DrawImGui);
    }

    void OpenWindow()
    {
        var app = App.Instance;
        var vw = app.AddViewWindow($"Spheres - Player {nextWindowNumber++}", new int2(960, 540));
        windows.Add(vw);
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // Drop windows the user closed with the window's own close button.
        windows.RemoveAll(w => !App.Instance.viewWindows.Contains(w));

        // Wrapping with the IEEE remainder keeps the angle within [-π, π], so float precision does
        // not drift as it would if the angle kept growing.
        orbitAngle = float.Ieee754Remainder(orbitAngle + orbitSpeed * dt, 2.0f * MathF.PI);
        for (int i = 0; i < windows.Count; i++)
        {
            // Evenly spaced around the origin, all oriented relative to a point just above it.
            float a = orbitAngle + (i + 1) * 2.0f * MathF.PI / (windows.Count + 1);
            var pos = new float3(MathF.Cos(a) * orbitRadius, orbitHeight, MathF.Sin(a) * orbitRadius);
            var target = new float3(0f, 1f, 0f);
            // The forward vector is pos - target, so the target point lies along the pose's
            // negative forward axis.
            windows[i].Transform.SetLocalPosRot(pos, VectorMath.LookRotation(pos - target, float3.UnitY));
        }
    }

    void DrawImGui()
    {
        if (ImGui.Button("Open view window"))
            OpenWindow();
        ImGui.DragFloat("Orbit speed", ref orbitSpeed, 0.01f, -2.0f, 2.0f);
        ImGui.DragFloat("Orbit radius", ref orbitRadius, 0.1f, 2.0f, 40.0f);
        ImGui.DragFloat("Orbit height", ref orbitHeight, 0.1f, 0.0f, 30.0f);
        // Close calls RemoveViewWindow while this loop runs but does not touch the windows list,
        // so the enumeration stays valid until Update prunes it.
        foreach (var w in windows)
        {
            // The window title gives an ID scope, so the Monitor and Close buttons of each row
            // stay apart in ImGui.
            ImGui.PushID(w.Title);
            ImGui.Text(w.Title);
            for (int i = 0; i < 4; i++)
            {
                ImGui.SameLine();
                // Monitor indices 0–3 are passed as is. A false result only logs a warning and the
                // window stays where it is.
                if (ImGui.Button($"Monitor {i + 1}") && !w.MoveToMonitor(i))
                    Log.Warning($"No monitor {i + 1}.");
            }
            ImGui.SameLine();
            if (ImGui.Button("Close"))
                App.Instance.RemoveViewWindow(w);
            ImGui.PopID();
        }
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "View Windows");
        base.Dispose();
    }
}
