using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Shared settings for all CharacterVirtual instances.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterVirtualSettings, CharacterVirtualSettings.Handle>))]
public readonly partial struct CharacterVirtualSettings : IDisposable, IInteropHandle<CharacterVirtualSettings.Handle, CharacterVirtualSettings>, INullable
{
    /// <summary>
    /// Constructor
    /// </summary>
    public static CharacterVirtualSettings Create() => Jolt.PInvoke.CharacterVirtualSettings_Create();
    
    // Handle-based methods
    public uint GetID() => Jolt.PInvoke.CharacterVirtualSettings_GetID(this);
    
    /// <summary>
    /// Unlike CharacterVirtual, which only exposes GetID, the settings object lets its ID be
    /// written. This value is a plain uint handed straight to native code, and nothing on the
    /// managed side checks it for range or uniqueness.
    /// </summary>
    public void SetID(uint value) => Jolt.PInvoke.CharacterVirtualSettings_SetID(this, value);
    
    /// <summary>
    /// Character mass (kg). Used to push down objects with gravity when the character is standing on top.
    /// </summary>
    public float GetMass() => Jolt.PInvoke.CharacterVirtualSettings_GetMass(this);
    
    /// <summary>
    /// Character mass (kg). Used to push down objects with gravity when the character is standing on top.
    /// </summary>
    public void SetMass(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetMass(this, value);
    
    /// <summary>
    /// Max force with which the character can push other bodies (N). Used to limit how fast a character can walk over an object. Note that we don't simulate exerting forces, we use instantaneous velocity changes and this value to limit the max velocity change allowed due to a contact with another body.
    /// </summary>
    public float GetMaxStrength() => Jolt.PInvoke.CharacterVirtualSettings_GetMaxStrength(this);
    
    /// <summary>
    /// Max force with which the character can push other bodies (N). Used to limit how fast a character can walk over an object. Note that we don't simulate exerting forces, we use instantaneous velocity changes and this value to limit the max velocity change allowed due to a contact with another body.
    /// </summary>
    public void SetMaxStrength(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetMaxStrength(this, value);
    
    /// <summary>
    /// Offset of the shape from the position of the character.
    /// </summary>
    public float3 GetShapeOffset() => Jolt.PInvoke.CharacterVirtualSettings_GetShapeOffset(this);
    
    /// <summary>
    /// Offset of the shape from the position of the character.
    /// </summary>
    public void SetShapeOffset(float3 value) => Jolt.PInvoke.CharacterVirtualSettings_SetShapeOffset(this, value);
    
    /// <summary>
    /// How the character treats back facing triangles when colliding.
    /// </summary>
    public BackFaceMode GetBackFaceMode() => Jolt.PInvoke.CharacterVirtualSettings_GetBackFaceMode(this);
    
    /// <summary>
    /// How the character treats back facing triangles when colliding.
    /// </summary>
    public void SetBackFaceMode(BackFaceMode value) => Jolt.PInvoke.CharacterVirtualSettings_SetBackFaceMode(this, value);
    
    /// <summary>
    /// How far to reach out when checking for predictive contacts.
    /// </summary>
    public float GetPredictiveContactDistance() => Jolt.PInvoke.CharacterVirtualSettings_GetPredictiveContactDistance(this);
    
    /// <summary>
    /// How far to reach out when checking for predictive contacts.
    /// </summary>
    public void SetPredictiveContactDistance(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetPredictiveContactDistance(this, value);
    
    /// <summary>
    /// Max amount of collision loops.
    /// </summary>
    public uint GetMaxCollisionIterations() => Jolt.PInvoke.CharacterVirtualSettings_GetMaxCollisionIterations(this);
    
    /// <summary>
    /// Max amount of collision loops.
    /// </summary>
    public void SetMaxCollisionIterations(uint value) => Jolt.PInvoke.CharacterVirtualSettings_SetMaxCollisionIterations(this, value);
    
    /// <summary>
    /// Max amount of constraint solver iterations.
    /// </summary>
    public uint GetMaxConstraintIterations() => Jolt.PInvoke.CharacterVirtualSettings_GetMaxConstraintIterations(this);
    
    /// <summary>
    /// Max amount of constraint solver iterations.
    /// </summary>
    public void SetMaxConstraintIterations(uint value) => Jolt.PInvoke.CharacterVirtualSettings_SetMaxConstraintIterations(this, value);
    
    /// <summary>
    /// Minimal time remaining in the time step below which the character stops moving (to save CPU time).
    /// </summary>
    public float GetMinTimeRemaining() => Jolt.PInvoke.CharacterVirtualSettings_GetMinTimeRemaining(this);
    
    /// <summary>
    /// Minimal time remaining in the time step below which the character stops moving (to save CPU time).
    /// </summary>
    public void SetMinTimeRemaining(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetMinTimeRemaining(this, value);
    
    /// <summary>
    /// Prevents an infinite loop if the collision detection engine is not able to give good enough precision
    /// </summary>
    public float GetCollisionTolerance() => Jolt.PInvoke.CharacterVirtualSettings_GetCollisionTolerance(this);
    
    /// <summary>
    /// Prevents an infinite loop if the collision detection engine is not able to give good enough precision
    /// </summary>
    public void SetCollisionTolerance(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetCollisionTolerance(this, value);
    
    /// <summary>
    /// Max collision distance used to detect objects around the character (resulting penetrations can be up to half of this).
    /// </summary>
    public float GetCharacterPadding() => Jolt.PInvoke.CharacterVirtualSettings_GetCharacterPadding(this);
    
    /// <summary>
    /// Max collision distance used to detect objects around the character (resulting penetrations can be up to half of this).
    /// </summary>
    public void SetCharacterPadding(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetCharacterPadding(this, value);
    
    /// <summary>
    /// Max amount of simultaneous contacts to process, any extra contacts will be ignored.
    /// </summary>
    public uint GetMaxNumHits() => Jolt.PInvoke.CharacterVirtualSettings_GetMaxNumHits(this);
    
    /// <summary>
    /// Max amount of simultaneous contacts to process, any extra contacts will be ignored.
    /// </summary>
    public void SetMaxNumHits(uint value) => Jolt.PInvoke.CharacterVirtualSettings_SetMaxNumHits(this, value);
    
    /// <summary>
    /// The threshold for when to apply hit reduction.
    /// </summary>
    public float GetHitReductionCosMaxAngle() => Jolt.PInvoke.CharacterVirtualSettings_GetHitReductionCosMaxAngle(this);
    
    /// <summary>
    /// The threshold for when to apply hit reduction.
    /// </summary>
    public void SetHitReductionCosMaxAngle(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetHitReductionCosMaxAngle(this, value);
    
    /// <summary>
    /// Rate of inward penetration correction for recovery
    /// </summary>
    public float GetPenetrationRecoverySpeed() => Jolt.PInvoke.CharacterVirtualSettings_GetPenetrationRecoverySpeed(this);
    
    /// <summary>
    /// Rate of inward penetration correction for recovery
    /// </summary>
    public void SetPenetrationRecoverySpeed(float value) => Jolt.PInvoke.CharacterVirtualSettings_SetPenetrationRecoverySpeed(this, value);
    
    /// <summary>
    /// Shape of the inner rigid body.
    /// </summary>
    public Shape GetInnerBodyShape() => Jolt.PInvoke.CharacterVirtualSettings_GetInnerBodyShape(this);
    
    /// <summary>
    /// Shape of the inner rigid body.
    /// </summary>
    public void SetInnerBodyShape(Shape value) => Jolt.PInvoke.CharacterVirtualSettings_SetInnerBodyShape(this, value);
    
    /// <summary>
    /// BodyID to assign to the inner rigid body, note that the user is responsible for assigning a unique ID if there are multiple CharacterVirtual instances. Only used if mInnerBodyShape != nullptr.
    /// </summary>
    public uint GetInnerBodyIDOverride() => Jolt.PInvoke.CharacterVirtualSettings_GetInnerBodyIDOverride(this);
    
    /// <summary>
    /// BodyID to assign to the inner rigid body, note that the user is responsible for assigning a unique ID if there are multiple CharacterVirtual instances. Only used if mInnerBodyShape != nullptr.
    /// </summary>
    public void SetInnerBodyIDOverride(uint value) => Jolt.PInvoke.CharacterVirtualSettings_SetInnerBodyIDOverride(this, value);
    
    /// <summary>
    /// Collision layer to assign to the inner rigid body. Only used if mInnerBodyShape != nullptr.
    /// </summary>
    public ushort GetInnerBodyLayer() => Jolt.PInvoke.CharacterVirtualSettings_GetInnerBodyLayer(this);
    
    /// <summary>
    /// Collision layer to assign to the inner rigid body. Only used if mInnerBodyShape != nullptr.
    /// </summary>
    public void SetInnerBodyLayer(ushort value) => Jolt.PInvoke.CharacterVirtualSettings_SetInnerBodyLayer(this, value);
    
    /// <inheritdoc/>
    public void AddRef() => ((CharacterBaseSettings)this).AddRef();
    
    /// <inheritdoc/>
    public void Release() => ((CharacterBaseSettings)this).Release();
    
    /// <inheritdoc/>
    public uint GetRefCount() => ((CharacterBaseSettings)this).GetRefCount();
    
    /// <inheritdoc cref="Handle"/>
    public static implicit operator CharacterBaseSettings(CharacterVirtualSettings value) => Unsafe.BitCast<CharacterVirtualSettings, CharacterBaseSettings>(value);
    
    /// <summary>
    /// Dispose releases one reference on the shared native settings object and does not destroy it
    /// outright. Characters built from these settings can keep their own references, so the native
    /// object can outlive this handle.
    /// </summary>
    public void Dispose()
    {
        // A null handle refers to nothing, so returning early makes Dispose harmless on a
        // default-constructed struct. The struct is copied by value and the handle is not cleared
        // here. Every copy that is disposed therefore releases the native object once more.
        if (IsNull()) return;
        // The release goes through the CharacterBaseSettings view, which is a bit cast of this
        // handle. The reference count decremented here is the same one that AddRef and GetRefCount
        // report on either view. Calls must stay balanced across both views.
        Release();
    }
    
    /// <inheritdoc/>
    public float3 GetUp() => ((CharacterBaseSettings)this).GetUp();
    
    /// <inheritdoc/>
    public void SetUp(float3 value) => ((CharacterBaseSettings)this).SetUp(value);
    
    /// <inheritdoc/>
    public Plane GetSupportingVolume() => ((CharacterBaseSettings)this).GetSupportingVolume();
    
    /// <inheritdoc/>
    public void SetSupportingVolume(Plane value) => ((CharacterBaseSettings)this).SetSupportingVolume(value);
    
    /// <inheritdoc/>
    public float GetMaxSlopeAngle() => ((CharacterBaseSettings)this).GetMaxSlopeAngle();
    
    /// <inheritdoc/>
    public void SetMaxSlopeAngle(float value) => ((CharacterBaseSettings)this).SetMaxSlopeAngle(value);
    
    /// <inheritdoc/>
    public bool GetEnhancedInternalEdgeRemoval() => ((CharacterBaseSettings)this).GetEnhancedInternalEdgeRemoval();
    
    /// <inheritdoc/>
    public void SetEnhancedInternalEdgeRemoval(bool value) => ((CharacterBaseSettings)this).SetEnhancedInternalEdgeRemoval(value);
    
    /// <inheritdoc/>
    public Shape GetShape() => ((CharacterBaseSettings)this).GetShape();
    
    /// <inheritdoc/>
    public void SetShape(Shape value) => ((CharacterBaseSettings)this).SetShape(value);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator CharacterVirtualSettings(void* ptr) => new CharacterVirtualSettings { Pointer = new Handle((nint)ptr) };
}
