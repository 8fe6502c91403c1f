/*
 * Wraps a native, reference-counted character settings object as a pointer-sized handle. Its own
 * getters and setters call native entry points directly, while base members are reached by
 * reinterpreting the handle as CharacterBaseSettings and calling through that type. Dispose
 * releases one reference rather than destroying the object, so each AddRef needs a matching
 * Release or Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using PInvoke = Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterSettings, CharacterSettings.Handle>))]
public readonly struct CharacterSettings : IDisposable, IInteropHandle<CharacterSettings.Handle, CharacterSettings>, INullable
{
    public static CharacterSettings Create() => PInvoke.CharacterSettings_Create();

    public ushort GetLayer() => PInvoke.CharacterSettings_GetLayer(this);
    public void SetLayer(ushort value) => PInvoke.CharacterSettings_SetLayer(this, value);
    public float GetMass() => PInvoke.CharacterSettings_GetMass(this);
    public void SetMass(float value) => PInvoke.CharacterSettings_SetMass(this, value);
    public float GetFriction() => PInvoke.CharacterSettings_GetFriction(this);
    public void SetFriction(float value) => PInvoke.CharacterSettings_SetFriction(this, value);
    public float GetGravityFactor() => PInvoke.CharacterSettings_GetGravityFactor(this);
    public void SetGravityFactor(float value) => PInvoke.CharacterSettings_SetGravityFactor(this, value);
    public AllowedDOFs GetAllowedDOFs() => PInvoke.CharacterSettings_GetAllowedDOFs(this);
    public void SetAllowedDOFs(AllowedDOFs value) => PInvoke.CharacterSettings_SetAllowedDOFs(this, value);

    // Inherited methods.
    public void AddRef() => ((CharacterBaseSettings)this).AddRef();
    /// <summary>
    /// Like every inherited member here, this converts to CharacterBaseSettings first, so it acts
    /// on the same native object.
    /// </summary>
    public void Release() => ((CharacterBaseSettings)this).Release();
    public uint GetRefCount() => ((CharacterBaseSettings)this).GetRefCount();
    /// <summary>
    /// Unsafe.BitCast copies this struct's bits into a CharacterBaseSettings, so the result holds
    /// the same native pointer; BitCast requires both types to have the same size.
    /// </summary>
    public static implicit operator CharacterBaseSettings(CharacterSettings value) => Unsafe.BitCast<CharacterSettings, CharacterBaseSettings>(value);

    public void Dispose()
    {
        // Disposing a null handle does nothing, which makes Dispose harmless on a default value.
        if (this.IsNull())
        {
            return;
        }
        // Releases exactly one reference per Dispose call, so disposing two copies releases two
        // references.
        Release();
    }
    public float3 GetUp() => ((CharacterBaseSettings)this).GetUp();
    public void SetUp(float3 value) => ((CharacterBaseSettings)this).SetUp(value);
    public Plane GetSupportingVolume() => ((CharacterBaseSettings)this).GetSupportingVolume();
    public void SetSupportingVolume(Plane value) => ((CharacterBaseSettings)this).SetSupportingVolume(value);
    public float GetMaxSlopeAngle() => ((CharacterBaseSettings)this).GetMaxSlopeAngle();
    public void SetMaxSlopeAngle(float value) => ((CharacterBaseSettings)this).SetMaxSlopeAngle(value);
    public bool GetEnhancedInternalEdgeRemoval() => ((CharacterBaseSettings)this).GetEnhancedInternalEdgeRemoval();
    public void SetEnhancedInternalEdgeRemoval(bool value) => ((CharacterBaseSettings)this).SetEnhancedInternalEdgeRemoval(value);
    public Shape GetShape() => ((CharacterBaseSettings)this).GetShape();
    public void SetShape(Shape value) => ((CharacterBaseSettings)this).SetShape(value);

    /// <summary>
    /// Being required, a settings value always carries a pointer, where zero stands for no object.
    /// </summary>
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;

    // All methods in this class call native Jolt code. This conversion allows to pass this to native code with minimal overhead.
    public static unsafe implicit operator CharacterSettings(void* ptr) => new CharacterSettings { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Equality compares only the raw pointer, so handles to the same native object are equal.
    /// </summary>
    public record struct Handle(nint Value);
}
