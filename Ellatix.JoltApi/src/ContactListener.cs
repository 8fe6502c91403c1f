/*
 * Wraps a native contact-listener pointer as a value-type handle. Create obtains the listener,
 * each On* method passes this handle and its arguments to the matching native entry point, and
 * Dispose destroys it. Dispose must therefore come last, and since every copy of the struct
 * carries the same Pointer, no copy may be used after it.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Receives callbacks when bodies collide during simulation.
/// </summary>
[InteropHandle<ContactListener.Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ContactListener, ContactListener.Handle>))]
public readonly partial struct ContactListener : IDisposable, IInteropHandle<ContactListener.Handle, ContactListener>, INullable
{
    public static ContactListener Create()
    {
        return Jolt.PInvoke.ContactListener_Create();
    }

    public ValidateResult OnContactValidate(Body body1, Body body2, float3 baseOffset, in CollideShapeResult collisionResult)
    {
        // collisionResult goes by in, so the struct is passed by reference without a copy, and the
        // native ValidateResult is returned unchanged.
        return Jolt.PInvoke.ContactListener_OnContactValidate(this, body1, body2, baseOffset, in collisionResult);
    }

    public void OnContactAdded(Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings)
    {
        // settings is by ref, so any change the native side makes shows up in the caller's
        // variable after return.
        Jolt.PInvoke.ContactListener_OnContactAdded(this, body1, body2, in manifold, ref settings);
    }

    public void OnContactPersisted(Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings)
    {
        Jolt.PInvoke.ContactListener_OnContactPersisted(this, body1, body2, in manifold, ref settings);
    }

    public void OnContactRemoved(in SubShapeIDPair subShapePair)
    {
        Jolt.PInvoke.ContactListener_OnContactRemoved(this, in subShapePair);
    }

    public void Dispose()
    {
        // Unlike ConvexHullShape.Dispose there is no IsNull check here, so the pointer reaches the
        // native destroy call as is.
        Jolt.PInvoke.ContactListener_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ContactListener(void* ptr) => new ContactListener { Pointer = new Handle((nint)ptr) };
}
