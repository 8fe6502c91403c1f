/*
 * Renders a split screen by scaling two separate states of the main color image into the left and
 * right halves of a window-sized offscreen target, then copying that target back over the main
 * color. Within a command buffer, the order must be CaptureHalf for the left side, CaptureHalf for
 * the right side, then CopyBack. The left capture starts the target from an undefined layout, the
 * right capture expects the target already in transfer-destination layout, and CopyBack moves it
 * on from that layout. The camera is updated with the aspect of one half rather than the whole
 * window.
 */
using Ellatix.Numerics;
using Valdetor.Rendering;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

// Holds a window-sized target whose left and right halves are filled
// from separate captures of the main color.
public class SplitView : IDisposable
{
    public readonly Camera Camera;

    Framebuffer? halves;

    public Transform Transform => Camera.GetTransform();
    // Aspect of one half of the window.
    public static float HalfAspect =>
        BVR.MainWindowExtent.Width * 0.5f / Math.Max(1L, BVR.MainWindowExtent.Height);

    internal SplitView()
    {
        Camera = new Camera(0);
        BuildTarget();
    }

    /// <summary>
    /// Passes the half-window aspect, so a 1920x1080 window gives 960/1080, about 0.89, and the Max
    /// in HalfAspect avoids dividing by a zero height.
    /// </summary>
    internal void Update(float dt) => Camera.Update(BVR.MainWindowExtent, dt, HalfAspect);

    internal void BuildTarget()
    {
        // Any previous target is disposed before a new one is sized to the current window. The
        // blits read their extents from the window each time, so the target has to match that
        // extent.
        halves?.Dispose();
        VkExtent2D fb = BVR.MainWindowExtent;
        halves = new Framebuffer(BVR.Device).Init(1, new VkExtent3D(fb.Width, fb.Height, 1));
        halves.CreateAttachment(0, App.Instance.MainpassColorFormat,
            VkImageUsageFlags.ColorAttachment | VkImageUsageFlags.TransferDst | VkImageUsageFlags.TransferSrc,
            name: "split screen halves");
    }

    // Scales the whole main color into the left or right half of the
    // target. Expects main color in ColorAttachment layout outside a
    // rendering pass and leaves it that way.
    internal void CaptureHalf(CommandBuffer cmd, FramebufferAttachment mainColor, bool right)
    {
        FramebufferAttachment dst = halves!.Attachments[0];
        VkExtent2D fb = BVR.MainWindowExtent;
        // The left capture discards the target's old contents by transitioning from Undefined,
        // while the right capture keeps the left half written just before.
        cmd.TransitionImages2(
            new ImageTransition(mainColor, ImageBarrierInfo.Presets.ColorAttachment, ImageBarrierInfo.Presets.TransferSrcOptimal),
            new ImageTransition(dst,
                right ? ImageBarrierInfo.Presets.TransferDstOptimal
                      : new ImageBarrierInfo(VkImageLayout.Undefined, VkAccessFlags.None, VkPipelineStageFlags.TopOfPipe),
                ImageBarrierInfo.Presets.TransferDstOptimal));

        // Integer division: a width of 1921 gives half 960, so the left half covers x 0..960 and
        // the right half covers 960..1921, taking the odd column.
        int half = fb.Width / 2;
        VkImageBlit blit = new()
        {
            SrcSubresource = new() { AspectMask = VkImageAspectFlags.Color, LayerCount = 1 },
            DstSubresource = new() { AspectMask = VkImageAspectFlags.Color, LayerCount = 1 },
        };
        blit.SrcOffsets[1] = new VkOffset3D { X = fb.Width, Y = fb.Height, Z = 1 };
        blit.DstOffsets[0] = new VkOffset3D { X = right ? half : 0, Y = 0, Z = 0 };
        blit.DstOffsets[1] = new VkOffset3D { X = right ? fb.Width : half, Y = fb.Height, Z = 1 };
        // Linear filtering is used because the full width is squeezed into half the width.
        cmd.BlitImage(mainColor.Image, VkImageLayout.TransferSrcOptimal,
            dst.Image, VkImageLayout.TransferDstOptimal, blit, VkFilter.Linear);

        // Returns the main color to ColorAttachment, so later passes can render into it again.
        cmd.TransitionImages2(new ImageTransition(mainColor,
            ImageBarrierInfo.Presets.TransferSrcOptimal, ImageBarrierInfo.Presets.ColorAttachment));
    }

    // Copies the whole target back over the main color.
    internal void CopyBack(CommandBuffer cmd, FramebufferAttachment mainColor)
    {
        FramebufferAttachment src = halves!.Attachments[0];
        VkExtent2D fb = BVR.MainWindowExtent;
        cmd.TransitionImages2(
            new ImageTransition(src,
                ImageBarrierInfo.Presets.TransferDstOptimal, ImageBarrierInfo.Presets.TransferSrcOptimal),
            new ImageTransition(mainColor,
                ImageBarrierInfo.Presets.ColorAttachment, ImageBarrierInfo.Presets.TransferDstOptimal));

        VkImageBlit blit = new()
        {
            SrcSubresource = new() { AspectMask = VkImageAspectFlags.Color, LayerCount = 1 },
            DstSubresource = new() { AspectMask = VkImageAspectFlags.Color, LayerCount = 1 },
        };
        blit.SrcOffsets[1] = new VkOffset3D { X = fb.Width, Y = fb.Height, Z = 1 };
        blit.DstOffsets[1] = new VkOffset3D { X = fb.Width, Y = fb.Height, Z = 1 };
        // Source and destination are the same size, so Nearest copies pixels without resampling.
        cmd.BlitImage(src.Image, VkImageLayout.TransferSrcOptimal,
            mainColor.Image, VkImageLayout.TransferDstOptimal, blit, VkFilter.Nearest);

        cmd.TransitionImages2(new ImageTransition(mainColor,
            ImageBarrierInfo.Presets.TransferDstOptimal, ImageBarrierInfo.Presets.ColorAttachment));
    }

    public void Dispose()
    {
        // Nulling halves makes a repeated Dispose skip the framebuffer.
        halves?.Dispose();
        halves = null;
        Camera.Destroy();
    }
}
