/*
 * Exposes a native oriented box through a value-type handle that holds only its pointer. The
 * Create overloads return a handle from native code. The overlap tests and accessors pass that
 * handle back to native calls, and Dispose ends the native object.
 */
namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<OrientedBox, OrientedBox.Handle>))]
public readonly struct OrientedBox : IDisposable, IInteropHandle<OrientedBox.Handle, OrientedBox>, INullable
{
    public static OrientedBox Create()
        => PInvoke.OrientedBox_Create();
    /// <summary>
    /// The orientation matrix is passed by readonly reference with in. The next overload builds the
    /// box from an axis-aligned box instead of half extents.
    /// </summary>
    public static OrientedBox Create(in float4x4 orientation, float3 halfExtents)
        => PInvoke.OrientedBox_Create_2(orientation, halfExtents);
    public static OrientedBox Create(in float4x4 orientation, in AABox box)
        => PInvoke.OrientedBox_Create_3(orientation, box);

    /// <summary>
    /// Overlap test between oriented box and normal box
    /// </summary>
    public bool Overlaps(in AABox box, float epsilon = 1e-06f)
        => (bool)PInvoke.OrientedBox_Overlaps(this, box, epsilon);

    /// <summary>
    /// Overlap test between two oriented boxes
    /// </summary>
    public bool Overlaps(OrientedBox box, float epsilon = 1e-06f)
        => (bool)PInvoke.OrientedBox_Overlaps_2(this, box, epsilon);
    public float4x4 GetOrientation()
        => PInvoke.OrientedBox_GetOrientation(this);
    public void SetOrientation(in float4x4 value)
        => PInvoke.OrientedBox_SetOrientation(this, value);
    public float3 GetHalfExtents()
        => PInvoke.OrientedBox_GetHalfExtents(this);
    public void SetHalfExtents(float3 value)
        => PInvoke.OrientedBox_SetHalfExtents(this, value);
    /// <summary>
    /// Calls the native destroy function rather than releasing a reference count. The struct copies
    /// only the pointer, so every copy of it refers to the same destroyed object.
    /// </summary>
    public void Dispose()
        => PInvoke.OrientedBox_Destroy(this);
    /// <summary>
    /// A zero value here is what IsNull reports as null.
    /// </summary>
    public required Handle Pointer { get; init; }
    public unsafe bool IsNull() => Pointer.Value == 0;
    public static unsafe implicit operator OrientedBox(void* ptr) => new() { Pointer = new((nint)ptr) };

    public record struct Handle(nint Value);
}
