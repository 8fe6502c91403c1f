/*
 * Wraps a native quad tree in a pointer-sized handle. Each query and the bounds getter forward the
 * handle to one native call. Lifetime is explicit: Create makes the tree and Dispose destroys it.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// A dynamic tree based on axis aligned bounding boxes.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<QuadTree, QuadTree.Handle>))]
public readonly unsafe struct QuadTree : IDisposable, INullable, IInteropHandle<QuadTree.Handle, QuadTree>
{
    public static QuadTree Create() => Jolt.PInvoke.QuadTree_Create();
    public bool HasBodies() => Jolt.PInvoke.QuadTree_HasBodies(this);
    public bool IsDirty() => Jolt.PInvoke.QuadTree_IsDirty(this);
    public bool CanBeUpdated() => Jolt.PInvoke.QuadTree_CanBeUpdated(this);
    /// <summary>
    /// Forwards straight to the native call and returns nothing.
    /// </summary>
    public void DiscardOldTree() => Jolt.PInvoke.QuadTree_DiscardOldTree(this);
    public AABox GetBounds() => Jolt.PInvoke.QuadTree_GetBounds(this);

    /// <summary>
    /// Dispose passes the handle straight to the native destroy call, with no IsNull check or
    /// reference counting. Copies of the struct keep the same address afterwards.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.QuadTree_Destroy(this);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps the raw address as given; IsNull reports true for a null pointer.
    /// </summary>
    public static implicit operator QuadTree(void* ptr) { return new() { Pointer = new((nint)ptr) }; }

    public record struct Handle(nint Value);
}
