/*
 * Wraps a native base character in a one-pointer value handle and forwards each member to a
 * matching native function through Jolt.PInvoke. Settings and a physics system go in at creation;
 * afterwards the members read or change the up direction, slope limit, supporting volume and
 * ground contact state of the native object, whose lifetime follows the native reference count.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterBase, CharacterBase.Handle>))]
public readonly partial struct CharacterBase : IDisposable, IInteropHandle<CharacterBase.Handle, CharacterBase>, INullable {
  public static CharacterBase Create(CharacterBaseSettings settings, PhysicsSystem system) => 
      Jolt.PInvoke.CharacterBase_Create(settings, system);
  
  public void SetMaxSlopeAngle(float maxSlopeAngle) => Jolt.PInvoke.CharacterBase_SetMaxSlopeAngle(this, maxSlopeAngle);
  public float GetCosMaxSlopeAngle() => Jolt.PInvoke.CharacterBase_GetCosMaxSlopeAngle(this);
  public void SetUp(float3 up) => Jolt.PInvoke.CharacterBase_SetUp(this, up);
  public float3 GetUp() => Jolt.PInvoke.CharacterBase_GetUp(this);
  public Plane GetSupportingVolume() => Jolt.PInvoke.CharacterBase_GetSupportingVolume(this);
  public void SetSupportingVolume(in Plane plane) => Jolt.PInvoke.CharacterBase_SetSupportingVolume(this, plane);
  public bool IsSlopeTooSteep(float3 normal) => Jolt.PInvoke.CharacterBase_IsSlopeTooSteep(this, normal);
  public Shape GetShape() => Jolt.PInvoke.CharacterBase_GetShape(this);
  
  /// <summary>
  /// Needs no instance because the text depends only on the state value; the returned byte pointer
  /// is viewed as a RefString8 through Ptr&lt;byte&gt;.
  /// </summary>
  public static unsafe RefString8 ToDisplayString(GroundState state)
    => (RefString8)(Ptr<byte>)Jolt.PInvoke.CharacterBase_ToDisplayString(state);
  public GroundState GetGroundState() => Jolt.PInvoke.CharacterBase_GetGroundState(this);
  public bool IsSupported() => Jolt.PInvoke.CharacterBase_IsSupported(this);
  public float3 GetGroundPosition() => Jolt.PInvoke.CharacterBase_GetGroundPosition(this);
  public float3 GetGroundNormal() => Jolt.PInvoke.CharacterBase_GetGroundNormal(this);
  public float3 GetGroundVelocity() => Jolt.PInvoke.CharacterBase_GetGroundVelocity(this);
  public PhysicsMaterial GetGroundMaterial() => Jolt.PInvoke.CharacterBase_GetGroundMaterial(this);
  public uint GetGroundBodyID() => Jolt.PInvoke.CharacterBase_GetGroundBodyID(this);
  public uint GetGroundSubShapeID() => Jolt.PInvoke.CharacterBase_GetGroundSubShapeID(this);
  public ulong GetGroundUserData() => Jolt.PInvoke.CharacterBase_GetGroundUserData(this);
  public void SaveState(StateRecorder stream) => Jolt.PInvoke.CharacterBase_SaveState(this, stream);
  public void RestoreState(StateRecorder stream) => Jolt.PInvoke.CharacterBase_RestoreState(this, stream);
  
  public void AddRef() => Jolt.PInvoke.CharacterBase_AddRef(this);
  public void Release() => Jolt.PInvoke.CharacterBase_Release(this);
  public uint GetRefCount() => Jolt.PInvoke.CharacterBase_GetRefCount(this);
  /// <summary>
  /// Releases one reference and ignores a null handle, so disposing a default CharacterBase does
  /// nothing.
  /// </summary>
  public void Dispose() {
    if (IsNull()) return;
    Release();
  }

  /// <summary>
  /// Members take the implicit values 0 to 3 in declaration order, and these numbers cross into
  /// native code, so reordering them changes what native code receives.
  /// </summary>
  public enum GroundState {
    OnGround,
    OnSteepGround,
    NotSupported,
    InAir
  }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer, null included, with no native call or reference change.
    /// </summary>
    public static unsafe implicit operator CharacterBase(void* ptr) => new CharacterBase { Pointer = new Handle((nint)ptr) };
}
