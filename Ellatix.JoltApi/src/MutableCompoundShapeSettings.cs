using System.Runtime.CompilerServices;
using Ellatix.Attributes;
using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Numerics;
using Ellatix.Pointers;
using JoltPInvoke = Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Equivalent of MutableCompoundShapeSettings
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MutableCompoundShapeSettings, MutableCompoundShapeSettings.Handle>))]
public readonly unsafe struct MutableCompoundShapeSettings : IDisposable, IInteropHandle<MutableCompoundShapeSettings.Handle, MutableCompoundShapeSettings>, INullable
{
  /// <summary>
  /// Create a new settings object for a mutable compound shape.
  /// </summary>
  public static MutableCompoundShapeSettings Create()
  {
    return JoltPInvoke.MutableCompoundShapeSettings_Create();
  }

  /// <summary>
  /// Get the RTTI object for this shape settings.
  /// </summary>
  public RTTI GetRTTI()
  {
    return ((ShapeSettings)this).GetRTTI();
  }

  /// <summary>
  /// Cast to pointer to other RTTI type.
  /// </summary>
  public Ptr CastTo(RTTI rtti)
  {
    return ((ShapeSettings)this).CastTo(rtti);
  }

  /// <summary>
  /// Create a shape based on the current settings.
  /// </summary>
  public Shape CreateShape()
  {
    return ((ShapeSettings)this).CreateShape();
  }

  /// <summary>
  /// Increment reference count.
  /// </summary>
  public void AddRef()
  {
    ((ShapeSettings)this).AddRef();
  }

  /// <summary>
  /// Decrement reference count.
  /// </summary>
  public void Release()
  {
    ((ShapeSettings)this).Release();
  }

  /// <summary>
  /// Get reference count.
  /// </summary>
  public uint GetRefCount()
  {
    return ((ShapeSettings)this).GetRefCount();
  }

  public static implicit operator CompoundShapeSettings(MutableCompoundShapeSettings value)
  {
    // A bit cast works because each settings wrapper is just one native handle with identical
    // layout.
    return Unsafe.BitCast<MutableCompoundShapeSettings, CompoundShapeSettings>(value);
  }

  public static implicit operator ShapeSettings(MutableCompoundShapeSettings value)
  {
    return Unsafe.BitCast<MutableCompoundShapeSettings, ShapeSettings>(value);
  }

  public void Dispose()
  {
    // A null handle is skipped so disposing an empty wrapper does not call into native code.
    if (IsNull())
      return;

    // Dispose drops one reference rather than destroying the settings object.
    Release();
  }

  /// <summary>
  /// Add a new shape.
  /// </summary>
  public void AddShape(float3 position, floatQuat rotation, ShapeSettings shape, uint userData = 0)
  {
    ((CompoundShapeSettings)this).AddShape(position, rotation, shape, userData);
  }

  /// <inheritdoc cref="AddShape(float3,floatQuat,ShapeSettings,uint)"/>
  public void AddShape(float3 position, floatQuat rotation, Shape shape, uint userData = 0)
  {
    ((CompoundShapeSettings)this).AddShape(position, rotation, shape, userData);
  }

  /// <summary>
  /// Get the list of sub shapes.
  /// </summary>
  [return: Fixed]
  public ReadOnlySpan<CompoundShapeSettings.SubShapeSettings> GetSubShapes()
  {
    return ((CompoundShapeSettings)this).GetSubShapes();
  }

  /// <summary>
  /// Can be used to clear the cached result. This is needed for example when using a settings object as the child shape of
  /// a StaticCompoundShapeSettings.
  /// </summary>
  public void ClearCachedResult()
  {
    ((ShapeSettings)this).ClearCachedResult();
  }

  /// <summary>
  /// User-obtained data.
  /// </summary>
  public ulong GetUserData()
  {
    return ((ShapeSettings)this).GetUserData();
  }

  /// <summary>
  /// Set user data.
  /// </summary>
  public void SetUserData(ulong value)
  {
    ((ShapeSettings)this).SetUserData(value);
  }

  /// <summary>
  /// Raw native address of the settings object; zero means the struct refers to no native object.
  /// </summary>
  public required Handle Pointer
  {
    get; init;
  }

  public bool IsNull()
  {
    return Pointer.Value == 0;
  }

  /// <summary>
  /// Wraps any native pointer without checking it or adding a reference.
  /// </summary>
  public static implicit operator MutableCompoundShapeSettings(void* ptr)
  {
    return new MutableCompoundShapeSettings { Pointer = new Handle((nint)ptr) };
  }

  public record struct Handle(nint Value);
}
