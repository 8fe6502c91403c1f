/*
 * Wraps a native Hermite-spline path: points are appended with AddPoint, and queries, drawing,
 * looping and serialization are forwarded to the base path type through the same handle. Lifetime
 * is reference-counted: AddRef and Release adjust the count, and Dispose releases one reference
 * unless the handle is zero.
 */
namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PathConstraintPathHermite, PathConstraintPathHermite.Handle>))]
public readonly struct PathConstraintPathHermite : IDisposable, IInteropHandle<PathConstraintPathHermite.Handle, PathConstraintPathHermite>, INullable
{
    /// <summary>
    /// Each float3 member sits at a 16-byte stride, so a point occupies exactly 48 bytes whatever
    /// the size of float3 itself.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct Point
    {
        [FieldOffset(0)]
        public float3 Position;
        [FieldOffset(16)]
        public float3 Tangent;
        [FieldOffset(32)]
        public float3 Normal;
    }
    public static PathConstraintPathHermite Create()
        => PInvoke.PathConstraintPathHermite_Create();
    /// <summary>
    /// Members like this one convert to PathConstraintPath through the bit-cast operator below,
    /// which keeps the pointer unchanged, and then call the base type's native entry point.
    /// </summary>
    public RTTI GetRTTI() => ((PathConstraintPath)this).GetRTTI();
    public Ptr CastTo(RTTI rtti) => ((PathConstraintPath)this).CastTo(rtti);
    public float GetPathMaxFraction() => ((PathConstraintPath)this).GetPathMaxFraction();
    public float GetClosestPoint(float3 position, float fractionHint) => ((PathConstraintPath)this).GetClosestPoint(position, fractionHint);
    public void GetPointOnPath(float fraction, out float3 pathPosition, out float3 pathTangent, out float3 pathNormal, out float3 pathBinormal) => ((PathConstraintPath)this).GetPointOnPath(fraction, out pathPosition, out pathTangent, out pathNormal, out pathBinormal);
    public void AddPoint(float3 position, float3 tangent, float3 normal)
        => PInvoke.PathConstraintPathHermite_AddPoint(this, position, tangent, normal);
    public void SaveBinaryState(StreamOut stream) => ((PathConstraintPath)this).SaveBinaryState(stream);
    public void AddRef() => ((PathConstraintPath)this).AddRef();
    public void Release() => ((PathConstraintPath)this).Release();
    public uint GetRefCount() => ((PathConstraintPath)this).GetRefCount();

    /// <summary>
    /// PathConstraintPathHermite inherits from PathConstraintPath.
    /// </summary>
    public static implicit operator PathConstraintPath(PathConstraintPathHermite value)
        => Unsafe.BitCast<PathConstraintPathHermite, PathConstraintPath>(value);
    /// <summary>
    /// A zero handle is skipped, so disposing a default path does nothing. Otherwise one reference
    /// is released, and the native path stays alive while other references remain.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
        Release();
    }
    public void SetIsLooping(bool isLooping) => ((PathConstraintPath)this).SetIsLooping(isLooping);
    public bool IsLooping() => ((PathConstraintPath)this).IsLooping();
    public void DrawPath(DebugRenderer renderer, in float4x4 baseTransform) => ((PathConstraintPath)this).DrawPath(renderer, baseTransform);
    public required Handle Pointer { get; init; }
    public unsafe bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Wraps a raw native pointer as it is, with no AddRef, so the result carries only the
    /// references already taken on that pointer.
    /// </summary>
    public static unsafe implicit operator PathConstraintPathHermite(void* ptr) => new() { Pointer = new((nint)ptr) };

    public record struct Handle(nint Value);
}
