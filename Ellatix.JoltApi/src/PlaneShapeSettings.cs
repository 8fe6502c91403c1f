/*
 * Wraps a native plane shape settings object behind a single handle. Plane-specific members pass
 * the handle straight to native calls in Jolt.PInvoke, and shared members first reinterpret the
 * struct as ShapeSettings and call through that type. The struct holds nothing but the handle, so
 * every copy refers to the same native object and the same reference count. Dispose gives up one
 * reference unless the handle is zero.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PlaneShapeSettings, PlaneShapeSettings.Handle>))]
public readonly struct PlaneShapeSettings : IDisposable, IInteropHandle<PlaneShapeSettings.Handle, PlaneShapeSettings>, INullable
{
    public static PlaneShapeSettings Create()
        => Jolt.PInvoke.PlaneShapeSettings_Create();

    /// <summary>
    /// The material and halfExtent arguments are forwarded unchanged, so leaving them out passes
    /// default(PhysicsMaterial) and 1000 to the native constructor.
    /// </summary>
    public static PlaneShapeSettings Create(in Plane plane, PhysicsMaterial material = default, float halfExtent = 1000f)
        => Jolt.PInvoke.PlaneShapeSettings_Create_2(in plane, material, halfExtent);

    public RTTI GetRTTI()
        => ((ShapeSettings)this).GetRTTI();

    public Ptr CastTo(RTTI rtti)
        => ((ShapeSettings)this).CastTo(rtti);

    /// <summary>
    /// Goes through the ShapeSettings view, so the shape is built by the shared settings path
    /// rather than by a plane-specific native call.
    /// </summary>
    public Shape CreateShape()
        => ((ShapeSettings)this).CreateShape();

    /// <summary>
    /// Plane on which the shape lays
    /// </summary>
    public Plane GetPlane()
        => Jolt.PInvoke.PlaneShapeSettings_GetPlane(this);

    public void SetPlane(Plane value)
        => Jolt.PInvoke.PlaneShapeSettings_SetPlane(this, value);

    /// <summary>
    /// Physics material of the shape
    /// </summary>
    public PhysicsMaterial GetMaterial()
        => Jolt.PInvoke.PlaneShapeSettings_GetMaterial(this);

    public void SetMaterial(PhysicsMaterial value)
        => Jolt.PInvoke.PlaneShapeSettings_SetMaterial(this, value);

    /// <summary>
    /// The plane is finite and square, this value determines the half extent.
    /// </summary>
    public static float GetDefaultHalfExtent()
        => Jolt.PInvoke.PlaneShapeSettings_GetDefaultHalfExtent();

    public float GetHalfExtent()
        => Jolt.PInvoke.PlaneShapeSettings_GetHalfExtent(this);

    public void SetHalfExtent(float value)
        => Jolt.PInvoke.PlaneShapeSettings_SetHalfExtent(this, value);

    public void AddRef()
        => ((ShapeSettings)this).AddRef();

    public void Release()
        => ((ShapeSettings)this).Release();

    public uint GetRefCount()
        => ((ShapeSettings)this).GetRefCount();

    /// <summary>
    /// Unsafe.BitCast copies the bits unchanged, and it works only because both structs are nothing
    /// but a handle of the same size. Every member that casts to ShapeSettings depends on this
    /// conversion, so adding a field to either struct would break them all.
    /// </summary>
    public static implicit operator ShapeSettings(PlaneShapeSettings value)
        => Unsafe.BitCast<PlaneShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// Each call on a non-null copy releases one reference, so dispose once for each reference the
    /// caller owns, whichever copy it uses.
    /// </summary>
    public void Dispose()
    {
        // A zero handle, such as default(PlaneShapeSettings), makes Dispose a no-op instead of a
        // native call on address zero.
        if (IsNull()) return;
        Release();
    }

    public void ClearCachedResult()
        => ((ShapeSettings)this).ClearCachedResult();

    public ulong GetUserData()
        => ((ShapeSettings)this).GetUserData();

    public void SetUserData(ulong value)
        => ((ShapeSettings)this).SetUserData(value);

    /// <summary>
    /// The init-only required handle is the struct's only state, and IsNull treats a Value of zero
    /// as no object.
    /// </summary>
    public required PlaneShapeSettings.Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;
    
    /// <summary>
    /// Wraps the address as-is and calls no AddRef, so the reference count is unchanged and the
    /// caller keeps whatever ownership it already had.
    /// </summary>
    public static unsafe implicit operator PlaneShapeSettings(void* ptr)
        => new() { Pointer = new PlaneShapeSettings.Handle((nint)ptr) };
    
    /// <summary>
    /// Gives value equality on the raw address alone, so two handles are equal exactly when their
    /// Value fields match.
    /// </summary>
    public struct Handle(nint Value)
        : IEquatable<PlaneShapeSettings.Handle>
    {
        public nint Value { get; set; } = Value;

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        
        /// <summary>
        /// For a Value of 42 this builds "Handle { Value = 42 }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder tmpStringBuilder = new StringBuilder();
            tmpStringBuilder.Append("Handle");
            tmpStringBuilder.Append(" { ");
            // PrintMembers always returns true, so the space before the closing brace is always
            // written.
            if (PrintMembers(tmpStringBuilder))
            {
                tmpStringBuilder.Append(' ');
            }
            tmpStringBuilder.Append('}');
            return tmpStringBuilder.ToString();
        }
        
        public static bool operator !=(Handle left, Handle right)
            => !(left == right);
        
        public static bool operator ==(Handle left, Handle right)
            => left.Equals(right);
        
        public override int GetHashCode()
            => EqualityComparer<nint>.Default.GetHashCode(Value);
        
        public override bool Equals([NotNullWhen(true)] object? obj)
            => obj is Handle && Equals((Handle)obj);
        
        public bool Equals(Handle other)
            => EqualityComparer<nint>.Default.Equals(Value, other.Value);
        
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
