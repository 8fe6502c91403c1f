using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi
{
    [InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodyContactListener, SoftBodyContactListener.Handle>))]
    public readonly partial struct SoftBodyContactListener : INullable, IDisposable, IInteropHandle<SoftBodyContactListener.Handle, SoftBodyContactListener>
    {
        /// <summary>
        /// Create a contact listener with defaults to accepting all contacts.
        /// </summary>
        public static SoftBodyContactListener Create()
        {
            // The new listener accepts every contact by default until told otherwise.
            return Jolt.PInvoke.SoftBodyContactListener_Create();
        }

        /// <summary>
        /// Called when a soft body collides with another body
        /// </summary>
        public SoftBodyValidateResult OnSoftBodyContactValidate(Body softBody, Body otherBody, ref SoftBodyContactSettings settings)
        {
            // settings is passed by reference so the native listener can change the contact
            // settings in place before the contact is used.
            return Jolt.PInvoke.SoftBodyContactListener_OnSoftBodyContactValidate(this, softBody, otherBody, ref settings);
        }

        /// <summary>
        /// Called after colliding a soft body, allows you to make post contact modifications (i.e. non element contacts)
        /// </summary>
        public void OnSoftBodyContactAdded(Body softBody, SoftBodyManifold manifold)
        {
            Jolt.PInvoke.SoftBodyContactListener_OnSoftBodyContactAdded(this, softBody, manifold);
        }

        /// <summary>
        /// Clean up the owned unmanaged resource.
        /// </summary>
        public void Dispose()
        {
            // Destroys the native listener outright with no reference counting, so it must no
            // longer be registered with any physics system when this runs.
            Jolt.PInvoke.SoftBodyContactListener_Destroy(this);
        }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SoftBodyContactListener(void* ptr) => new SoftBodyContactListener { Pointer = new Handle((nint)ptr) };
    }
}
