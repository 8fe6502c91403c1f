// Stand-in for the RenderdocSharp package (not available here): only the members the engine calls.
// No capture tool runs in this build, so RenderDoc is never available and captures do nothing.
namespace RenderdocSharp;

public static class Renderdoc
{
    public static bool IsAvailable => false;

    public static void TriggerCapture()
    {
    }

    public static void TriggerMultiFrameCapture(int frameCount)
    {
    }
}
