/*
 * Asks RenderDoc for a capture of one or several frames, then runs a callback; without RenderDoc
 * the callback runs at once.
 */
using System;
using System.Threading.Tasks;
using RenderdocSharp;
using Ellatix.VulkanApi;

namespace Valdetor;

public static class RenderdocUtil
{
   public static void TriggerCapture(Action then, int nCaptures = 1)
   {
      if (Renderdoc.IsAvailable)
      {
         if (nCaptures > 1)
         {
            Renderdoc.TriggerMultiFrameCapture(nCaptures);
         }
         else
         {
            Renderdoc.TriggerCapture();
         }
         // Here the callback runs on a thread-pool thread, after a short delay and once the device
         // is idle, not on the caller's thread.
         _ = Task.Run(async () =>
         {
            await Task.Delay(5);
            BVR.Device.WaitIdle();
            then();
         });
      }
      else
      {
         then();
      }
   }
   
   public static void TriggerCaptureIfAvailable()
   {
      if (Renderdoc.IsAvailable)
      {
         Renderdoc.TriggerCapture();
      }
   }
} 
