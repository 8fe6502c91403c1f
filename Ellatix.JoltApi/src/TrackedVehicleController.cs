using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public readonly partial struct TrackedVehicleController
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public static TrackedVehicleController Create(TrackedVehicleControllerSettings settings, VehicleConstraint constraint)
        => Jolt.PInvoke.TrackedVehicleController_Create(
            settings: settings,
            constraint: constraint);

    /// <summary>
    /// Set input from the driver.
    /// </summary>
    public void SetDriverInput(float forward, float leftRatio, float rightRatio, float brake)
        => Jolt.PInvoke.TrackedVehicleController_SetDriverInput(
            this,
            forward: forward,
            leftRatio: leftRatio,
            rightRatio: rightRatio,
            brake: brake);

    /// <summary>
    /// Set drive direction (-1 = reverse, 0 = neutral, 1 = forward)
    /// </summary>
    public void SetForwardInput(float forward)
        => Jolt.PInvoke.TrackedVehicleController_SetForwardInput(
            this,
            forward: forward);

    /// <summary>
    /// Get drive direction (-1 = reverse, 0 = neutral, 1 = forward)
    /// </summary>
    public float GetForwardInput()
        => Jolt.PInvoke.TrackedVehicleController_GetForwardInput(
            this);

    /// <summary>
    /// Set the ratio of the left track.
    /// Maintain the values for LeftRatio and RightRatio in pairs or the vehicle will not go straight.
    /// </summary>
    public void SetLeftRatio(float leftRatio)
        => Jolt.PInvoke.TrackedVehicleController_SetLeftRatio(
            this,
            leftRatio: leftRatio);

    /// <summary>
    /// Same as <see cref="SetLeftRatio"/>.
    /// </summary>
    public float GetLeftRatio()
        => Jolt.PInvoke.TrackedVehicleController_GetLeftRatio(
            this);

    /// <summary>
    /// Set the ratio of the right track.
    /// Maintain the values for LeftRatio and RightRatio in pairs or the vehicle will not go straight.
    /// </summary>
    public void SetRightRatio(float rightRatio)
        => Jolt.PInvoke.TrackedVehicleController_SetRightRatio(
            this,
            rightRatio: rightRatio);

    /// <summary>
    /// Same as <see cref="SetRightRatio"/>.
    /// </summary>
    public float GetRightRatio()
        => Jolt.PInvoke.TrackedVehicleController_GetRightRatio(
            this);

    /// <summary>
    /// Control brake (0 = brake off, 1 brake force is applied). This can be used independently of gas (Throttle) and can be used to prevent rolling.
    /// </summary>
    public void SetBrakeInput(float brake)
        => Jolt.PInvoke.TrackedVehicleController_SetBrakeInput(
            this,
            brake: brake);

    /// <summary>
    /// Same as <see cref="SetBrakeInput"/>.
    /// </summary>
    public float GetBrakeInput()
        => Jolt.PInvoke.TrackedVehicleController_GetBrakeInput(
            this);

    /// <summary>
    /// Access to the engine
    /// </summary>
    public VehicleEngine GetEngine()
        => Jolt.PInvoke.TrackedVehicleController_GetEngine(
            this);

    /// <summary>
    /// Access to the transmission
    /// </summary>
    public VehicleTransmission GetTransmission()
        => Jolt.PInvoke.TrackedVehicleController_GetTransmission(
            this);

    /// <summary>
    /// Access to the individual track details
    /// </summary>
    public VehicleTrack GetTracks(uint index)
    {
        // A tracked vehicle has exactly two tracks, so only indices 0 and 1 are valid. The check
        // runs before the native call so a bad index throws here instead of reading past the
        // native track array.
        if (index >= 2)
        {
            // The actual index is included in the exception so the bad value shows up in the
            // error.
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below 2.");
        }

        // The returned track is a view into this controller, not a separate object, and should not
        // be used after the controller is disposed.
        return Jolt.PInvoke.TrackedVehicleController_GetTracks(
            this,
            index: index);
    }

    /// <summary>
    /// Install a callback that will update a RPM meter with the current engine RPM every frame using DebugRenderer.
    /// Optional: if you need multiple RPM meters, you can write your own function that calls <see cref="VehicleEngine.GetRPM"/>.
    /// <para />
    /// Position and size define the bottom center of where the RPM meter is displayed.
    /// </summary>
    public void SetRPMMeter(float3 position, float size)
        => Jolt.PInvoke.TrackedVehicleController_SetRPMMeter(
            this,
            position: position,
            size: size);
}

/// <summary>
/// Controller class for tracked vehicles.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TrackedVehicleController, TrackedVehicleController.Handle>))]
public readonly partial struct TrackedVehicleController : IDisposable, IInteropHandle<TrackedVehicleController.Handle, TrackedVehicleController>, INullable
{
    /// <inheritdoc />
    public static implicit operator VehicleController(TrackedVehicleController value)
        => Unsafe.BitCast<TrackedVehicleController, VehicleController>(value);

    /// <inheritdoc />
    public void Dispose() => Jolt.PInvoke.TrackedVehicleController_Destroy(this);

    /// <inheritdoc />
    public VehicleControllerSettings GetSettings() => ((VehicleController)this).GetSettings();

    /// <inheritdoc />
    public VehicleConstraint GetConstraint() => ((VehicleController)this).GetConstraint();

    /// <summary>
    /// Native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Whether the native handle is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wrap a native pointer.
    /// </summary>
    public static unsafe implicit operator TrackedVehicleController(void* ptr)
        => new TrackedVehicleController { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
