using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Collections.Generic;

using Ellatix.Numerics;
using Ellatix.Interop;
using Ellatix.Strings;
using Ellatix.Pointers;

// Jolt is written in C++, and this API is the result of a rough translation.
// Because of that, peculiar code design is to be expected :)
// This also means that some things might not be useful, or are used for debugging.

namespace Ellatix.JoltApi;

/// <summary>
/// Cone settings wrapper; the shared members cast this handle to ConstraintSettings or
/// TwoBodyConstraintSettings, which works only because every wrapper holds just one pointer-sized
/// handle.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConeConstraintSettings, ConeConstraintSettings.Handle>))]
public readonly struct ConeConstraintSettings : IDisposable, IInteropHandle<ConeConstraintSettings.Handle, ConeConstraintSettings>, INullable
{
    /// <summary>
    /// Factory function. Prefer `'Create`' over `'new`' when using this.
    /// </summary>
    public static ConeConstraintSettings Create()
    {
        // Returns a fresh native settings object; dispose it, or pass ownership on, or it stays
        // allocated.
        return Jolt.PInvoke.ConeConstraintSettings_Create();
    }

    /// <inheritdoc />
    public RTTI GetRTTI()
    {
        // The base-class members reuse this same pointer through the implicit conversion below.
        return ((ConstraintSettings)this).GetRTTI();
    }

    /// <inheritdoc />
    public Ptr CastTo(RTTI rtti)
    {
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    /// <inheritdoc />
    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <inheritdoc />
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        // Builds the native constraint joining the two bodies; the returned constraint is a
        // separate object with its own reference count.
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// Specifies which space the constraint's properties are in (local or world)
    /// </summary>
    public ConstraintSpace GetSpace()
    {
        // Space decides how Point1/Point2 and TwistAxis1/TwistAxis2 are read, in each body's local
        // frame or in world space, so set it together with them.
        return Jolt.PInvoke.ConeConstraintSettings_GetSpace(this);
    }

    /// <inheritdoc cref="GetSpace"/>
    public void SetSpace(ConstraintSpace value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetSpace(this, value);
    }

    /// <summary>
    /// Attachment point for body 1 (space determined by mSpace)
    /// </summary>
    public float3 GetPoint1()
    {
        return Jolt.PInvoke.ConeConstraintSettings_GetPoint1(this);
    }

    /// <inheritdoc cref="GetPoint1"/>
    public void SetPoint1(float3 value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetPoint1(this, value);
    }

    /// <summary>
    /// Twist axis in local space to body 1 or world space (space determined by mSpace)
    /// </summary>
    public float3 GetTwistAxis1()
    {
        // The cone limit is measured around these twist axes.
        return Jolt.PInvoke.ConeConstraintSettings_GetTwistAxis1(this);
    }

    /// <inheritdoc cref="GetTwistAxis1"/>
    public void SetTwistAxis1(float3 value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetTwistAxis1(this, value);
    }

    /// <summary>
    /// Attachment point for body 2 (space determined by mSpace)
    /// </summary>
    public float3 GetPoint2()
    {
        return Jolt.PInvoke.ConeConstraintSettings_GetPoint2(this);
    }

    /// <inheritdoc cref="GetPoint2"/>
    public void SetPoint2(float3 value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetPoint2(this, value);
    }

    /// <summary>
    /// Twist axis in local spaec to body 2 or world space (space determined by mSpace)
    /// </summary>
    public float3 GetTwistAxis2()
    {
        return Jolt.PInvoke.ConeConstraintSettings_GetTwistAxis2(this);
    }

    /// <inheritdoc cref="GetTwistAxis2"/>
    public void SetTwistAxis2(float3 value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetTwistAxis2(this, value);
    }

    /// <summary>
    /// Half angle of the cone in radians.
    /// </summary>
    public float GetHalfConeAngle()
    {
        // Radians, so a 45 degree cone is stored as about 0.785.
        return Jolt.PInvoke.ConeConstraintSettings_GetHalfConeAngle(this);
    }

    /// <inheritdoc cref="GetHalfConeAngle"/>
    public void SetHalfConeAngle(float value)
    {
        Jolt.PInvoke.ConeConstraintSettings_SetHalfConeAngle(this, value);
    }

    /// <inheritdoc />
    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    /// <inheritdoc />
    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    /// <inheritdoc />
    public uint GetRefCount()
    {
        // Shares its count with the base wrapper, since both address the same native object.
        return ((ConstraintSettings)this).GetRefCount();
    }

    /// <summary>
    /// Implicit subclassing conversion.
    /// Converts the subtype into a supertype. (E.g. ` Hinge -> Constraint `)
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(ConeConstraintSettings value) 
    {
        // BitCast copies the single handle field unchanged; it stays valid only while both structs
        // keep exactly the same layout.
        return global::System.Runtime.CompilerServices.Unsafe.BitCast<ConeConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    /// <summary>
    /// Implicit subclassing conversion.
    /// Converts the subtype into a supertype. (E.g. ` Hinge -> Constraint `)
    /// </summary>
    public static implicit operator ConstraintSettings(ConeConstraintSettings value) 
    {
        return global::System.Runtime.CompilerServices.Unsafe.BitCast<ConeConstraintSettings, ConstraintSettings>(value);
    }

    /// <summary>
    /// Releases the handle if it's valid.
    /// </summary>
    public void Dispose()
    {
        // Same rule as the base: zero handles are skipped, and every copy shares one reference.
        if (IsNull()) return;
        Release();
    }

    /// <inheritdoc />
    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    /// <inheritdoc />
    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    /// <inheritdoc />
    public uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    /// <inheritdoc />
    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    /// <inheritdoc />
    public uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    /// <inheritdoc />
    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    /// <inheritdoc />
    public uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    /// <inheritdoc />
    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    /// <inheritdoc />
    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    /// <inheritdoc />
    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    /// <inheritdoc />
    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    /// <inheritdoc />
    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }

    public required ConeConstraintSettings.Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a raw pointer without taking a reference.
    /// </summary>
    public static unsafe implicit operator global::Ellatix.JoltApi.ConeConstraintSettings(void* ptr) => new()
    {
        Pointer = new ConeConstraintSettings.Handle((nint) ptr),
    };

    /// <summary>
    /// Equality and hashing use only the pointer value.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public Handle(nint Value)
        {
            this.Value = Value;
        }

        public nint Value { get; set; }

        /// <inheritdoc />
        public override readonly string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator !=(ConeConstraintSettings.Handle left, ConeConstraintSettings.Handle right) => !(left == right);

        public static bool operator ==(ConeConstraintSettings.Handle left, ConeConstraintSettings.Handle right) => left.Equals(right);

        /// <inheritdoc />
        public override readonly int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(this.Value);
        }

        /// <inheritdoc />
        public override readonly bool Equals([NotNullWhen(true)] object? obj)
        {
            return obj is ConeConstraintSettings.Handle other && Equals(other);
        }

        /// <inheritdoc />
        public readonly bool Equals(ConeConstraintSettings.Handle other) // IEquatable
        {
            return EqualityComparer<nint>.Default.Equals(this.Value, other.Value);
        }

        public readonly void Deconstruct(
            out nint Value)
        {
            Value = this.Value;
        }
    }
}
