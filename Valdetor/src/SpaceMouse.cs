using Ellatix.Numerics;
using System;

namespace Valdetor;

/// <summary>
/// 6DOF 3Dconnexion 3D mouse support (Windows: the 3DxWare driver, via COM).
///
/// The polling backend lives on its own thread (see <c>SpaceMouseTDxInput</c>) and
/// publishes the latest raw sample; call <see cref="Sample"/> once a frame to refresh
/// RawTranslation/RawRotation from it. Nothing in here knows about any particular app's camera.
/// </summary>
public static class SpaceMouse
{
    /// <summary>
    /// Fixed sensitivity scaling for Translation/Rotation (each axis's raw full-scale
    /// magnitude).
    /// </summary>
    public static float TranslationFullScale = 1000f, RotationFullScale = 1000f;

    /// <summary>
    /// Null until Init runs on Windows, and again after Shutdown.
    /// </summary>
    private static SpaceMouseTDxInput backend;

    /// <summary>True while the 3DxWare driver is running and responding.</summary>
    public static bool Connected => OperatingSystem.IsWindows() && (backend?.Connected ?? false);

    /// <summary>3DxWare device type code, 0=unknown/not connected.</summary>
    public static int DeviceType => OperatingSystem.IsWindows() ? (backend?.DeviceType ?? 0) : 0;

    /// <summary>Raw most-recently-sampled 6DOF axes, before TranslationFullScale/RotationFullScale.
    /// Rotation is the rotation axis scaled by its angle.</summary>
    public static float3 RawTranslation { get; private set; }
    public static float3 RawRotation    { get; private set; }

    /// <summary>RawTranslation/RawRotation divided by the fixed TranslationFullScale/RotationFullScale.</summary>
    public static float3 Translation => RawTranslation / TranslationFullScale;
    /// <summary>
    /// With the default full scale of 1000, a raw axis of 500 reads as 0.5; values past full scale
    /// are not clamped.
    /// </summary>
    public static float3 Rotation => RawRotation / RotationFullScale;

    /// <summary>Starts the background backend (no-op off Windows -- everything
    /// below stays at zero there).</summary>
    public static void Init()
    {
        if (!OperatingSystem.IsWindows())
            return;
        backend = new SpaceMouseTDxInput();
    }

    /// <summary>Call once a frame -- refreshes RawTranslation/RawRotation from the
    /// backend's latest sample.</summary>
    internal static void Sample()
    {
        // Before Init or after Shutdown the last values are kept, not reset.
        if (!OperatingSystem.IsWindows() || backend == null)
            return;

        var (trans, rot) = backend.Read();
        RawTranslation = trans;
        RawRotation    = rot;
    }

    /// <summary>Stops the background backend -- call once on shutdown.</summary>
    public static void Shutdown()
    {
        if (OperatingSystem.IsWindows())
            backend?.Dispose();
        // Cleared even if the thread did not stop within Dispose's wait, so a later Init starts a
        // second thread.
        backend = null;
    }
}
