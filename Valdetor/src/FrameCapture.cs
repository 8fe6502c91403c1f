using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using Ellatix;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering;

namespace Valdetor;

/// Save the next rendered frame of ALL windows to disk as BMP. Copies each window's swapchain image to a host-visible buffer at the end of its frame
/// command buffer, then writes the pixels out after the frame's GPU work has finished (AfterSubmit).
///
/// Usage: `FrameCapture.Request(path)` (e.g. with `FrameCapture.DefaultPath()`) before rendering a frame. The captured frame is the next one rendered.
/// With N windows it writes N files: the first window goes to `path` as-is, the others get a
/// `-window2` / `-window3` / ... suffix (e.g. `frame.bmp`, `frame-window2.bmp`).
public static class FrameCapture
{
/// pending read-backs scheduled by RecordCopy; flushed to disk next AfterSubmit.
    private static readonly List<Readback> pending = new List<Readback>();

    /// Request a capture of the next frame to the given path (all windows; extra ones get a `-window2` / `-window3` / ... suffix).
    public static void Request(string path) { requestedPath = path; }

/// The default capture path: `Screenshots/frame-<timestamp>.bmp`.
    public static string DefaultPath() => Path.Combine(App.Instance.publicFilesDirectory ?? ".", "Screenshots",
                                                       $"frame-{DateTime.Now:yyyyMMdd-HHmmss}.bmp");

    // requestedPath: set by Request, consumed by Record. framePath: the path the current frame's capture is written to (null = no capture this frame).
    // pending: see record Readback + AfterSubmit. (Static globals; single-threaded here like the rest of this runtime.)
    private static string? requestedPath;
    /// <summary>
    /// Set only between Record and EndFrame; RecordView checks it to decide whether the other
    /// windows are captured this frame.
    /// </summary>
    private static string? framePath;

    internal static void Record(CommandBuffer cmd, VkImage swapchainImage)
    {
        // called at the end of the frame command buffer with its swapchain image. Takes over a pending request as this frame's capture path,
        // which RecordView then uses for the other windows until EndFrame.
        framePath = requestedPath;
        // Cleared so that one Request captures exactly one frame; a Request made during this frame
        // applies to the next one.
        requestedPath = null;
        if (framePath == null)
            return;
        // The main window's file uses the requested path unchanged, with no window suffix.
        RecordCopy(cmd, swapchainImage, BVR.RenderContext.GetExtent(), BVR.RenderContext.ColorFormat, framePath);
    }

    /// Capture another window's image: record the image->buffer copy (and barriers) from its swapchain image. The file goes next to the frame's capture path
    /// with a `-window{index + 1}` suffix (index 1 -> `-window2`, ...). @p format: the image's format. No-op for frames without a pending capture.
    /// The color format decides channel order only; 4-byte formats only.
    internal static void RecordView(CommandBuffer cmd, VkImage swapchainImage, VkExtent2D extent, VkFormat format, int index)
    {
        if (framePath == null) // no capture this frame: nothing to do.
            return;
        // ChangeExtension with null strips the extension, so a requested path ending in .png still
        // produces "-windowN.bmp".
        var vpath = Path.ChangeExtension(framePath, null) + $"-window{index + 1}.bmp"; // e.g. frame.bmp -> frame-window2.bmp, frame-window3.bmp, ...
        RecordCopy(cmd, swapchainImage, extent, format, vpath);
    }

    /// end of frame: forget this frame's capture path
    internal static void EndFrame()
    {
        framePath = null;
    }

    /// copy one render image (layout PresentSrc, 4-byte color) into a host-visible buffer at capture time; written to @p path (converted to 24-bit BMP)
    /// by the next AfterSubmit, which also disposes the buffer. Call at the end of a window's frame command buffer.
    private static void RecordCopy(CommandBuffer cmd, VkImage swapchainImage, VkExtent2D ext, VkFormat format, string path)
    {
        // Sized at 4 bytes per pixel, e.g. 1920x1080 gives 8,294,400 bytes. Host-coherent memory
        // lets AfterSubmit read the mapping without an explicit invalidate.
        var readback = BVR.Device.CreateBufferView(new BufferEx.CreateInfo() {
                Name              = "frame capture",
                BufferSize        = ext.Width * ext.Height * ByteSize.Of<uint>(),
                BufferUsage       = VkBufferUsageFlags.TransferDst,
                AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
        });
        // The buffer is queued before the copy is recorded; AfterSubmit owns it from here and
        // disposes it after writing.
        pending.Add(new Readback(readback, path, ext, format));
        // The source state covers both attachment writes and transfer writes so the copy waits for
        // whichever last touched the image. The layout stays PresentSrc, so no contents are
        // discarded.
        cmd.TransitionImages2([new ImageTransition(swapchainImage,
                                                   new ImageBarrierInfo(VkImageLayout.PresentSrcKHR, VkAccessFlags.ColorAttachmentWrite | VkAccessFlags.TransferWrite,
                                                                        VkPipelineStageFlags.ColorAttachmentOutput | VkPipelineStageFlags.Transfer),
                                                   ImageBarrierInfo.Presets.TransferSrcOptimal)]); // after all attachment and transfer writes
        cmd.CopyImageToBuffer(swapchainImage, VkImageLayout.TransferSrcOptimal, readback.VkBuffer,
                              [new VkBufferImageCopy()
                              {
                                      // Copies mip 0 and layer 0 only. BufferRowLength and
                                      // ImageHeight are left at 0, so rows are packed tightly at
                                      // width * 4 bytes, which WriteBmp expects.
                                      ImageSubresource = new VkImageSubresourceLayers() {AspectMask = VkImageAspectFlags.Color, LayerCount = 1},
                                      ImageExtent      = new VkExtent3D(ext.Width, ext.Height, 1),
                              }]);
        // The image goes back to PresentSrc so presentation sees the layout it expects after the
        // copy.
        cmd.TransitionImages2([new ImageTransition(swapchainImage, ImageBarrierInfo.Presets.TransferSrcOptimal,
                                                   new ImageBarrierInfo(VkImageLayout.PresentSrcKHR, VkAccessFlags.None,
                                                                        VkPipelineStageFlags.BottomOfPipe))]); // back; fence + next frame's own barriers handle the rest
    }
    private record Readback(BufferView Buffer, string Path, VkExtent2D Extent, VkFormat Format);

    /// call right after BVR.SubmitGraphicsQueue() per frame
    internal static void AfterSubmit()
    {
        if (pending.Count == 0)
            return;
        // Waits for the whole device, not just this frame's fence, so every pending copy has
        // landed before its buffer is mapped.
        BVR.Device.WaitIdle(); // frame's work done before we read (file IO is slow anyway)
        foreach (var rb in pending)
        {
            try
            {
                var w        = rb.Extent.Width;
                var h        = rb.Extent.Height;
                // The channel order comes from the format: the B8G8R8A8 ones are B,G,R and any
                // other is treated as R,G,B order. (Its name can't tell: B8G8R8A8Unorm is also
                // Bgra8Unorm.)
                var bgra     = rb.Format is >= VkFormat.B8G8R8A8Unorm and <= VkFormat.B8G8R8A8Srgb;
                // GetFullPath makes sure a bare file name still has a directory to create.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(rb.Path))!);
                using (var map = rb.Buffer.Map())
                    WriteBmp(rb.Path, map.AsSpan<byte>(), w, h, bgra);
                Log.Info($"FrameCapture: saved {w}x{h} frame to {Path.GetFullPath(rb.Path)}");
            }
            catch (Exception e)
            {
                // A failure only logs; the loop goes on to the other windows, and the buffer is
                // still disposed below.
                Log.Error($"FrameCapture: couldn't save {rb.Path}: {e.Message}");
            }
            // Disposed on both success and failure, so no host-visible buffer outlives its frame.
            rb.Buffer.Dispose();
        }
        // Clearing after the loop means a failed capture is never retried on a later frame.
        pending.Clear();
    }

    /// write 4-byte pixels (top row first) as a bottom-up 24-bit BMP; @p bgra: source channel order is B,G,R instead of R,G,B
    private static void WriteBmp(string path, ReadOnlySpan<byte> pixels, int w, int h, bool bgra)
    {
        // Each 24-bit row is rounded up to a multiple of 4 bytes, e.g. width 5 gives 15 bytes,
        // padded to 16.
        var stride = (w * 3 + 3) & ~3; // BMP rows are padded to 4 bytes
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            // file header
            writer.Write((byte)'B');
            writer.Write((byte)'M');
            // 54 is the 14-byte file header plus the 40-byte info header.
            writer.Write(54 + stride * h); // file size
            writer.Write(0);               // reserved
            writer.Write(54);              // pixel data offset
            // info header
            writer.Write(40);
            writer.Write(w);
            writer.Write(h);               // positive: bottom-up
            writer.Write((short)1);        // planes
            writer.Write((short)24);       // bits per pixel
            writer.Write(0);               // no compression
            writer.Write(stride * h);
            writer.Write(2835);            // 72 dpi
            writer.Write(2835);
            writer.Write(0);
            writer.Write(0);

            var row = new byte[stride];
            // A positive height means bottom-up rows, so the source rows are written from last to
            // first.
            for (var y = h - 1; y >= 0; y--)
            {
                // Assumes the source has no row padding, so each row starts at y * w * 4.
                var src = pixels.Slice(y * w * 4, w * 4);
                for (var x = 0; x < w; x++)
                {
                    // The fourth byte (alpha) is dropped.
                    var r = src[x * 4];
                    var g = src[x * 4 + 1];
                    var b = src[x * 4 + 2];
                    if (bgra)
                        (r, b) = (b, r);
                    // BMP stores each pixel as B,G,R. The padding bytes at the end of the row stay
                    // 0 because the row buffer is reused and only w * 3 bytes are ever written.
                    row[x * 3]     = b;
                    row[x * 3 + 1] = g;
                    row[x * 3 + 2] = r;
                }
                writer.Write(row);
            }
        }
    }
}
