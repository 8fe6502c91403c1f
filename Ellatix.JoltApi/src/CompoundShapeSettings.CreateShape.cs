using System;
using System.Diagnostics.CodeAnalysis;
using static Ellatix.JoltApi.Jolt;
using Ellatix.Interop;
using Ellatix.Pointers;
using Ellatix.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<global::Ellatix.JoltApi.CompoundShapeSettings, global::Ellatix.JoltApi.CompoundShapeSettings.Handle>))]
public readonly unsafe partial struct CompoundShapeSettings : IDisposable, global::Ellatix.Interop.IInteropHandle<global::Ellatix.JoltApi.CompoundShapeSettings.Handle, global::Ellatix.JoltApi.CompoundShapeSettings>, global::Ellatix.INullable
{
    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.GetRTTI()"/>
    public global::Ellatix.JoltApi.RTTI GetRTTI()
    {
        // The cast to ShapeSettings reinterprets the same pointer through the conversion below.
        return ((global::Ellatix.JoltApi.ShapeSettings) this).GetRTTI();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.CastTo(RTTI)"/>
    public global::Ellatix.Pointers.Ptr CastTo(global::Ellatix.JoltApi.RTTI rtti)
    {
        // The returned Ptr points at the same native object reinterpreted as the given type. It is
        // not a new object.
        return ((global::Ellatix.JoltApi.ShapeSettings) this).CastTo(rtti);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_AddShape(CompoundShapeSettings.Handle, float3, floatQuat, ShapeSettings, uint)"/>
    public void AddShape(float3 position, floatQuat rotation, global::Ellatix.JoltApi.ShapeSettings shape, uint userData = default)
    {
        // This overload takes ShapeSettings, so a shape is built later from the settings.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_AddShape((this), position, rotation, shape, userData);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_AddShape_2(CompoundShapeSettings.Handle, float3, floatQuat, Shape, uint)"/>
    public void AddShape(float3 position, floatQuat rotation, global::Ellatix.JoltApi.Shape shape, uint userData = default)
    {
        // This overload takes an already created Shape instead of settings.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_AddShape_2((this), position, rotation, shape, userData);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_GetSubShapes(CompoundShapeSettings.Handle, out NativeSpanView)"/>
    [return: global::Ellatix.Attributes.Fixed]
    public ReadOnlySpan<global::Ellatix.JoltApi.CompoundShapeSettings.SubShapeSettings> GetSubShapes()
    {
        // As with CompoundShape.GetSubShapes, native code hands back a view of its own storage.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShapeSettings_GetSubShapes((this), out var data_native);
        // The span aliases native memory. AddShape may change that storage, so reread the span
        // after adding. The checked cast throws OverflowException on counts above int.MaxValue.
        var data = new ReadOnlySpan<global::Ellatix.JoltApi.CompoundShapeSettings.SubShapeSettings>((void*) data_native.Data, checked((int) data_native.Count));
        // The returned span is not a copy and should not be kept beyond the life of this settings
        // object.
        return data;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.AddRef()"/>
    public void AddRef()
    {
        ((global::Ellatix.JoltApi.ShapeSettings) this).AddRef();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.Release()"/>
    public void Release()
    {
        ((global::Ellatix.JoltApi.ShapeSettings) this).Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.GetRefCount()"/>
    public uint GetRefCount()
    {
        // Reports the native reference count without changing it.
        return ((global::Ellatix.JoltApi.ShapeSettings) this).GetRefCount();
    }

    /// <summary>
    /// This BitCast is valid only because both structs hold just the one handle.
    /// </summary>
    public static implicit operator ShapeSettings(CompoundShapeSettings value)
        => System.Runtime.CompilerServices.Unsafe.BitCast<global::Ellatix.JoltApi.CompoundShapeSettings, global::Ellatix.JoltApi.ShapeSettings>(value);

    /// <summary>
    /// Drops one native reference, with the same semantics as CompoundShape.Dispose.
    /// </summary>
    public void Dispose()
    {
        // Disposing a null handle does nothing.
        if (this.IsNull())
        {
            // Returning early avoids a native Release on a null pointer.
            return;
        }

        // Copies share the pointer, so each disposed copy releases one reference.
        this.Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.CreateShape()"/>
    public global::Ellatix.JoltApi.Shape CreateShape()
    {
        // Forwards to ShapeSettings.CreateShape and returns a plain Shape handle.
        return ((global::Ellatix.JoltApi.ShapeSettings) this).CreateShape();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.ClearCachedResult()"/>
    public void ClearCachedResult()
    {
        ((global::Ellatix.JoltApi.ShapeSettings) this).ClearCachedResult();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.GetUserData()"/>
    public ulong GetUserData()
    {
        // This is the settings object's own user data, separate from the per-sub-shape UserData
        // field.
        return ((global::Ellatix.JoltApi.ShapeSettings) this).GetUserData();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.ShapeSettings.SetUserData(ulong)"/>
    public void SetUserData(ulong value)
    {
        ((global::Ellatix.JoltApi.ShapeSettings) this).SetUserData(value);
    }

    /// <summary>
    /// The handle is the only field, which keeps the size equal to ShapeSettings for BitCast.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only a zero pointer counts as null.
    /// </summary>
    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// Adopts a raw pointer as is, without AddRef or a type check.
    /// </summary>
    public static implicit operator CompoundShapeSettings(void* ptr) => new() { Pointer = new Handle((nint) ptr) };

    /// <summary>
    /// Equality of two handles compares the pointer values.
    /// </summary>
    public record struct Handle(nint Value);

    [StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 16)]
    public partial struct SubShapeSettings
    {
        /// <summary>
        /// Shape that is inserted, a reference will be kept to this object
        /// </summary>
        [FieldOffset(sizeof(float) * 0)]
        public global::Ellatix.JoltApi.ShapeSettings Shape;

        /// <summary>
        /// Shape that is inserted, a reference will be kept to this object. If supplied, 'Shape' must be null and this settings object will not be cached. Use only if you intend to reuse the same sub shape many times and you're willing to leak it, otherwise use the refcounted Shape field.
        /// </summary>
        [FieldOffset(sizeof(float) * 2)]
        public global::Ellatix.JoltApi.Shape ShapePtr;

        /// <summary>
        /// Position of the sub shape (its center of mass)
        /// </summary>
        [FieldOffset(sizeof(float) * 4)]
        public float3 Position;

        /// <summary>
        /// Rotation of the sub shape
        /// </summary>
        [FieldOffset(sizeof(float) * 8)]
        public floatQuat Rotation;

        /// <summary>
        /// User data value (retrieved with GetSubShapeUserData)
        /// </summary>
        [FieldOffset(sizeof(float) * 12)]
        public uint UserData;
    }
}
