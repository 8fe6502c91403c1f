/*
 * Opens an extra OS window that renders the scene from its own camera into a composite framebuffer
 * and blits that onto the window's swapchain, optionally with its own ImGui layer. Each frame,
 * Update sets the camera aspect and builds the GUI frame, then RenderFrame acquires a swapchain
 * image, records scene, composite, blit and capture into one command buffer, and submits. The
 * composite target is sized to the main window, not this one, so the blit scales between the two.
 * Key, mouse and scroll events go to the shared Inputflow handlers.
 */
using System;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.ImGuiApi.Backends;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;
using System.Collections.Generic;

namespace Valdetor;

public class ViewWindow : IDisposable
{
   public readonly GlfwWindow Window;
   public readonly Camera Camera;
   public readonly string Title;
   public Transform Transform => Camera.GetTransform();
   public bool ShouldClose => Window.ShouldClose;
   /// <summary>
   /// Minimised windows or zero-sized framebuffers skip both Update and RenderFrame, which also
   /// keeps the aspect division in Update from dividing by zero.
   /// </summary>
   public bool CanRender => !Window.IsIconified && Window.FramebufferSize.X > 0 && Window.FramebufferSize.Y > 0;
   public event Action<ViewWindow>? OnGui;

   private readonly WindowRenderContext context;
   private Framebuffer compositeTarget;
   private ImGuiContextPtr guiContext;
   private VulkanBackend guiRenderer;
   /// <summary>
   /// Set once the GUI context and its Vulkan backend exist; guards their lazy creation and their
   /// disposal.
   /// </summary>
   private bool hasGuiContext;
   /// <summary>
   /// Set after the first completed ImGui.Render; until then RenderFrame passes no GUI callback to
   /// Composite, since there is no draw data yet.
   /// </summary>
   private bool hasGuiFrame;

   internal ViewWindow(string title, int2 size)
   {
      Title = title;
      VulkanRenderer vr = BVR.Renderer;
      Glfw.DefaultWindowHints();
      // No client API: the window gets no OpenGL context, as it is presented through Vulkan.
      Glfw.WindowHint(GlfwWindowHint.ClientAPI, 0);
      Glfw.WindowHint(GlfwWindowHint.Resizable, 1);
      Glfw.WindowHint(GlfwWindowHint.Decorated, 1);
      GlfwWindow.CreateInfo createInfo = new()
      {
         Title = title,
         Size = size,
      };
      Window = Glfw.CreateWindow(ref createInfo);
      // Reuses the main renderer's device and formats, with the graphics queue given for both
      // queue arguments and single-sample color.
      context = new WindowRenderContext(
         vr.VkInstance,
         vr.Device,
         vr.PhysicalDevice,
         Window,
         vr.Queues.Graphics.Queue,
         vr.Queues.Graphics.Queue,
         vr.Config.ColorFormat,
         vr.Config.DepthFormat,
         vr.Config.PresentMode,
         VkSampleCountFlags.Bit1,
         2
      );
      Camera = new Camera(0);
      Window.OnKey += Inputflow.OnKeyEvt;
      Window.OnMouseButton += Inputflow.OnMouseButtonEvt;
      Window.OnScroll += Inputflow.OnMouseScrollEvt;
      BuildCompositeTarget();
   }

   internal void Update(float dt)
   {
      if (!CanRender) return;
      int2 fb = Window.FramebufferSize;
      Camera.Update(
         BVR.MainWindowExtent,
         dt,
         (float)fb.X / fb.Y
      );
      if (OnGui != null)
         UpdateGui(dt, fb);
   }

   /// <summary>
   /// This window's own ImGui frame, drawn by <see cref="OnGui"/> and rendered in <see cref="DrawGui"/>. The context
   /// shares the main window's font atlas, and is made current only for the frame.
   /// </summary>
   private unsafe void UpdateGui(float dt, int2 fb)
   {
      var prevGui = ImGui.GetCurrentContext();
      if (!hasGuiContext)
      {
         // Passing the current context's font atlas lets both contexts share fonts; the new
         // context is made current before the backend is built.
         guiContext = ImGui.CreateContext(ImGui.GetIO().Ptr->Fonts);
         hasGuiContext = true;
         ImGui.SetCurrentContext(guiContext);
         guiRenderer = new VulkanBackend(BVR.Device, BVR.Renderer.Queues.Graphics.Queue, BVR.CompositingPass,
            BVR.Renderer.SampleCountFlags, context.FramesInFlight);
      }
      ImGui.SetCurrentContext(guiContext);
      try
      {
         ImGuiIO* io = ImGui.GetIO().Ptr;
         io->DisplaySize = new float2(fb.X, fb.Y);
         // ImGui requires a positive delta time, so a zero or negative dt falls back to one 60 Hz
         // frame.
         io->DeltaTime = dt > 0 ? dt : 1f / 60f;
         guiRenderer.NewFrame();
         ImGui.NewFrame();
         OnGui?.Invoke(this);
         ImGui.Render();
         hasGuiFrame = true;
      }
      finally { ImGui.SetCurrentContext(prevGui); }
   }

   internal void RenderFrame(App app, int index)
   {
      if (!CanRender) return;
      FrameAcquireResult result = context.TryAcquireNextFrame();
      // Any result other than Success drops this frame without recording anything.
      if (result.Result != FrameResult.Success) return;
      Camera.UploadUBO();
      var (frame, cmd) = result.Value;
      cmd.Begin();
      app.RenderScene(cmd, Camera, false);
      app.Composite(
         cmd,
         Camera,
         compositeTarget.FrameBuffer,
         false,
         hasGuiFrame ? DrawGui : null
      );
      BlitToSwapchain(cmd, frame.ColorImage);
      // Recorded after the blit, so it reads the final swapchain image.
      FrameCapture.RecordView(cmd, frame.ColorImage, context.GetExtent(), BVR.Renderer.Config.ColorFormat, index);
      cmd.End();
      context.TrySubmitFrame();
   }
   private void DrawGui(CommandBuffer cmd)
   {
      var prevGui = ImGui.GetCurrentContext();
      ImGui.SetCurrentContext(guiContext);
      try { guiRenderer.RenderDrawData(ImGui.GetDrawData(), cmd); }
      finally { ImGui.SetCurrentContext(prevGui); }
   }

   private void BlitToSwapchain(CommandBuffer cmd, VkImage swapchainImage)
   {
      FramebufferAttachment src = compositeTarget.Attachments[0];
      VkExtent2D dst = context.GetExtent();
      // The composite color moves from the render context's final layout to transfer source; the
      // swapchain image starts from Undefined, which discards its contents, as the blit covers it
      // whole.
      cmd.TransitionImages2([
         new(src.Image,
            new(BVR.RenderContext.FinalLayout, VkAccessFlags.ColorAttachmentWrite,
               VkPipelineStageFlags.ColorAttachmentOutput),
            ImageBarrierInfo.Presets.TransferSrcOptimal),
         new(swapchainImage,
            new(VkImageLayout.Undefined, VkAccessFlags.None,
               VkPipelineStageFlags.ColorAttachmentOutput),
            ImageBarrierInfo.Presets.TransferDstOptimal)
      ]);
      VkImageBlit region = new()
      {
         SrcSubresource = new()
         {
            AspectMask = VkImageAspectFlags.Color,
            LayerCount = 1,
         },
         DstSubresource = new()
         {
            AspectMask = VkImageAspectFlags.Color,
            LayerCount = 1,
         },
      };
      // Both regions span each full image, so a 1920x1080 composite blitted into a 1280x720 window
      // is scaled by two thirds on each axis with linear filtering.
      region.SrcOffsets[1] = new VkOffset3D
      {
         X = compositeTarget.Extent.Width,
         Y = compositeTarget.Extent.Height,
         Z = 1,
      };
      region.DstOffsets[1] = new VkOffset3D
      {
         X = dst.Width,
         Y = dst.Height,
         Z = 1,
      };
      cmd.BlitImage(
         src.Image,
         VkImageLayout.TransferSrcOptimal,
         swapchainImage,
         VkImageLayout.TransferDstOptimal,
         [region],
         VkFilter.Linear
      );
      cmd.TransitionImages2([new(
         swapchainImage,
         ImageBarrierInfo.Presets.TransferDstOptimal,
         new(VkImageLayout.PresentSrc, VkAccessFlags.None,
            VkPipelineStageFlags.BottomOfPipe)
      )]);
   }
   internal unsafe void BuildCompositeTarget()
   {
      // Frees any previous target before building a new one at the current main window extent.
      compositeTarget?.Dispose();
      VkExtent2D ext = BVR.MainWindowExtent;
      // A depth attachment is made only when the render context has a depth format, giving one or
      // two attachments.
      bool hasDepth = BVR.RenderContext.DepthFormat != VkFormat.Undefined;
      compositeTarget = new Framebuffer(BVR.Device)
         .Init(hasDepth ? 2 : 1, new(ext.Width, ext.Height, 1));
      compositeTarget.CreateAttachment(0,
         BVR.RenderContext.ColorFormat,
         VkImageUsageFlags.ColorAttachment | VkImageUsageFlags.TransferSrc,
         VkSampleCountFlags.Bit1, 1,
         Title + " composite color");

      if (hasDepth)
         compositeTarget.CreateAttachment(1,
            BVR.RenderContext.DepthFormat,
            VkImageUsageFlags.DepthStencilAttachment,
            VkSampleCountFlags.Bit1, 1,
            Title + " composite depth");

      // The view array lives on the stack; CreateFramebuffer reads it within this method, while it
      // is still valid.
      VkImageView* views = stackalloc VkImageView[compositeTarget.Attachments.Length];
      for (int i = 0; i < compositeTarget.Attachments.Length; i++)
         views[i] = compositeTarget.Attachments[i].ImageView;
      VkFramebufferCreateInfo framebufferInfo = new()
      {
         RenderPass = BVR.CompositingPass,
         AttachmentCount = compositeTarget.Attachments.Length,
         Attachments = views,
         Width = ext.Width,
         Height = ext.Height,
         Layers = 1,
      };
      compositeTarget.FrameBuffer = BVR.Device.CreateFramebuffer(ref framebufferInfo);
   }
   /// <summary>
   /// Puts the window at the top-left of monitor index's work area; false when there is no such
   /// monitor.
   /// </summary>
   public bool MoveToMonitor(int index)
   {
      var monitors = Glfw.GetMonitors();
      if (index < 0 || index >= monitors.Length)
         return false;
      monitors[index].GetMonitorWorkArea(out int2 position, out _);
      Window.Position = position;
      return true;
   }

   public void Dispose()
   {
      compositeTarget?.Dispose();
      compositeTarget = null!;

      // The backend is disposed with its own context current, and the previous context is restored
      // before the GUI context is destroyed.
      if (hasGuiContext)
      {
         var prev = ImGui.GetCurrentContext();
         ImGui.SetCurrentContext(guiContext);
         guiRenderer.Dispose();
         ImGui.SetCurrentContext(prev);
         ImGui.DestroyContext(guiContext);
         hasGuiContext = false;
      }

      Camera.Destroy();
      // The render context was created on Window, so it goes before the window itself.
      context.Dispose();
      Window.Dispose();
   }
}
