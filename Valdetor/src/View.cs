/*
 * Keeps one process-wide View holding the main camera and a Viewport sized to the main window.
 * Create must run before any static accessor, and after Destroy the accessors throw because
 * Instance is null.
 */
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace Valdetor;

public class View
{
   private Camera mainCamera;
   public static View? Instance { get; private set; }
   public Viewport Viewport { get; private set; }

   public static View Create()
   {
      Instance = new View();
      // The panel is keyed by this path, and Destroy unregisters the same path.
      App.Instance.gameUI.RegisterPanel("DebugPanel/View", DrawImGUI);
      return Instance;
   }

   private View()
   {
      mainCamera = new Camera(0);
      Viewport = new Viewport(
         0,
         BVR.MainWindowExtent.WH,
         mainCamera
      );
   }

   public static void Destroy()
   {
      App.Instance.gameUI.UnregisterPanel("DebugPanel/View");
      Instance!.mainCamera.Destroy();
      Instance = null;
   }

   public void UpdateViewport()
   {
      Viewport.Size = BVR.MainWindowExtent.WH;
   }

   public static CameraState GetCameraState() => Instance!.mainCamera.GetCameraState();
   public static Camera GetCamera() => Instance!.mainCamera;
   public static Transform GetTransform() => Instance!.mainCamera.GetTransform();

   public static void Update(float dt)
   {
      Instance!.OnUpdate(dt);
   }

   private void OnUpdate(float dt)
   {
      // When split view is active the camera gets SplitView.HalfAspect as its aspect argument,
      // otherwise null.
      mainCamera.Update(
         BVR.RenderContext.GetExtent(),
         dt,
         App.Instance.SplitView != null ? SplitView.HalfAspect : null
      );
   }
   public static void DrawImGUI() => Instance!.mainCamera.DrawGui();
}
/// <summary>
/// Holds an index, a camera and a pixel size; only Size can be set from outside, as UpdateViewport
/// does.
/// </summary>
public class Viewport
{
   public Viewport(int i, int2 wh, Camera cam)
   {
      Index = i;
      Camera = cam;
      Size = wh;
   }
   public int Index { get; protected set; }
   public Camera Camera { get; protected set; }
   public int2 Size { get; set; }
}
