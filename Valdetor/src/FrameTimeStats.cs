using TimeSpan = System.TimeSpan;

namespace Valdetor;

/// App-level frame-time breakdown: per-frame wall-time slices of the app's update, GUI and render phases plus the renderer's acquire and pass timings.
public struct FrameTimeStats
{
    /// <summary>
    /// Lerp interpolates this field through seconds, while the other timings are interpolated
    /// through ticks.
    /// </summary>
    public TimeSpan dt; // frame delta
    public ulong    frameCount;
    public TimeSpan tUpdate;      // wall time of App.Update (walk + phase timers + Control + Input reset)
    public TimeSpan tSync;
    public TimeSpan tGui;         // wall time of the App's GUI drawing (Control.GuiRender + radial overlay + Gui.EndFrame)
    public TimeSpan tAcq;         // Renderer: swapchain acquire + sync fence/semaphore wait (VSync block lands here when overloaded)
    public TimeSpan tRender;      // wall time of App.RenderFrame (container loop + Renderer.RenderFrame + submit)
    public TimeSpan tGBRender;    // Renderer: GBuffer render pass per IndividualRender
    public TimeSpan tMBRender;    // Renderer: MainBuffer effect passes (diagnostic views / FSR) per IndividualRender; the tonemap noop pass ~0.
    public TimeSpan frameProcessTime; // Renderer: total frame processing (CPU side)

    /// reset all timings to 0 and set the frame count
    public void Reset(ulong frameCount)
    {
        this.frameCount       = frameCount;
        // The chained assignment zeroes every TimeSpan field; frameCount is the only field kept.
        dt = tUpdate = tGui = tSync = tAcq = tRender = tGBRender = tMBRender = frameProcessTime = TimeSpan.Zero;
        frameOverheadFactor   = 0;
    }

    public double frameOverheadFactor;

    /// Lerp between a and b with factor t
    public static FrameTimeStats Lerp(FrameTimeStats a, FrameTimeStats b, double t)
    {
        // Useful for smoothing a display, e.g. t = 0.1 moves 10% toward b. The tick values are
        // truncated toward zero when cast to long.
        return new FrameTimeStats() {
            // the frame count is not interpolated: take the larger one
            frameCount        = ulong.Max(a.frameCount, b.frameCount),

            dt                = TimeSpan.FromSeconds(double.Lerp(a.dt.TotalSeconds, b.dt.TotalSeconds, t)),
            tUpdate           = TimeSpan.FromTicks((long)double.Lerp(a.tUpdate.Ticks, b.tUpdate.Ticks, t)),
            tSync             = TimeSpan.FromTicks((long)double.Lerp(a.tSync.Ticks, b.tSync.Ticks, t)),
            tGui              = TimeSpan.FromTicks((long)double.Lerp(a.tGui.Ticks, b.tGui.Ticks, t)),
            tAcq              = TimeSpan.FromTicks((long)double.Lerp(a.tAcq.Ticks, b.tAcq.Ticks, t)),
            tRender           = TimeSpan.FromTicks((long)double.Lerp(a.tRender.Ticks, b.tRender.Ticks, t)),
            tGBRender         = TimeSpan.FromTicks((long)double.Lerp(a.tGBRender.Ticks, b.tGBRender.Ticks, t)),
            tMBRender         = TimeSpan.FromTicks((long)double.Lerp(a.tMBRender.Ticks, b.tMBRender.Ticks, t)),
            frameProcessTime  = TimeSpan.FromTicks((long)double.Lerp(a.frameProcessTime.Ticks, b.frameProcessTime.Ticks, t)),

            frameOverheadFactor = double.Lerp(a.frameOverheadFactor, b.frameOverheadFactor, t),
        };
    }
}
