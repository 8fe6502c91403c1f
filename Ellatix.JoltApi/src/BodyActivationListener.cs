/*
 * Wraps a native activation listener pointer in a value handle; each method passes this handle,
 * with the body ID and user data, to the matching native call, and the handle crosses the interop
 * boundary through InteropHandleMarshaller.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BodyActivationListener, BodyActivationListener.Handle>))]
public readonly struct BodyActivationListener : IInteropHandle<BodyActivationListener.Handle, BodyActivationListener>, INullable
{
    /// <summary>
    /// Called whenever a body is activated
    /// </summary>
    public void OnBodyActivated(uint bodyID, ulong bodyUserData) => BodyActivationListener_OnBodyActivated(this, bodyID, bodyUserData);

    /// <summary>
    /// Called whenever a body is deactivated
    /// </summary>
    public void OnBodyDeactivated(uint bodyID, ulong bodyUserData) => BodyActivationListener_OnBodyDeactivated(this, bodyID, bodyUserData);

    /// <summary>
    /// Required and init-only, so every instance must set it when created and it cannot change
    /// afterwards.
    /// </summary>
    public required Handle Pointer { get; init; }


    /// <summary>
    /// A default-constructed listener also has a zero value, so it reports null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Does not check the pointer, so a null pointer gives a listener whose IsNull returns true.
    /// </summary>
    unsafe public static implicit operator BodyActivationListener(void* ptr) => new() { Pointer = new(new(ptr)) };

    public record struct Handle(nint Value);
}
