using System.Numerics;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RayCastSettings, RayCastSettings.Handle>))]
public readonly struct RayCastSettings : IDisposable, IInteropHandle<RayCastSettings.Handle, RayCastSettings>, INullable
{
    /// <summary>
    /// Creates default ray cast settings, back faces and convex shapes are not collected by default.
    /// </summary>
    public static RayCastSettings Create()
    {
        return Jolt.PInvoke.RayCastSettings_Create();
    }

    /// <summary>
    /// Sets the back face mode for triangles and convex shapes.
    /// </summary>
    /// <param name="mode">The new back face mode.</param>
    public void SetBackFaceMode(BackFaceMode mode)
    {
        // Sets both the triangle and the convex back face modes at once, overwriting any separate
        // values set earlier.
        Jolt.PInvoke.RayCastSettings_SetBackFaceMode(this, mode);
    }

    /// <summary>
    /// Gets/Sets how back facing triangles are treated.
    /// </summary>
    public BackFaceMode GetBackFaceModeTriangles()
    {
        return Jolt.PInvoke.RayCastSettings_GetBackFaceModeTriangles(this);
    }
    public void SetBackFaceModeTriangles(BackFaceMode value)
    {
        Jolt.PInvoke.RayCastSettings_SetBackFaceModeTriangles(this, value);
    }

    /// <summary>
    /// Gets/Sets how back faces of convex objects are treated.
    /// </summary>
    public BackFaceMode GetBackFaceModeConvex()
    {
        return Jolt.PInvoke.RayCastSettings_GetBackFaceModeConvex(this);
    }
    public void SetBackFaceModeConvex(BackFaceMode value)
    {
        Jolt.PInvoke.RayCastSettings_SetBackFaceModeConvex(this, value);
    }

    /// <summary>
    /// Gets/Sets how convex objects are treated when the ray origin is inside the object.
    /// </summary>
    public bool GetTreatConvexAsSolid()
    {
        return (bool)Jolt.PInvoke.RayCastSettings_GetTreatConvexAsSolid(this);
    }
    public void SetTreatConvexAsSolid(bool value)
    {
        Jolt.PInvoke.RayCastSettings_SetTreatConvexAsSolid(this, (Bool8)value);
    }

    /// <summary>
    /// Disposes the ray cast settings.
    /// </summary>
    public void Dispose()
    {
        // Unlike the reference-counted settings, this destroys the native object directly, so
        // copies of this struct become dangling afterwards and disposing twice frees twice. There
        // is no null check here.
        Jolt.PInvoke.RayCastSettings_Destroy(this);
    }

    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value is 0;
    public static unsafe implicit operator RayCastSettings(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
