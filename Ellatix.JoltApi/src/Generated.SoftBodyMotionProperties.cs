/*
 * Wraps a pointer to a native soft-body motion-properties object and forwards every call through
 * Jolt.PInvoke, passing the struct itself as the native handle. Calls with an out success flag
 * become ArgumentOutOfRangeException when the flag is 0, and SkinVertices turns result codes 1 and
 * 2 into exceptions. Span getters build a ReadOnlySpan straight over native memory instead of
 * copying it. The general motion members are reached through an implicit bit-cast to
 * MotionProperties, which carries the same pointer. Copies of this struct all carry one pointer,
 * and Dispose hands that pointer to the native destroy call.
 */
using Ellatix.Numerics;
using Ellatix.JoltApi;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// The marshaller attribute passes this struct across the interop boundary as its Handle, so a
/// value here is only a pointer and carries no managed state.
/// </summary>
[Ellatix.Interop.InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<SoftBodyMotionProperties, SoftBodyMotionProperties.Handle>))]
public readonly struct SoftBodyMotionProperties : IDisposable, Ellatix.Interop.IInteropHandle<SoftBodyMotionProperties.Handle, SoftBodyMotionProperties>, INullable
{
    /// <summary>
    /// Returns a wrapper around a new native object; Dispose is the matching call that passes the
    /// pointer to the native destroy function.
    /// </summary>
    public static SoftBodyMotionProperties Create() => Jolt.PInvoke.SoftBodyMotionProperties_Create();
    
    public void Initialize(SoftBodyCreationSettings settings) => Jolt.PInvoke.SoftBodyMotionProperties_Initialize(this, settings);
    
    /// <summary>
    /// Returns whatever shared-settings handle the native side holds; callers can test the result
    /// with IsNull.
    /// </summary>
    public SoftBodySharedSettings GetSettings() => Jolt.PInvoke.SoftBodyMotionProperties_GetSettings(this);
    
    /// <summary>
    /// The span points directly into native storage, so it shows later native writes and must not
    /// be used after Dispose. The checked cast throws OverflowException if the native count exceeds
    /// int.MaxValue rather than producing a negative length.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe ReadOnlySpan<SoftBodyVertex> GetVertices() {
        Jolt.PInvoke.SoftBodyMotionProperties_GetVertices(this, out var _span);
        return new ReadOnlySpan<SoftBodyVertex>((void*)_span.Data, checked((int)_span.Count));
    }
    
    /// <summary>
    /// The native side checks the bounds and reports them in success; for example, with 10
    /// vertices, index 10 comes back with success 0 and throws, while index 9 returns the vertex.
    /// </summary>
    public SoftBodyVertex GetVertex(uint index) {
        var result = Jolt.PInvoke.SoftBodyMotionProperties_GetVertex(this, index, out var success);
        if (success == 0) {
            throw new ArgumentOutOfRangeException(nameof(index), (object)index, "Expected an index below the number of vertices.");
        }
        return result;
    }
    
    /// <summary>
    /// The vertex is passed by reference through the in modifier, so the native side reads the
    /// caller's value without the wrapper making a copy for the call.
    /// </summary>
    public void SetVertex(uint index, in SoftBodyVertex value) {
        Jolt.PInvoke.SoftBodyMotionProperties_SetVertex(this, index, in value, out var success);
        if (success == 0) {
            throw new ArgumentOutOfRangeException(nameof(index), (object)index, "Expected an index below the number of vertices.");
        }
    }
    
    /// <summary>
    /// The whole span is pinned for the call and its length is widened to nuint; an empty span pins
    /// a null reference and sends a null pointer with length 0. A zero flag is always reported
    /// against startIndex, even when the span's length is what pushed the run past the end.
    /// </summary>
    public unsafe void SetVertices(global::System.ReadOnlySpan<SoftBodyVertex> value, uint startIndex = 0) {
        fixed (SoftBodyVertex* _fixed_value = &value.GetPinnableReference()) {
            Jolt.PInvoke.SoftBodyMotionProperties_SetVertices(this, _fixed_value, (nuint)value.Length, startIndex, out var success);
            if (success == 0) {
                throw new ArgumentOutOfRangeException(nameof(startIndex), (object)startIndex, "Expected startIndex and value.Length to describe a run inside the vertices.");
            }
        }
    }
    
    /// <summary>
    /// Same bounds pattern as GetVertex, but checked against the rod count instead of the vertex
    /// count.
    /// </summary>
    public floatQuat GetRodRotation(uint index) {
        var result = Jolt.PInvoke.SoftBodyMotionProperties_GetRodRotation(this, index, out var success);
        if (success == 0) {
            throw new ArgumentOutOfRangeException(nameof(index), (object)index, "Expected an index below the number of rods.");
        }
        return result;
    }
    
    /// <summary>
    /// Uses the same rod-count bounds check as GetRodRotation, so both accept the same index range.
    /// </summary>
    public float3 GetRodAngularVelocity(uint index) {
        var result = Jolt.PInvoke.SoftBodyMotionProperties_GetRodAngularVelocity(this, index, out var success);
        if (success == 0) {
            throw new ArgumentOutOfRangeException(nameof(index), (object)index, "Expected an index below the number of rods.");
        }
        return result;
    }
    
    /// <summary>
    /// Wraps the native material list in a NativeArray rather than copying it into a managed array.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterials() => new NativeArray<PhysicsMaterial>(Jolt.PInvoke.SoftBodyMotionProperties_GetMaterials(this));
    
    /// <summary>
    /// Like GetVertices, this span views native face storage directly and has the same lifetime
    /// limits and checked length cast.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe ReadOnlySpan<SoftBodySharedSettings.Face> GetFaces() {
        Jolt.PInvoke.SoftBodyMotionProperties_GetFaces(this, out var _span);
        return new ReadOnlySpan<SoftBodySharedSettings.Face>((void*)_span.Data, checked((int)_span.Count));
    }
    
    /// <summary>
    /// Unlike GetVertex, the face comes back through a second out parameter; it is returned only
    /// after the success check passes.
    /// </summary>
    public SoftBodySharedSettings.Face GetFace(uint index) {
        Jolt.PInvoke.SoftBodyMotionProperties_GetFace(this, index, out var success, out var _outValue_result);
        if (success == 0) {
            throw new ArgumentOutOfRangeException(nameof(index), (object)index, "Expected an index below the number of faces.");
        }
        return _outValue_result;
    }
    
    /// <summary>
    /// Plain getter and setter pair; the wrapper passes the value through with no range check of
    /// its own.
    /// </summary>
    public uint GetNumIterations() => Jolt.PInvoke.SoftBodyMotionProperties_GetNumIterations(this);
    
    public void SetNumIterations(uint numIterations) => Jolt.PInvoke.SoftBodyMotionProperties_SetNumIterations(this, numIterations);
    
    public float GetPressure() => Jolt.PInvoke.SoftBodyMotionProperties_GetPressure(this);
    
    public void SetPressure(float pressure) => Jolt.PInvoke.SoftBodyMotionProperties_SetPressure(this, pressure);
    
    public bool GetUpdatePosition() => Jolt.PInvoke.SoftBodyMotionProperties_GetUpdatePosition(this);
    
    /// <summary>
    /// The bool is converted to Bool8 before the call so the native side receives its own boolean
    /// type; the other boolean setters below do the same.
    /// </summary>
    public void SetUpdatePosition(bool updatePosition) => Jolt.PInvoke.SoftBodyMotionProperties_SetUpdatePosition(this, (Bool8)updatePosition);
    
    public bool GetFacesDoubleSided() => Jolt.PInvoke.SoftBodyMotionProperties_GetFacesDoubleSided(this);
    
    public void SetFacesDoubleSided(bool doubleSided) => Jolt.PInvoke.SoftBodyMotionProperties_SetFacesDoubleSided(this, (Bool8)doubleSided);
    
    public bool GetEnableSkinConstraints() => Jolt.PInvoke.SoftBodyMotionProperties_GetEnableSkinConstraints(this);
    
    public void SetEnableSkinConstraints(bool enableSkinConstraints) => Jolt.PInvoke.SoftBodyMotionProperties_SetEnableSkinConstraints(this, (Bool8)enableSkinConstraints);
    
    /// <summary>
    /// Getter and setter for the skinned max-distance multiplier; as with the other scalar setters,
    /// no check is made here.
    /// </summary>
    public float GetSkinnedMaxDistanceMultiplier() => Jolt.PInvoke.SoftBodyMotionProperties_GetSkinnedMaxDistanceMultiplier(this);
    
    public void SetSkinnedMaxDistanceMultiplier(float skinnedMaxDistanceMultiplier) => Jolt.PInvoke.SoftBodyMotionProperties_SetSkinnedMaxDistanceMultiplier(this, skinnedMaxDistanceMultiplier);
    
    public float GetVertexRadius() => Jolt.PInvoke.SoftBodyMotionProperties_GetVertexRadius(this);
    
    public void SetVertexRadius(float vertexRadius) => Jolt.PInvoke.SoftBodyMotionProperties_SetVertexRadius(this, vertexRadius);
    
    /// <summary>
    /// Returns the box as the native side currently holds it; nothing is recomputed on the managed
    /// side.
    /// </summary>
    public AABox GetLocalBounds() => Jolt.PInvoke.SoftBodyMotionProperties_GetLocalBounds(this);
    
    public float GetVolume() => Jolt.PInvoke.SoftBodyMotionProperties_GetVolume(this);
    
    /// <summary>
    /// Runs entirely in native code and returns nothing, so any result can only be seen through the
    /// mass and inertia getters forwarded below.
    /// </summary>
    public void CalculateMassAndInertia() => Jolt.PInvoke.SoftBodyMotionProperties_CalculateMassAndInertia(this);
    
    /// <summary>
    /// Each Draw method takes the 64-byte center-of-mass matrix by in reference, which avoids
    /// copying it for every debug draw call.
    /// </summary>
    public void DrawVertices(DebugRenderer renderer, in float4x4 centerOfMassTransform) => Jolt.PInvoke.SoftBodyMotionProperties_DrawVertices(this, renderer, in centerOfMassTransform);
    
    public void DrawVertexVelocities(DebugRenderer renderer, in float4x4 centerOfMassTransform) => Jolt.PInvoke.SoftBodyMotionProperties_DrawVertexVelocities(this, renderer, in centerOfMassTransform);
    
    /// <summary>
    /// The constraint-drawing overloads also pass a SoftBodyConstraintColor straight through to the
    /// native draw call.
    /// </summary>
    public void DrawEdgeConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawEdgeConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawRods(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawRods(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawRodStates(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawRodStates(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawRodBendTwistConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawRodBendTwistConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawBendConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawBendConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawVolumeConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawVolumeConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawSkinConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawSkinConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    public void DrawLRAConstraints(DebugRenderer renderer, in float4x4 centerOfMassTransform, SoftBodyConstraintColor constraintColor) => Jolt.PInvoke.SoftBodyMotionProperties_DrawLRAConstraints(this, renderer, in centerOfMassTransform, constraintColor);
    
    /// <summary>
    /// Draws the predicted bounds with the same renderer and transform arguments as the other Draw
    /// methods.
    /// </summary>
    public void DrawPredictedBounds(DebugRenderer renderer, in float4x4 centerOfMassTransform) => Jolt.PInvoke.SoftBodyMotionProperties_DrawPredictedBounds(this, renderer, in centerOfMassTransform);
    
    /// <summary>
    /// The joint matrices are pinned for the call and their count is narrowed to uint. Code 1 means
    /// no soft-body settings are attached, and code 2 means too few joint matrices were passed,
    /// reported with the span length as the bad value. Any other code returns normally.
    /// </summary>
    public unsafe void SkinVertices(in float4x4 centerOfMassTransform, global::System.ReadOnlySpan<float4x4> jointMatrices, bool hardSkinAll, TempAllocator tempAllocator) {
        fixed (float4x4* _fixed_jointMatrices = &jointMatrices.GetPinnableReference()) {
            Jolt.PInvoke.SoftBodyMotionProperties_SkinVertices(this, in centerOfMassTransform, _fixed_jointMatrices, (uint)jointMatrices.Length, (Bool8)hardSkinAll, tempAllocator, out var result0);
            if (result0 == 1) {
                throw new InvalidOperationException("The motion properties have no soft body settings.");
            }
            if (result0 == 2) {
                throw new ArgumentOutOfRangeException(nameof(jointMatrices), (object)jointMatrices.Length, "Expected at least one element per joint the skin's inverse bind matrices reference.");
            }
        }
    }
    
    /// <summary>
    /// Runs a full update for the given body in one native call, as opposed to the separate
    /// context-based methods below.
    /// </summary>
    public void CustomUpdate(float deltaTime, Body softBody, PhysicsSystem system) => Jolt.PInvoke.SoftBodyMotionProperties_CustomUpdate(this, deltaTime, softBody, system);
    
    /// <summary>
    /// This method and the three after it share the SoftBodyUpdateContext passed in; the wrapper
    /// does not enforce any order between them.
    /// </summary>
    public void InitializeUpdateContext(float deltaTime, Body softBody, PhysicsSystem system, SoftBodyUpdateContext context) => Jolt.PInvoke.SoftBodyMotionProperties_InitializeUpdateContext(this, deltaTime, softBody, system, context);
    
    public void DetermineCollidingShapes(SoftBodyUpdateContext context, PhysicsSystem system, BodyLockInterface bodyLockInterface) => Jolt.PInvoke.SoftBodyMotionProperties_DetermineCollidingShapes(this, context, system, bodyLockInterface);
    
    /// <summary>
    /// Returns native Status flags, which can be combined; test each bit rather than comparing with
    /// a single value.
    /// </summary>
    public Status ParallelUpdate(SoftBodyUpdateContext context, in PhysicsSettings physicsSettings) => Jolt.PInvoke.SoftBodyMotionProperties_ParallelUpdate(this, context, in physicsSettings);
    
    public void UpdateRigidBodyVelocities(SoftBodyUpdateContext context, BodyInterface bodyInterface) => Jolt.PInvoke.SoftBodyMotionProperties_UpdateRigidBodyVelocities(this, context, bodyInterface);
    
    /// <summary>
    /// Forwards a request to the native side; no result or state is returned here.
    /// </summary>
    public void RequestContactCallback() => Jolt.PInvoke.SoftBodyMotionProperties_RequestContactCallback(this);
    
    /// <summary>
    /// Unsafe.BitCast copies the handle bits into a MotionProperties, so both values point to the
    /// same native object. It throws NotSupportedException if the two struct sizes ever differ.
    /// </summary>
    public static implicit operator MotionProperties(SoftBodyMotionProperties value) => Unsafe.BitCast<SoftBodyMotionProperties, MotionProperties>(value);
    
    /// <summary>
    /// Passes the pointer to the native destroy call but does not clear it, so IsNull on this or
    /// any copy still returns false afterwards.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.SoftBodyMotionProperties_Destroy(this);
    
    /// <summary>
    /// Each of these members converts this to MotionProperties and calls the same method there, so
    /// it works on the same native state as the soft-body calls above.
    /// </summary>
    public MotionQuality GetMotionQuality() => ((MotionProperties)this).GetMotionQuality();
    
    public AllowedDOFs GetAllowedDOFs() => ((MotionProperties)this).GetAllowedDOFs();
    
    public bool GetAllowSleeping() => ((MotionProperties)this).GetAllowSleeping();
    
    public float3 GetLinearVelocity() => ((MotionProperties)this).GetLinearVelocity();
    
    public void SetLinearVelocity(float3 linearVelocity) => ((MotionProperties)this).SetLinearVelocity(linearVelocity);
    
    public void SetLinearVelocityClamped(float3 linearVelocity) => ((MotionProperties)this).SetLinearVelocityClamped(linearVelocity);
    
    public float3 GetAngularVelocity() => ((MotionProperties)this).GetAngularVelocity();
    
    public void SetAngularVelocity(float3 angularVelocity) => ((MotionProperties)this).SetAngularVelocity(angularVelocity);
    
    public void SetAngularVelocityClamped(float3 angularVelocity) => ((MotionProperties)this).SetAngularVelocityClamped(angularVelocity);
    
    /// <summary>
    /// Forwarded like the other general members; deltaPosition, deltaRotation and deltaTime are
    /// passed through unchanged.
    /// </summary>
    public void MoveKinematic(float3 deltaPosition, floatQuat deltaRotation, float deltaTime) => ((MotionProperties)this).MoveKinematic(deltaPosition, deltaRotation, deltaTime);
    
    public float GetMaxLinearVelocity() => ((MotionProperties)this).GetMaxLinearVelocity();
    
    public void SetMaxLinearVelocity(float linearVelocity) => ((MotionProperties)this).SetMaxLinearVelocity(linearVelocity);
    
    public float GetMaxAngularVelocity() => ((MotionProperties)this).GetMaxAngularVelocity();
    
    public void SetMaxAngularVelocity(float angularVelocity) => ((MotionProperties)this).SetMaxAngularVelocity(angularVelocity);
    
    public void ClampLinearVelocity() => ((MotionProperties)this).ClampLinearVelocity();
    
    public void ClampAngularVelocity() => ((MotionProperties)this).ClampAngularVelocity();
    
    public float GetLinearDamping() => ((MotionProperties)this).GetLinearDamping();
    
    public void SetLinearDamping(float linearDamping) => ((MotionProperties)this).SetLinearDamping(linearDamping);
    
    public float GetAngularDamping() => ((MotionProperties)this).GetAngularDamping();
    
    public void SetAngularDamping(float angularDamping) => ((MotionProperties)this).SetAngularDamping(angularDamping);
    
    public float GetGravityFactor() => ((MotionProperties)this).GetGravityFactor();
    
    public void SetGravityFactor(float gravityFactor) => ((MotionProperties)this).SetGravityFactor(gravityFactor);
    
    /// <summary>
    /// MassProperties and AllowedDOFs go to the general motion properties without any
    /// soft-body-specific handling here.
    /// </summary>
    public void SetMassProperties(AllowedDOFs allowedDOFs, MassProperties massProperties) => ((MotionProperties)this).SetMassProperties(allowedDOFs, massProperties);
    
    public float GetInverseMass() => ((MotionProperties)this).GetInverseMass();
    
    /// <summary>
    /// The Unchecked variants are forwarded alongside the checked ones; whatever distinguishes them
    /// lives in MotionProperties.
    /// </summary>
    public float GetInverseMassUnchecked() => ((MotionProperties)this).GetInverseMassUnchecked();
    
    public void SetInverseMass(float inverseMass) => ((MotionProperties)this).SetInverseMass(inverseMass);
    
    public float3 GetInverseInertiaDiagonal() => ((MotionProperties)this).GetInverseInertiaDiagonal();
    
    public floatQuat GetInertiaRotation() => ((MotionProperties)this).GetInertiaRotation();
    
    public void SetInverseInertia(float3 diagonal, floatQuat rot) => ((MotionProperties)this).SetInverseInertia(diagonal, rot);
    
    public void ScaleToMass(float mass) => ((MotionProperties)this).ScaleToMass(mass);
    
    public float4x4 GetLocalSpaceInverseInertia() => ((MotionProperties)this).GetLocalSpaceInverseInertia();
    
    public float4x4 GetLocalSpaceInverseInertiaUnchecked() => ((MotionProperties)this).GetLocalSpaceInverseInertiaUnchecked();
    
    public float4x4 GetInverseInertiaForRotation(in float4x4 rotation) => ((MotionProperties)this).GetInverseInertiaForRotation(in rotation);
    
    public float3 MultiplyWorldSpaceInverseInertiaByVector(floatQuat bodyRotation, float3 v) => ((MotionProperties)this).MultiplyWorldSpaceInverseInertiaByVector(bodyRotation, v);
    
    public float3 GetPointVelocityCOM(float3 pointRelativeToCOM) => ((MotionProperties)this).GetPointVelocityCOM(pointRelativeToCOM);
    
    public float3 GetAccumulatedForce() => ((MotionProperties)this).GetAccumulatedForce();
    
    public float3 GetAccumulatedTorque() => ((MotionProperties)this).GetAccumulatedTorque();
    
    public void ResetForce() => ((MotionProperties)this).ResetForce();
    
    public void ResetTorque() => ((MotionProperties)this).ResetTorque();
    
    public void ResetMotion() => ((MotionProperties)this).ResetMotion();
    
    public uint4 GetLinearDOFsMask() => ((MotionProperties)this).GetLinearDOFsMask();
    
    public float3 LockTranslation(float3 v) => ((MotionProperties)this).LockTranslation(v);
    
    public uint4 GetAngularDOFsMask() => ((MotionProperties)this).GetAngularDOFsMask();
    
    public float3 LockAngular(float3 v) => ((MotionProperties)this).LockAngular(v);
    
    public void SetNumVelocityStepsOverride(uint n) => ((MotionProperties)this).SetNumVelocityStepsOverride(n);
    
    public uint GetNumVelocityStepsOverride() => ((MotionProperties)this).GetNumVelocityStepsOverride();
    
    public void SetNumPositionStepsOverride(uint n) => ((MotionProperties)this).SetNumPositionStepsOverride(n);
    
    public uint GetNumPositionStepsOverride() => ((MotionProperties)this).GetNumPositionStepsOverride();
    
    public void ApplyLinearVelocityStep(float3 linearVelocity) => ((MotionProperties)this).ApplyLinearVelocityStep(linearVelocity);
    
    public void AddLinearVelocityStep(float3 linearVelocityChange) => ((MotionProperties)this).AddLinearVelocityStep(linearVelocityChange);
    
    public void SubLinearVelocityStep(float3 linearVelocityChange) => ((MotionProperties)this).SubLinearVelocityStep(linearVelocityChange);
    
    public void ApplyAngularVelocityStep(float3 angularVelocity) => ((MotionProperties)this).ApplyAngularVelocityStep(angularVelocity);
    
    public void AddAngularVelocityStep(float3 angularVelocityChange) => ((MotionProperties)this).AddAngularVelocityStep(angularVelocityChange);
    
    public void SubAngularVelocityStep(float3 angularVelocityChange) => ((MotionProperties)this).SubAngularVelocityStep(angularVelocityChange);
    
    /// <summary>
    /// The members ending in Internal are public here but only forward to MotionProperties like the
    /// rest.
    /// </summary>
    public void ApplyGyroscopicForceInternal(floatQuat bodyRotation, float deltaTime) => ((MotionProperties)this).ApplyGyroscopicForceInternal(bodyRotation, deltaTime);
    
    public void ApplyForceTorqueAndDragInternal(floatQuat bodyRotation, float3 gravity, float deltaTime) => ((MotionProperties)this).ApplyForceTorqueAndDragInternal(bodyRotation, gravity, deltaTime);
    
    public uint GetIslandIndexInternal() => ((MotionProperties)this).GetIslandIndexInternal();
    
    public void SetIslandIndexInternal(uint index) => ((MotionProperties)this).SetIslandIndexInternal(index);
    
    public uint GetIndexInActiveBodiesInternal() => ((MotionProperties)this).GetIndexInActiveBodiesInternal();
    
    public void ResetSleepTestTimer() => ((MotionProperties)this).ResetSleepTestTimer();
    
    /// <summary>
    /// Returns the CanSleep result from MotionProperties after the timer has been advanced by
    /// deltaTime.
    /// </summary>
    public CanSleep AccumulateSleepTime(float deltaTime, float timeBeforeSleep) => ((MotionProperties)this).AccumulateSleepTime(deltaTime, timeBeforeSleep);
    
    /// <summary>
    /// The span of points is passed on as is, without being pinned or copied in this struct.
    /// </summary>
    public void ResetSleepTestSpheres(ReadOnlySpan<float3> points) => ((MotionProperties)this).ResetSleepTestSpheres(points);
    
    /// <summary>
    /// Being required, Pointer must be set in every object initializer; a
    /// default(SoftBodyMotionProperties) bypasses that and holds a zero pointer.
    /// </summary>
    public required Handle Pointer { get; init; }
    
    /// <summary>
    /// Only a zero pointer counts as null, so a default value is null but a pointer that has been
    /// passed to Dispose is not.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    
    /// <summary>
    /// No null check happens here, so a null pointer makes a wrapper whose IsNull returns true.
    /// </summary>
    public static unsafe implicit operator SoftBodyMotionProperties(void* ptr) => new()
    
    {
        Pointer = new((nint)ptr),
    };
    /// <summary>
    /// Pointer-sized handle value that compares by address only, so two handles are equal exactly
    /// when they hold the same nint.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle> {
        public nint Value { readonly get; set; } = Value;
        
        /// <summary>
        /// For Value 4096 this builds "Handle { Value = 4096 }": PrintMembers appends the member
        /// text and returns true, which adds the space before the closing brace.
        /// </summary>
        public override readonly string ToString() {
            var builder = new global::System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Always returns true because one member is always printed; ToString uses that to decide
        /// on the trailing space.
        /// </summary>
        private readonly bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        /// <summary>
        /// Defined through ==, which in turn calls Equals(Handle), so all three equality paths
        /// agree.
        /// </summary>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);
        /// <summary>
        /// Hashes only Value, which matches Equals(Handle), so equal handles land in the same
        /// dictionary bucket.
        /// </summary>
        public override readonly int GetHashCode() => EqualityComparer<nint>.Default.GetHashCode(Value);

        /// <summary>
        /// Boxed handles compare by value too; any object that is not a Handle, including null, is
        /// unequal.
        /// </summary>
        public override readonly bool Equals(object? obj) => obj is Handle other && Equals(other);

        public readonly bool Equals(Handle other) => EqualityComparer<nint>.Default.Equals(Value, other.Value);

        /// <summary>
        /// Allows positional deconstruction, such as var (value) = handle, to pull out the raw
        /// pointer.
        /// </summary>
        public readonly void Deconstruct(out nint Value) => Value = this.Value;
    }
    // Size: 96
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    public struct LeafShape {
        /// <summary>
        /// The offsets in these structs must match the native layout byte for byte, since the
        /// values are read from and written to native memory directly. The transform fills bytes 0
        /// to 63.
        /// </summary>
        [FieldOffset(0)]
        public float4x4 Transform;
        
        /// <summary>
        /// Starts right after the 64-byte transform.
        /// </summary>
        [FieldOffset(64)]
        public float3 Scale;
        
        /// <summary>
        /// The shape handle sits at offset 80 inside the 96-byte struct.
        /// </summary>
        [FieldOffset(80)]
        public Shape Shape;
    }
    // Size: 32
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct RodState {
        /// <summary>
        /// Only the rotation is mapped, at the start of a 32-byte struct.
        /// </summary>
        [FieldOffset(0)]
        public floatQuat Rotation;
    }
    // Size: 48
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct SkinState {
        /// <summary>
        /// The three vectors sit 16 bytes apart, at offsets 0, 16 and 32, filling the 48-byte
        /// struct.
        /// </summary>
        [FieldOffset(0)]
        public float3 PreviousPosition;
        
        /// <summary>
        /// The current position follows the previous one at offset 16.
        /// </summary>
        [FieldOffset(16)]
        public float3 Position;
        
        /// <summary>
        /// The normal is the last of the three vectors, at offset 32.
        /// </summary>
        [FieldOffset(32)]
        public float3 Normal;
    }
    /// <summary>
    /// Each value is its own bit, so a result can combine them; for example DidWork | Done is 2 + 4
    /// = 6.
    /// </summary>
    [Flags]
    public enum Status
    {
        /// <summary>
        /// Bit 0, value 1.
        /// </summary>
        NoWork = 1 << 0,
        /// <summary>
        /// Bit 1, value 2.
        /// </summary>
        DidWork = 1 << 1,
        /// <summary>
        /// Bit 2, value 4.
        /// </summary>
        Done = 1 << 2,
    }
}
