/*
 * Wraps a native character object in a one-pointer value handle and forwards each call to a
 * matching native function through Jolt.PInvoke. Most body-touching calls take a lockBodies flag
 * that defaults to true and is passed straight through. The collision queries pin caller memory so
 * native code writes results into it directly. Calls shared with the base character reach the
 * CharacterBase functions by reinterpreting the same pointer, and Dispose drops one native
 * reference rather than freeing outright.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Character, Character.Handle>))]
public readonly partial struct Character : IDisposable, IInteropHandle<Character.Handle, Character>, INullable {
  /// <summary>
  /// No null check is made on the returned handle; IsNull reports a zero pointer.
  /// </summary>
  public static Character Create(CharacterSettings settings, float3 position, floatQuat rotation, ulong userData, PhysicsSystem system)
      => Jolt.PInvoke.Character_Create(settings, position, rotation, userData, system);
  
  public void AddToPhysicsSystem(Activation activationMode = Activation.Activate, bool lockBodies = true) => Jolt.PInvoke.Character_AddToPhysicsSystem(this, activationMode, lockBodies);
  public void RemoveFromPhysicsSystem(bool lockBodies = true) => Jolt.PInvoke.Character_RemoveFromPhysicsSystem(this, lockBodies);
  public void Activate(bool lockBodies = true) => Jolt.PInvoke.Character_Activate(this, lockBodies);
  public void PostSimulation(float maxSeparationDistance, bool lockBodies = true) => Jolt.PInvoke.Character_PostSimulation(this, maxSeparationDistance, lockBodies);
  public void SetLinearAndAngularVelocity(float3 linearVelocity, float3 angularVelocity, bool lockBodies = true) => Jolt.PInvoke.Character_SetLinearAndAngularVelocity(this, linearVelocity, angularVelocity, lockBodies);
  public float3 GetLinearVelocity(bool lockBodies = true) => Jolt.PInvoke.Character_GetLinearVelocity(this, lockBodies);
  public void SetLinearVelocity(float3 linearVelocity, bool lockBodies = true) => Jolt.PInvoke.Character_SetLinearVelocity(this, linearVelocity, lockBodies);
  public void AddLinearVelocity(float3 linearVelocity, bool lockBodies = true) => Jolt.PInvoke.Character_AddLinearVelocity(this, linearVelocity, lockBodies);
  public void AddImpulse(float3 impulse, bool lockBodies = true) => Jolt.PInvoke.Character_AddImpulse(this, impulse, lockBodies);
  public uint GetBodyID() => Jolt.PInvoke.Character_GetBodyID(this);
  public void GetPositionAndRotation(out float3 position, out floatQuat rotation, bool lockBodies = true) => Jolt.PInvoke.Character_GetPositionAndRotation(this, out position, out rotation, lockBodies);
  public void SetPositionAndRotation(float3 position, floatQuat rotation, Activation activationMode = Activation.Activate, bool lockBodies = true) => Jolt.PInvoke.Character_SetPositionAndRotation(this, position, rotation, activationMode, lockBodies);
  public float3 GetPosition(bool lockBodies = true) => Jolt.PInvoke.Character_GetPosition(this, lockBodies);
  public void SetPosition(float3 position, Activation activationMode = Activation.Activate, bool lockBodies = true) => Jolt.PInvoke.Character_SetPosition(this, position, activationMode, lockBodies);
  public floatQuat GetRotation(bool lockBodies = true) => Jolt.PInvoke.Character_GetRotation(this, lockBodies);
  public void SetRotation(floatQuat rotation, Activation activationMode = Activation.Activate, bool lockBodies = true) => Jolt.PInvoke.Character_SetRotation(this, rotation, activationMode, lockBodies);
  public float3 GetCenterOfMassPosition(bool lockBodies = true) => Jolt.PInvoke.Character_GetCenterOfMassPosition(this, lockBodies);
  public float4x4 GetWorldTransform(bool lockBodies = true) => Jolt.PInvoke.Character_GetWorldTransform(this, lockBodies);
  public ushort GetLayer() => Jolt.PInvoke.Character_GetLayer(this);
  public void SetLayer(ushort layer, bool lockBodies = true) => Jolt.PInvoke.Character_SetLayer(this, layer, lockBodies);
  public bool SetShape(Shape shape, float maxPenetrationDepth, bool lockBodies = true) => Jolt.PInvoke.Character_SetShape(this, shape, maxPenetrationDepth, lockBodies);
  public TransformedShape GetTransformedShape(bool lockBodies = true) => Jolt.PInvoke.Character_GetTransformedShape(this, lockBodies);

  /// <summary>
  /// Fills results with at most results.Length hits and returns how many slots hold valid data,
  /// while totalHits reports the count the native query found, which may be larger.
  /// </summary>
  public unsafe uint CheckCollision(
      float3 position,
      floatQuat rotation,
      float3 movementDirection,
      float maxSeparationDistance,
      Shape shape,
      float3 baseOffset, Span<CollideShapeResult> results, out uint totalHits,
      bool lockBodies = true) {
    // fixed pins the span so native code can write through the pointer; an empty span pins to a
    // null pointer and is paired with a capacity of zero.
    fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference()) {
      // The span length goes in as capacity so native code knows how many entries it may write;
      // its return value is kept as totalHits before clamping.
      totalHits = Jolt.PInvoke.Character_CheckCollision(this, position, rotation, movementDirection, maxSeparationDistance, shape, baseOffset, resultsPtr, (uint)results.Length, lockBodies);
      // Clamps to the buffer size: with 8 slots and 12 reported hits it returns 8 and leaves
      // totalHits at 12; with 5 hits it returns 5.
      return totalHits >= results.Length ? (uint)results.Length : totalHits;
    }
  }
  
  /// <summary>
  /// The native call returns an integer flag, and any nonzero value becomes true; result is filled
  /// through the out parameter.
  /// </summary>
  public bool CheckCollisionClosest(float3 position, floatQuat rotation,
      float3 movementDirection, float maxSeparationDistance, Shape shape,
      float3 baseOffset, out CollideShapeResult result, bool lockBodies = true)
      => Jolt.PInvoke.Character_CheckCollisionClosest(this, position, rotation, movementDirection, maxSeparationDistance, shape, baseOffset, out result, lockBodies) != 0;

  public CharacterSettings GetCharacterSettings(bool lockBodies = true) => Jolt.PInvoke.Character_GetCharacterSettings(this, lockBodies);

  // CharacterBase
  public void SetMaxSlopeAngle(float maxSlopeAngle) => ((CharacterBase)this).SetMaxSlopeAngle(maxSlopeAngle);
  /// <summary>
  /// These members convert this handle to CharacterBase through the operator below and call the
  /// CharacterBase function on the same pointer, so both views act on one native object.
  /// </summary>
  public float GetCosMaxSlopeAngle() => ((CharacterBase)this).GetCosMaxSlopeAngle();
  public void SetUp(float3 up) => ((CharacterBase)this).SetUp(up);
  public float3 GetUp() => ((CharacterBase)this).GetUp();
  public Plane GetSupportingVolume() => ((CharacterBase)this).GetSupportingVolume();
  public void SetSupportingVolume(in Plane plane) => ((CharacterBase)this).SetSupportingVolume(in plane);
  public bool IsSlopeTooSteep(float3 normal) => ((CharacterBase)this).IsSlopeTooSteep(normal);
  public Shape GetShape() => ((CharacterBase)this).GetShape();
  public CharacterBase.GroundState GetGroundState() => ((CharacterBase)this).GetGroundState();
  public bool IsSupported() => ((CharacterBase)this).IsSupported();
  public float3 GetGroundPosition() => ((CharacterBase)this).GetGroundPosition();
  public float3 GetGroundNormal() => ((CharacterBase)this).GetGroundNormal();
  public float3 GetGroundVelocity() => ((CharacterBase)this).GetGroundVelocity();
  public PhysicsMaterial GetGroundMaterial() => ((CharacterBase)this).GetGroundMaterial();
  public uint GetGroundBodyID() => ((CharacterBase)this).GetGroundBodyID();
  public uint GetGroundSubShapeID() => ((CharacterBase)this).GetGroundSubShapeID();
  public ulong GetGroundUserData() => ((CharacterBase)this).GetGroundUserData();
  public void SaveState(StateRecorder stream) => ((CharacterBase)this).SaveState(stream);
  public void RestoreState(StateRecorder stream) => ((CharacterBase)this).RestoreState(stream);
  public void AddRef() => ((CharacterBase)this).AddRef();
  public void Release() => ((CharacterBase)this).Release();
  public uint GetRefCount() => ((CharacterBase)this).GetRefCount();
  /// <summary>
  /// Unsafe.BitCast reinterprets the struct's bits, carrying the pointer over without a native
  /// call; it requires both structs to have the same size.
  /// </summary>
  public static implicit operator CharacterBase(Character value) => Unsafe.BitCast<Character, CharacterBase>(value);
  /// <summary>
  /// Drops one native reference and skips a null handle; the struct copies by value, so every copy
  /// holds the same pointer and each Dispose call releases once more.
  /// </summary>
  public void Dispose() {
    if (IsNull()) return;
    Release();
  }

    /// <summary>
    /// Raw native address in a record struct, which gives value equality on the pointer.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// required makes object initializers set the pointer, though default(Character) still yields a
    /// zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Null means a zero address, as in a default struct or one built from a null pointer.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Turns a raw pointer into a handle with no checks and no change to the reference count.
    /// </summary>
    public static unsafe implicit operator Character(void* ptr) => new Character { Pointer = new Handle((nint)ptr) };
}
