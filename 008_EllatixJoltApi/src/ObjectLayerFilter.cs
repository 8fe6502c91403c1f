using Ellatix.Interop;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
public readonly partial struct ObjectLayerFilter : IDisposable
{
    /// <summary>
    /// Creates a native filter that the caller owns and must release through Dispose.
    /// </summary>
    public static ObjectLayerFilter Create()
    {
        return Jolt.PInvoke.ObjectLayerFilter_Create();
    }

    public bool ShouldCollide(ushort layer)
    {
        return (bool)Jolt.PInvoke.ObjectLayerFilter_ShouldCollide(this, layer);
    }

    /// <summary>
    /// Destroys the native filter. Copies of this struct share the handle, so call it once, and
    /// only after the last use.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.ObjectLayerFilter_Destroy(this);
    }
}
