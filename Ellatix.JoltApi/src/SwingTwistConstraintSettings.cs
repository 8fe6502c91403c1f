/*
 * Wraps a native swing-twist constraint settings object behind a single pointer-sized handle and
 * exposes its fields as getter and setter pairs. Members specific to this type each make their own
 * P/Invoke call and pass the struct itself, which the marshaller named on the declaration turns
 * into the handle. Members shared with the base settings types reinterpret the handle as a
 * ConstraintSettings or TwoBodyConstraintSettings view and forward the call there. A settings
 * object comes from the static Create, is filled in through the setters, and is turned into a
 * constraint with the instance Create(body1, body2). Dispose forwards Release unless the handle is
 * zero.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// The marshaller converts between this struct and its Handle whenever it crosses a P/Invoke
/// boundary, so every Jolt.PInvoke call below can take or return the struct directly.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SwingTwistConstraintSettings, SwingTwistConstraintSettings.Handle>))]
public readonly struct SwingTwistConstraintSettings : IDisposable, IInteropHandle<SwingTwistConstraintSettings.Handle, SwingTwistConstraintSettings>, INullable
{
    /// <summary>
    /// Returns whatever handle the native constructor yields without a zero check, so a caller that
    /// needs to detect failure can test IsNull on the result.
    /// </summary>
    public static SwingTwistConstraintSettings Create()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_Create();
    }

    public RTTI GetRTTI()
    {
        // The cast goes through the implicit BitCast operator further down, so the base view holds
        // the same native pointer and the call acts on this very object.
        return ((ConstraintSettings)this).GetRTTI();
    }

    /// <summary>
    /// The result is an untyped Ptr, and the caller decides which wrapper to view it as.
    /// </summary>
    public Ellatix.Pointers.Ptr CastTo(RTTI rtti)
    {
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// Instance overload, separate from the static parameterless Create, that builds a constraint
    /// for body1 and body2 through the TwoBodyConstraintSettings view of this handle.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }
    
    /// <summary>
    /// Each getter and setter below is one native round trip; nothing is cached on the managed
    /// side, because the struct holds only the handle.
    /// </summary>
    public ConstraintSpace GetSpace()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetSpace(this);
    }

    public void SetSpace(ConstraintSpace value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetSpace(this, value);
    }
    
    public float3 GetPosition1()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetPosition1(this);
    }

    public void SetPosition1(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetPosition1(this, value);
    }
    
    public float3 GetTwistAxis1()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetTwistAxis1(this);
    }

    public void SetTwistAxis1(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetTwistAxis1(this, value);
    }
    
    public float3 GetPlaneAxis1()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetPlaneAxis1(this);
    }

    public void SetPlaneAxis1(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetPlaneAxis1(this, value);
    }
    
    public float3 GetPosition2()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetPosition2(this);
    }

    public void SetPosition2(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetPosition2(this, value);
    }
    
    public float3 GetTwistAxis2()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetTwistAxis2(this);
    }

    public void SetTwistAxis2(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetTwistAxis2(this, value);
    }
    
    public float3 GetPlaneAxis2()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetPlaneAxis2(this);
    }

    public void SetPlaneAxis2(float3 value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetPlaneAxis2(this, value);
    }
    
    public SwingType GetSwingType()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetSwingType(this);
    }

    public void SetSwingType(SwingType value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetSwingType(this, value);
    }
    
    public float GetNormalHalfConeAngle()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetNormalHalfConeAngle(this);
    }

    public void SetNormalHalfConeAngle(float value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetNormalHalfConeAngle(this, value);
    }
    
    public float GetPlaneHalfConeAngle()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetPlaneHalfConeAngle(this);
    }

    public void SetPlaneHalfConeAngle(float value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetPlaneHalfConeAngle(this, value);
    }
    
    public float GetTwistMinAngle()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetTwistMinAngle(this);
    }

    public void SetTwistMinAngle(float value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetTwistMinAngle(this, value);
    }
    
    public float GetTwistMaxAngle()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetTwistMaxAngle(this);
    }

    public void SetTwistMaxAngle(float value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetTwistMaxAngle(this, value);
    }
    
    public float GetMaxFrictionTorque()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetMaxFrictionTorque(this);
    }

    public void SetMaxFrictionTorque(float value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetMaxFrictionTorque(this, value);
    }
    
    public MotorSettings GetSwingMotorSettings()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetSwingMotorSettings(this);
    }

    public void SetSwingMotorSettings(MotorSettings value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetSwingMotorSettings(this, value);
    }
    
    public MotorSettings GetTwistMotorSettings()
    {
        return Jolt.PInvoke.SwingTwistConstraintSettings_GetTwistMotorSettings(this);
    }

    public void SetTwistMotorSettings(MotorSettings value)
    {
        Jolt.PInvoke.SwingTwistConstraintSettings_SetTwistMotorSettings(this, value);
    }
    
    /// <summary>
    /// AddRef, Release and GetRefCount all forward to the ConstraintSettings view of the same
    /// pointer.
    /// </summary>
    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    public uint GetRefCount()
    {
        return ((ConstraintSettings)this).GetRefCount();
    }

    /// <summary>
    /// Unsafe.BitCast copies the struct's bits into the target type, which works because both
    /// wrappers hold just the pointer-sized handle; it throws NotSupportedException if the two
    /// sizes ever differ.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(SwingTwistConstraintSettings value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<SwingTwistConstraintSettings, TwoBodyConstraintSettings>(value);
    }

    /// <summary>
    /// Same reinterpretation as above; no native call is made and no new object is created, only a
    /// second view of the same pointer.
    /// </summary>
    public static implicit operator ConstraintSettings(SwingTwistConstraintSettings value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<SwingTwistConstraintSettings, ConstraintSettings>(value);
    }

    /// <summary>
    /// On a default or zero-handle instance Dispose returns without touching native code.
    /// </summary>
    public void Dispose()
    {
        if(IsNull()) { return; }
        // The readonly struct keeps its Pointer after Release, so IsNull still returns false on
        // this copy afterwards.
        Release();
    }

    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    public uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    public uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    public uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }

    /// <summary>
    /// Because the property is required, any construction with new must set Pointer, but
    /// default(SwingTwistConstraintSettings) still gives a zero handle, which IsNull reports.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // Only the address is compared with zero; nothing else about the native object is checked.
        return Pointer.Value == 0;
    }

    /// <summary>Creates a <see cref="Ellatix.JoltApi.SwingTwistConstraintSettings"/> from pointer <paramref name="ptr"/>.</summary>
    /// <param name="ptr">The pointer to create from.</param>
    /// <returns>The created <see cref="Ellatix.JoltApi.SwingTwistConstraintSettings"/>.</returns>
    public static unsafe implicit operator SwingTwistConstraintSettings(void* ptr)
    {
        // A null void* becomes a zero handle, so IsNull is true for it; no native call is made.
        return new JoltApi.SwingTwistConstraintSettings() { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Equality and hashing use only Value, so two handles compare equal exactly when they hold the
    /// same native address.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        public Handle(nint Value)
        {
            this.Value = Value;
        }
        public nint Value { readonly get; set; }
        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // For Value 4096 the builder yields "Handle { Value = 4096 }": the type name, " { ",
            // the member text from PrintMembers, a space because it returned true, then the
            // closing brace.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(nameof(SwingTwistConstraintSettings.Handle));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns true after appending so ToString knows to add the space before the closing
        /// brace.
        /// </summary>
        private readonly bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append(nameof(Value));
            builder.Append(" = ");
            builder.Append(Value.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(Handle left, Handle right)
        {
            // Defined through ==, which goes to Equals(Handle), so all three comparisons agree.
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(Handle left, Handle right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override readonly int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        /// <inheritdoc/>
        public override readonly bool Equals(object? obj)
        {
            return obj is Handle handle && Equals(handle);
        }

        /// <inheritdoc/>
        public readonly bool Equals(Handle other)
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.Equals(Value, other.Value);
        }

        /// <summary>
        /// With this single-value Deconstruct a positional pattern such as handle is (0) can match
        /// on the address.
        /// </summary>
        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
