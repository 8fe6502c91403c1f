using System;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

// Standard BDraw System Interface
public interface IBFlowSystem : IDisposable
{
  // Rebuilding happens at startup and all other times window was resized.
  // In other word, when the rendering area's width or height has changed.
  public void Init();
  /// <summary>
  /// Only Init, Build and Clear, plus Dispose, lack a default body; every other member here may be
  /// left out.
  /// </summary>
  public void Build();
  public void Clear();

  // -- use at own discretion
  // Preload
  // - Happens once, before the main loop, any operations that should happen before rendering have started.
  public void Preload() { }
  // Frame buffer re-generation event
  // - Happens once after frame buffer is invalidated after rebuild on the next frame
  public void OnFrameRegen() { }
  // Rebuild
  // - Happens after the rendering area's width or height has changed.
  // - After the old frames are discarded.
  // - Should rebuild everything that depends on rendering area dimensions.
  public void Rebuild()
  {
    // Clear runs first so Build starts from an emptied state; Build therefore runs again on every
    // resize, not just once at startup.
    Clear();
    Build();
  }

  // Update
  // - Once per frame.
  // - Should use deltatime to update whatever time based state there is.
  public void Update(float dt) { }
  // Should sync with the graphics thread
  public void Sync() { }
  // All rendering operations except the parts that render into the canvas resolution buffer.
  public void Gui() { }
  // The canvas buffer render, all rendering that should happen before the compositing step is handled here.
  public void Render(FrameResources frmrsc, CommandBuffer cmd, Camera camera) { }
  // The compositing step.
  public void Composite() { }
}
