using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor;


public static class ImGuiUtil
{
  // Given a size, fiting it to available space
  public static float2 FitAvailRegion(float2 size)
  {
    // Use ImGui's available region, scale that up if it's bigger than target.
    float ratio = size.X / size.Y;
    var availRegion = ImGui.GetContentRegionAvail();
    // Available area is wider than the target, so height limits; e.g. 800x400 with 16x9 gives
    // 711x400.
    if (availRegion.X / availRegion.Y > ratio)
    {
      float width = availRegion.Y * ratio;
      return new float2(width, availRegion.Y);
    }
    else
    {
      float height = availRegion.X / ratio;
      return new float2(availRegion.X, height);
    }
  }
}
