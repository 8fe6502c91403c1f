namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;
using static Ellatix.JoltApi.Jolt;

/// <summary>
/// Base wrapper for native constraint paths, shared by specific path types such as the Hermite
/// path.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PathConstraintPath, PathConstraintPath.Handle>))]
public readonly struct PathConstraintPath : IDisposable, IInteropHandle<PathConstraintPath.Handle, PathConstraintPath>, INullable
{
    public RTTI GetRTTI()
        => PInvoke.PathConstraintPath_GetRTTI(this);
    /// <summary>
    /// Returns a pointer to this object viewed as the type given by rtti.
    /// </summary>
    public unsafe Ptr CastTo(RTTI rtti)
        => (Ptr)PInvoke.PathConstraintPath_CastTo(this, rtti);
    /// <summary>
    /// Fractions along the path run from 0 up to this value.
    /// </summary>
    public float GetPathMaxFraction()
        => PInvoke.PathConstraintPath_GetPathMaxFraction(this);
    /// <summary>
    /// fractionHint seeds the search, so a hint near the previous result helps find the nearby
    /// segment on curved or looping paths.
    /// </summary>
    public float GetClosestPoint(float3 position, float fractionHint)
        => PInvoke.PathConstraintPath_GetClosestPoint(this, position, fractionHint);
    /// <summary>
    /// Returns the position and local frame at the given fraction through the out parameters.
    /// </summary>
    public void GetPointOnPath(float fraction, out float3 pathPosition, out float3 pathTangent, out float3 pathNormal, out float3 pathBinormal)
        => PInvoke.PathConstraintPath_GetPointOnPath(this, fraction, out pathPosition, out pathTangent, out pathNormal, out pathBinormal);

    /// <summary>
    /// If the path is looping or not. If the path is a loop, the first and last point are connected.
    /// </summary>
    public void SetIsLooping(bool isLooping)
        => PInvoke.PathConstraintPath_SetIsLooping(this, (Bool8)isLooping);

    /// <summary>
    /// If the path is looping or not. If the path is a loop, the first and last point are connected.
    /// </summary>
    public bool IsLooping()
        => (bool)PInvoke.PathConstraintPath_IsLooping(this);

    /// <summary>
    /// Draw helper to draw the path.
    /// </summary>
    public void DrawPath(DebugRenderer renderer, in float4x4 baseTransform)
        => PInvoke.PathConstraintPath_DrawPath(this, renderer, baseTransform);

    /// <summary>
    /// Saves the contents of the path constraint path in binary form to inStream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
        => PInvoke.PathConstraintPath_SaveBinaryState(this, stream);

    /// <summary>
    /// Restore a path constraint path from binary form.
    /// </summary>
    public unsafe static PathConstraintPath RestoreFromBinaryState(StreamIn stream)
    {
        // A null result signals failed deserialization; the native error is turned into a managed
        // exception instead of returning a null handle.
        var result = PInvoke.PathConstraintPath_RestoreFromBinaryState(stream);
        if (result.IsNull())
        {
            throw JoltException.FromLastError();
        }
        return result;
    }
    public void AddRef()
        => PInvoke.PathConstraintPath_AddRef(this);
    public void Release()
        => PInvoke.PathConstraintPath_Release(this);
    public uint GetRefCount()
        => PInvoke.PathConstraintPath_GetRefCount(this);
    /// <summary>
    /// Drops one reference; a null handle is skipped.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
        Release();
    }
    public required Handle Pointer { get; init; }
    public unsafe bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw pointer without changing its reference count.
    /// </summary>
    public static unsafe implicit operator PathConstraintPath(void* ptr) => new() { Pointer = new((nint)ptr) };

    public record struct Handle(nint Value);
}
