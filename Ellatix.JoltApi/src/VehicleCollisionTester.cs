/*
 * Wraps a native tester that, for one wheel of a vehicle constraint, tests from an origin along a
 * direction and reports the contact body, sub-shape, position, normal and suspension length. The
 * object layer and the broad-phase, object-layer and body filters are stored on the native object
 * and read back from it. Both query methods turn a native out-of-range flag for the wheel index
 * into an ArgumentOutOfRangeException. Lifetime is reference counted through AddRef and Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleCollisionTester, VehicleCollisionTester.Handle>))]
public readonly struct VehicleCollisionTester : IDisposable, IInteropHandle<VehicleCollisionTester.Handle, VehicleCollisionTester>, INullable
{
    public required Handle Pointer { get; init; }
    /// <summary>
    /// The layer and the filters are read and written on the native tester, so every handle to the
    /// same object sees a change.
    /// </summary>
    public ushort GetObjectLayer() => PInvoke.VehicleCollisionTester_GetObjectLayer(this);
    public void SetObjectLayer(ushort objectLayer) => PInvoke.VehicleCollisionTester_SetObjectLayer(this, objectLayer);
    public void SetBroadPhaseLayerFilter(BroadPhaseLayerFilter filter) => PInvoke.VehicleCollisionTester_SetBroadPhaseLayerFilter(this, filter);
    public BroadPhaseLayerFilter GetBroadPhaseLayerFilter() => PInvoke.VehicleCollisionTester_GetBroadPhaseLayerFilter(this);
    public void SetObjectLayerFilter(ObjectLayerFilter filter) => PInvoke.VehicleCollisionTester_SetObjectLayerFilter(this, filter);
    public ObjectLayerFilter GetObjectLayerFilter() => PInvoke.VehicleCollisionTester_GetObjectLayerFilter(this);
    public void SetBodyFilter(BodyFilter filter) => PInvoke.VehicleCollisionTester_SetBodyFilter(this, filter);
    public BodyFilter GetBodyFilter() => PInvoke.VehicleCollisionTester_GetBodyFilter(this);
    public bool Collide(PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, out Body body, out uint subShapeID, out float3 contactPosition, out float3 contactNormal, out float suspensionLength)
    {
        // The native call reports its wheel index check through inRange. The out parameters are
        // written before that check is read.
        bool result = PInvoke.VehicleCollisionTester_Collide(this, physicsSystem, vehicleConstraint, wheelIndex, origin, direction, vehicleBodyID, out body, out subShapeID, out contactPosition, out contactNormal, out suspensionLength, out uint inRange);
        // A value of 0 in inRange turns into an exception, so the bool result is returned only
        // when the flag is nonzero.
        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(wheelIndex), wheelIndex, "Expected an index below the number of wheels.");
        }

        return result;
    }

    /// <summary>
    /// Unlike Collide, the contact values are ref parameters. The native call receives them by
    /// reference before the wheel index flag is checked.
    /// </summary>
    public void PredictContactProperties(PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, ref Body body, ref uint subShapeID, ref float3 contactPosition, ref float3 contactNormal, ref float suspensionLength)
    {
        PInvoke.VehicleCollisionTester_PredictContactProperties(this, physicsSystem, vehicleConstraint, wheelIndex, origin, direction, vehicleBodyID, ref body, ref subShapeID, ref contactPosition, ref contactNormal, ref suspensionLength, out uint inRange);
        // A 0 flag means the wheel index failed the native range check, so the call ends with an
        // exception instead of returning normally.
        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(wheelIndex), wheelIndex, "Expected an index below the number of wheels.");
        }
    }

    public void AddRef() => PInvoke.VehicleCollisionTester_AddRef(this);
    public void Release() => PInvoke.VehicleCollisionTester_Release(this);
    public uint GetRefCount() => PInvoke.VehicleCollisionTester_GetRefCount(this);
    /// <summary>
    /// Dispose releases one reference only for a non-null handle. It does not clear Pointer, so
    /// each extra call releases again.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator VehicleCollisionTester(void* ptr) => new VehicleCollisionTester { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
