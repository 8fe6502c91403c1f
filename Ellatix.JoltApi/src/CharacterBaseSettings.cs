/*
 * Wraps a native settings object for base characters in a one-pointer value handle, with get and
 * set pairs that forward to native functions for the up direction, supporting volume, slope angle,
 * edge removal flag and shape. A created settings object is what CharacterBase.Create takes, and
 * its lifetime follows the native reference count.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterBaseSettings, CharacterBaseSettings.Handle>))]
public readonly partial struct CharacterBaseSettings : IDisposable, IInteropHandle<CharacterBaseSettings.Handle, CharacterBaseSettings>, INullable {
  /// <summary>
  /// Returns the handle from the native create call without checking it.
  /// </summary>
  public static CharacterBaseSettings Create() => Jolt.PInvoke.CharacterBaseSettings_Create();

  public float3 GetUp() => Jolt.PInvoke.CharacterBaseSettings_GetUp(this);
  public void SetUp(float3 value) => Jolt.PInvoke.CharacterBaseSettings_SetUp(this, value);
  
  public Plane GetSupportingVolume() => Jolt.PInvoke.CharacterBaseSettings_GetSupportingVolume(this);
  public void SetSupportingVolume(Plane value) => Jolt.PInvoke.CharacterBaseSettings_SetSupportingVolume(this, value);

  public float GetMaxSlopeAngle() => Jolt.PInvoke.CharacterBaseSettings_GetMaxSlopeAngle(this);
  public void SetMaxSlopeAngle(float value) => Jolt.PInvoke.CharacterBaseSettings_SetMaxSlopeAngle(this, value);

  public bool GetEnhancedInternalEdgeRemoval() => Jolt.PInvoke.CharacterBaseSettings_GetEnhancedInternalEdgeRemoval(this);
  public void SetEnhancedInternalEdgeRemoval(bool value) => Jolt.PInvoke.CharacterBaseSettings_SetEnhancedInternalEdgeRemoval(this, value);

  public Shape GetShape() => Jolt.PInvoke.CharacterBaseSettings_GetShape(this);
  /// <summary>
  /// The Shape handle is passed by value; this wrapper does not AddRef it.
  /// </summary>
  public void SetShape(Shape value) => Jolt.PInvoke.CharacterBaseSettings_SetShape(this, value);
  
  
  public void AddRef() => Jolt.PInvoke.CharacterBaseSettings_AddRef(this);
  public void Release() => Jolt.PInvoke.CharacterBaseSettings_Release(this);
  public uint GetRefCount() => Jolt.PInvoke.CharacterBaseSettings_GetRefCount(this);
  /// <summary>
  /// Drops one native reference; a null handle is skipped so that a default struct can be disposed.
  /// </summary>
  public void Dispose() {
    if (IsNull()) return;
    Release();
  }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator CharacterBaseSettings(void* ptr) => new CharacterBaseSettings { Pointer = new Handle((nint)ptr) };
}
