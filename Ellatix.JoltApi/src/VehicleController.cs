/*
 * Wraps a native vehicle controller handle and asks native code for the constraint it belongs to,
 * its settings, or a view of it as a wheeled, motorcycle or tracked controller. The struct
 * implements no IDisposable and has no reference-count members, so keeping or dropping a copy
 * changes nothing on the native side.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleController, VehicleController.Handle>))]
public readonly struct VehicleController :
    IInteropHandle<VehicleController.Handle, VehicleController>,
    INullable
{
    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L27"/>
    public VehicleConstraint GetConstraint() => Jolt.PInvoke.VehicleController_GetConstraint(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L34"/>
    public VehicleControllerSettings GetSettings() => Jolt.PInvoke.VehicleController_GetSettings(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L37"/>
    public WheeledVehicleController AsWheeledVehicleController() => Jolt.PInvoke
        .VehicleController_AsWheeledVehicleController(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L40"/>
    public MotorcycleController AsMotorcycleController() => Jolt.PInvoke.VehicleController_AsMotorcycleController(this);

    /// <site href="jolt-physics/Jolt/Physics/Vehicle/VehicleController.h#L43"/>
    public TrackedVehicleController AsTrackedVehicleController() => Jolt.PInvoke
        .VehicleController_AsTrackedVehicleController(this);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// A null address gives a zero handle, which IsNull reports.
    /// </summary>
    public static unsafe implicit operator VehicleController(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <summary>
    /// Value equality on the address makes two wrappers of the same controller compare equal.
    /// </summary>
    public record struct Handle(nint Value);
}
