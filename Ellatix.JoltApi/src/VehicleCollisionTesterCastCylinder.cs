/*
 * Wraps the cylinder-cast variant of the native vehicle collision tester. Create builds the native
 * object from an object layer and a convex radius fraction. Every other member reinterprets the
 * handle as a VehicleCollisionTester and forwards to it, so queries, filters and reference
 * counting all act on one native object. Wheel index errors surface as the base type's
 * ArgumentOutOfRangeException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<VehicleCollisionTesterCastCylinder, VehicleCollisionTesterCastCylinder.Handle>))]
public readonly struct VehicleCollisionTesterCastCylinder : IDisposable, IInteropHandle<VehicleCollisionTesterCastCylinder.Handle, VehicleCollisionTesterCastCylinder>, INullable
{
    public required Handle Pointer { get; init; }

    /// <summary>
    /// convexRadiusFraction defaults to 0.1 and is passed to the native constructor unchanged; no
    /// range check happens here.
    /// </summary>
    public static VehicleCollisionTesterCastCylinder Create(ushort objectLayer, float convexRadiusFraction = 0.1f) => PInvoke.VehicleCollisionTesterCastCylinder_Create(objectLayer, convexRadiusFraction);
    /// <summary>
    /// Forwarding keeps the base type's behaviour: the native call writes the out values, then a 0
    /// range flag throws for wheelIndex.
    /// </summary>
    public bool Collide(PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, out Body body, out uint subShapeID, out float3 contactPosition, out float3 contactNormal, out float suspensionLength) => ((VehicleCollisionTester)this).Collide(physicsSystem, vehicleConstraint, wheelIndex, origin, direction, vehicleBodyID, out body, out subShapeID, out contactPosition, out contactNormal, out suspensionLength);
    public void PredictContactProperties(PhysicsSystem physicsSystem, VehicleConstraint vehicleConstraint, uint wheelIndex, float3 origin, float3 direction, uint vehicleBodyID, ref Body body, ref uint subShapeID, ref float3 contactPosition, ref float3 contactNormal, ref float suspensionLength) => ((VehicleCollisionTester)this).PredictContactProperties(physicsSystem, vehicleConstraint, wheelIndex, origin, direction, vehicleBodyID, ref body, ref subShapeID, ref contactPosition, ref contactNormal, ref suspensionLength);
    public void AddRef() => ((VehicleCollisionTester)this).AddRef();
    public void Release() => ((VehicleCollisionTester)this).Release();
    public uint GetRefCount() => ((VehicleCollisionTester)this).GetRefCount();
    /// <summary>
    /// BitCast copies the single handle field, so the base view holds the same pointer and no
    /// reference is added.
    /// </summary>
    public static implicit operator VehicleCollisionTester(VehicleCollisionTesterCastCylinder value) => Unsafe.BitCast<VehicleCollisionTesterCastCylinder, VehicleCollisionTester>(value);
    /// <summary>
    /// Release goes through the base handle. Pointer stays set after disposal, so a second Dispose
    /// on this or a copied handle releases again.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public ushort GetObjectLayer() => ((VehicleCollisionTester)this).GetObjectLayer();
    public void SetObjectLayer(ushort objectLayer) => ((VehicleCollisionTester)this).SetObjectLayer(objectLayer);
    public void SetBroadPhaseLayerFilter(BroadPhaseLayerFilter filter) => ((VehicleCollisionTester)this).SetBroadPhaseLayerFilter(filter);
    public BroadPhaseLayerFilter GetBroadPhaseLayerFilter() => ((VehicleCollisionTester)this).GetBroadPhaseLayerFilter();
    public void SetObjectLayerFilter(ObjectLayerFilter filter) => ((VehicleCollisionTester)this).SetObjectLayerFilter(filter);
    public ObjectLayerFilter GetObjectLayerFilter() => ((VehicleCollisionTester)this).GetObjectLayerFilter();
    public void SetBodyFilter(BodyFilter filter) => ((VehicleCollisionTester)this).SetBodyFilter(filter);
    public BodyFilter GetBodyFilter() => ((VehicleCollisionTester)this).GetBodyFilter();

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Converts a raw pointer into a handle without any reference count change. A null pointer
    /// gives a handle for which IsNull is true.
    /// </summary>
    public static unsafe implicit operator VehicleCollisionTesterCastCylinder(void* ptr) => new VehicleCollisionTesterCastCylinder { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
