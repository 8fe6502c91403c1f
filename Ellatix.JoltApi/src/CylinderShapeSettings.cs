/*
 * Wraps a native pointer to cylinder shape settings, which hold the half height, radius and convex
 * radius that CylinderShape.Create(settings) turns into a shape. Those three fields are read and
 * written through dedicated native calls. RTTI, shape creation, reference counting, user data,
 * material and density are forwarded through ShapeSettings or ConvexShapeSettings views of the
 * same pointer, made by bit reinterpretation.
 */
namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CylinderShapeSettings, CylinderShapeSettings.Handle>))]
public readonly struct CylinderShapeSettings : System.IDisposable, IInteropHandle<CylinderShapeSettings.Handle, CylinderShapeSettings>, INullable
{
  public static CylinderShapeSettings Create() => Jolt.PInvoke.CylinderShapeSettings_Create();

  /// <summary>
  /// Defaults match CylinderShape.Create: convexRadius 0.05 and a default material. The returned
  /// handle is not checked for null.
  /// </summary>
  public static CylinderShapeSettings Create(float halfHeight, float radius, float convexRadius = 0.05f, PhysicsMaterial material = default) => Jolt.PInvoke.CylinderShapeSettings_Create_2(halfHeight, radius, convexRadius, material);

  public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();

  public Ellatix.Pointers.Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);

  /// <summary>
  /// Forwards to ShapeSettings. Unlike CylinderShape.Create(settings), this wrapper does no null
  /// check and throws nothing of its own.
  /// </summary>
  public Shape CreateShape() => ((ShapeSettings)this).CreateShape();

  public float GetHalfHeight() => Jolt.PInvoke.CylinderShapeSettings_GetHalfHeight(this);

  /// <summary>
  /// Setters change the native object in place, so every copy of this struct sees the new value,
  /// because all copies share one pointer.
  /// </summary>
  public void SetHalfHeight(float value) => Jolt.PInvoke.CylinderShapeSettings_SetHalfHeight(this, value);

  public float GetRadius() => Jolt.PInvoke.CylinderShapeSettings_GetRadius(this);

  public void SetRadius(float value) => Jolt.PInvoke.CylinderShapeSettings_SetRadius(this, value);

  public float GetConvexRadius() => Jolt.PInvoke.CylinderShapeSettings_GetConvexRadius(this);

  public void SetConvexRadius(float value) => Jolt.PInvoke.CylinderShapeSettings_SetConvexRadius(this, value);

  public void AddRef() => ((ShapeSettings)this).AddRef();

  public void Release() => ((ShapeSettings)this).Release();

  public uint GetRefCount() => ((ShapeSettings)this).GetRefCount();

  public static implicit operator ConvexShapeSettings(CylinderShapeSettings value) => System.Runtime.CompilerServices.Unsafe.BitCast<CylinderShapeSettings, ConvexShapeSettings>(value);
  public static implicit operator ShapeSettings(CylinderShapeSettings value) => System.Runtime.CompilerServices.Unsafe.BitCast<CylinderShapeSettings, ShapeSettings>(value);

  /// <summary>
  /// Skips a null handle. Pointer is never cleared, so repeated calls each call Release.
  /// </summary>
  public void Dispose()
  {
    if (IsNull())
    {
      return;
    }

    Release();
  }

  public void SetDensity(float density) => ((ConvexShapeSettings)this).SetDensity(density);

  public PhysicsMaterial GetMaterial() => ((ConvexShapeSettings)this).GetMaterial();

  public void SetMaterial(PhysicsMaterial value) => ((ConvexShapeSettings)this).SetMaterial(value);

  public float GetDensity() => ((ConvexShapeSettings)this).GetDensity();

  public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

  public ulong GetUserData() => ((ShapeSettings)this).GetUserData();

  public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

  public required Handle Pointer { get; init; }

  public bool IsNull() => Pointer.Value == 0;

  /// <summary>
  /// Any pointer, null included, becomes a settings value without validation.
  /// </summary>
  public static unsafe implicit operator CylinderShapeSettings(void* ptr) => new CylinderShapeSettings { Pointer = new Handle((nint)ptr) };

  public record struct Handle(nint Value);
}
