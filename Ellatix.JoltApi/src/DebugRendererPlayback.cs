/*
 * Wraps a native playback object that replays parsed debug frames into the DebugRenderer given to
 * Create: Parse reads a stream, GetNumFrames and DrawFrame then replay by index, and Dispose
 * destroys it. Each method forwards straight to Jolt.PInvoke, and the struct enforces no call
 * order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DebugRendererPlayback, DebugRendererPlayback.Handle>))]
public readonly struct DebugRendererPlayback : IDisposable, IInteropHandle<DebugRendererPlayback.Handle, DebugRendererPlayback>, INullable
{
    public static DebugRendererPlayback Create(DebugRenderer renderer)
    {
        return Jolt.PInvoke.DebugRendererPlayback_Create(renderer);
    }

    public void Parse(StreamIn stream)
    {
        Jolt.PInvoke.DebugRendererPlayback_Parse(this, stream);
    }

    public uint GetNumFrames()
    {
        return Jolt.PInvoke.DebugRendererPlayback_GetNumFrames(this);
    }

    /// <summary>
    /// frameNumber isn't checked against GetNumFrames here.
    /// </summary>
    public void DrawFrame(uint frameNumber)
    {
        Jolt.PInvoke.DebugRendererPlayback_DrawFrame(this, frameNumber);
    }

    public void Dispose()
    {
        Jolt.PInvoke.DebugRendererPlayback_Destroy(this);
    }

    /// <summary>
    /// Dispose can't clear this readonly handle, so IsNull stays false after disposal.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator DebugRendererPlayback(void* ptr)
    {
        return new DebugRendererPlayback { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
