using Ellatix.Numerics;
using Valdetor;
using ValdetorEnv;
using Spheres.Gameplay;
using static Valdetor.VectorMath;

namespace Spheres;

/// <summary>
/// Fires a frame capture a while after the world has loaded, for headless renders in scripts.
/// `--capture &lt;dir&gt;` writes into &lt;dir&gt; (a path that is no folder is the file); `--capture-from "x,y,z"` parks the main view there first.
/// The window closes half a second later so the script sees the file and moves on.
/// </summary>
public class ScnAutoCapture : SubNode<ScnEnv>
{
    public string? path;
    public string? from;
    public float delay = 5;

    private float timer = -1;
    private bool requested;

    /// <inheritdoc />
    public override void Build()
    {
        base.Build();
        // The timer stays at -1, holding both the view and the capture, until the mods have
        // loaded.
        ScnModLoader.RunOnceAfterLoaded += () => timer = 0;
    }

    /// <inheritdoc />
    public override void EarlyUpdate(float dt)
    {
        base.EarlyUpdate(dt);
        if (from is null || timer < 0)
            return;
        // Reparsed every frame so the view stays parked each frame; a bad value falls back to (0,
        // 20, 30).
        var pos = XmlValues.ParseVector(from, new float3(0, 20, 30), null, "--capture-from");
        // The view aims at a point 2 m above the origin.
        View.GetTransform().SetLocalPosRot(pos, LookRotation(pos - new float3(0, 2, 0), float3.UnitY));
    }

    /// <inheritdoc />
    public override void Update(float dt)
    {
        base.Update(dt);
        if (path is null || timer < 0)
            return;
        timer += dt;
        if (!requested && timer >= delay)
        {
            // A folder gets the default file name (frame-<timestamp>.bmp) inside it; any other
            // path is the file itself.
            FrameCapture.Request(Directory.Exists(path) ? Path.Combine(path, Path.GetFileName(FrameCapture.DefaultPath())) : path);
            requested = true;
        }
        else if (requested && timer >= delay + 0.5f)
            Valdetor.BVR.Window.ShouldClose = true;
    }
}
