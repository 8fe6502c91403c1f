using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Reference-counted handle to native controller settings; copies of the struct share the same
/// native object and count.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleControllerSettings, VehicleControllerSettings.Handle>))]
public readonly struct VehicleControllerSettings :
    IDisposable,
    IInteropHandle<VehicleControllerSettings.Handle, VehicleControllerSettings>,
    INullable
{
    /// <summary>
    /// Get runtime type information.
    /// </summary>
    public RTTI GetRTTI() => Jolt.PInvoke.VehicleControllerSettings_GetRTTI(this);

    /// <summary>
    /// Cast this object as a pointer of the supplied type.
    /// </summary>
    public unsafe Ptr CastTo(RTTI rtti) => (Ptr)Jolt.PInvoke.VehicleControllerSettings_CastTo(this, rtti);

    /// <summary>
    /// Saves the contents of the controller settings in binary form to inStream.
    /// </summary>
    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L15"/>
    public void SaveBinaryState(StreamOut stream) => Jolt.PInvoke.VehicleControllerSettings_SaveBinaryState(this,
        stream);

    /// <summary>
    /// Restores contents of the constraint settings in binary form from inStream.
    /// </summary>
    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L18"/>
    public void RestoreBinaryState(StreamIn stream) => Jolt.PInvoke.VehicleControllerSettings_RestoreBinaryState(this,
        stream);

    /// <summary>
    /// Increment / decrement the reference count.
    /// </summary>
    public void AddRef() => Jolt.PInvoke.VehicleControllerSettings_AddRef(this);

    /// <summary>
    /// Increment / decrement the reference count.
    /// </summary>
    public void Release() => Jolt.PInvoke.VehicleControllerSettings_Release(this);

    /// <summary>
    /// Return current reference count.
    /// </summary>
    public uint GetRefCount() => Jolt.PInvoke.VehicleControllerSettings_GetRefCount(this);

    /// <summary>
    /// Releases one reference only; the native object goes away when its count drops to zero, not
    /// necessarily at this call.
    /// </summary>
    public void Dispose()
    {
        // Skipping null handles makes Dispose safe on default values.
        if (IsNull())
        {
            return;
        }

        // A second Dispose on the same copy releases a second reference, so dispose each acquired
        // reference exactly once.
        Release();
    }

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps an existing native pointer without calling AddRef.
    /// </summary>
    public static unsafe implicit operator VehicleControllerSettings(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <summary>
    /// Typed pointer wrapper used by the interop marshaller.
    /// </summary>
    public record struct Handle(nint Value);
}
