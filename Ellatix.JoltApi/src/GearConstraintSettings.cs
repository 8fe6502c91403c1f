using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Reference-counted native settings; struct copies share one reference, so AddRef for each extra
/// owner.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GearConstraintSettings, GearConstraintSettings.Handle>))]
public readonly unsafe struct GearConstraintSettings : IDisposable, IInteropHandle<GearConstraintSettings.Handle, GearConstraintSettings>, INullable
{
    /// <summary>
    /// The new settings start with whatever reference the native side gives them; release it
    /// through Dispose.
    /// </summary>
    public static GearConstraintSettings Create()
    {
        return Jolt.PInvoke.GearConstraintSettings_Create();
    }

    /// <summary>
    /// Get runtime type information.
    /// </summary>
    public RTTI GetRTTI()
    {
        // Runs through the base wrapper by reinterpreting this struct's bits.
        return ((ConstraintSettings)this).GetRTTI();
    }

    /// <summary>
    /// Check if inPtr is of inRTTI type, if not try to cast you can use this function to do a dynamic_cast from
    /// SerializableObject to RTTI. Example: inPtr->CastTo(RTTI(&need_type_info))
    /// </summary>
    public Ptr CastTo(RTTI rtti)
    {
        // Returns a null pointer when the object is not of the requested type.
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    /// <summary>
    /// Save state of this constraint setting.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// Create an instance of this constraint
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        // Same name as the static Create, but this instance overload builds a constraint from
        // these settings.
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// This constraint will attempt to keep the rotation of body 1 and 2 so that: world space angle 1 / world space
    /// angle 2 = ratio. The ratio can be calculated from the number of teeth. The number of teeth needs to be defined
    /// as the number of teeth of the two gears that are meshing (at the point where the gears are connected).
    /// For example suppose you have a gear with 23 teeth connected to a gear with 7 teeth, then define:
    /// mNumTeethGear1 = 23, mNumTeethGear2 = -7.
    /// @see ConstraintSettings::mSpace for the definition of mHingeAxis1, mHingeAxis2.
    /// </summary>
    public void SetRatio(int numTeethGear1, int numTeethGear2)
    {
        // The second gear is given a negative tooth count when the gears mesh, so they turn in
        // opposite directions: 23 and -7 give a ratio of about -3.29.
        Jolt.PInvoke.GearConstraintSettings_SetRatio(this, numTeethGear1, numTeethGear2);
    }

    public ConstraintSpace GetSpace()
    {
        // Tells whether the hinge axes are read in world space or in each body's local space.
        return Jolt.PInvoke.GearConstraintSettings_GetSpace(this);
    }

    public void SetSpace(ConstraintSpace value)
    {
        // Set the space before the axes, because the axes are read in whichever space is set.
        Jolt.PInvoke.GearConstraintSettings_SetSpace(this, value);
    }

    /// <summary>
    /// Hinge axis of body 1 that forms the gear hinge together with mHingeAxis2
    /// </summary>
    public float3 GetHingeAxis1()
    {
        return Jolt.PInvoke.GearConstraintSettings_GetHingeAxis1(this);
    }

    /// <summary>
    /// Hinge axis of body 1 that forms the gear hinge together with mHingeAxis2
    /// </summary>
    public void SetHingeAxis1(float3 value)
    {
        Jolt.PInvoke.GearConstraintSettings_SetHingeAxis1(this, value);
    }

    /// <summary>
    /// Hinge axis of body 2 that forms the gear hinge together with mHingeAxis1
    /// </summary>
    public float3 GetHingeAxis2()
    {
        return Jolt.PInvoke.GearConstraintSettings_GetHingeAxis2(this);
    }

    /// <summary>
    /// Hinge axis of body 2 that forms the gear hinge together with mHingeAxis1
    /// </summary>
    public void SetHingeAxis2(float3 value)
    {
        Jolt.PInvoke.GearConstraintSettings_SetHingeAxis2(this, value);
    }

    /// <summary>
    /// Ratio of teeth gear 1 / teeth gear 2 (should be a positive number)
    /// </summary>
    public float GetRatio()
    {
        return Jolt.PInvoke.GearConstraintSettings_GetRatio(this);
    }

    /// <summary>
    /// Ratio of teeth gear 1 / teeth gear 2 (should be a positive number)
    /// </summary>
    public void SetRatio(float value)
    {
        // Overwrites any ratio set from tooth counts; the two setters store the same value.
        Jolt.PInvoke.GearConstraintSettings_SetRatio_2(this, value);
    }

    /// <summary>
    /// Every AddRef must be balanced by one Release or Dispose.
    /// </summary>
    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    /// <summary>
    /// Releasing the last reference frees the native settings; other copies then dangle.
    /// </summary>
    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    public uint GetRefCount()
    {
        return ((ConstraintSettings)this).GetRefCount();
    }
    
    // Upcasting.
    public static implicit operator TwoBodyConstraintSettings(GearConstraintSettings value) => Unsafe.BitCast<GearConstraintSettings, TwoBodyConstraintSettings>(value);
    /// <summary>
    /// Upcasts are bit casts, valid only because all these handle structs hold just the pointer.
    /// </summary>
    public static implicit operator ConstraintSettings(GearConstraintSettings value) => Unsafe.BitCast<GearConstraintSettings, ConstraintSettings>(value);

    /// <summary>
    /// Dispose drops one reference; it does nothing for a null handle and frees only when the count
    /// reaches zero.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
        
        Release();
    }

    /// <summary>
    /// Properties common to all constraints:
    /// If constraint is enabled.
    /// </summary>
    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    /// <summary>
    /// Properties common to all constraints:
    /// If constraint is enabled.
    /// </summary>
    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    /// <summary>
    /// Units solver steps: Priority of constraint setup, lower number means setup first.
    /// </summary>
    public uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    /// <summary>
    /// Units solver steps: Priority of constraint setup, lower number means setup first.
    /// </summary>
    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    /// <summary>
    /// Allows overriding the number of velocity solver steps per constraint. Can increase/decrease the accuracy of the constraint. Set to non-zero value to override the default number of velocity steps in PhysicsSystem.
    /// </summary>
    public uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    /// <summary>
    /// Allows overriding the number of velocity solver steps per constraint. Can increase/decrease the accuracy of the constraint. Set to non-zero value to override the default number of velocity steps in PhysicsSystem.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    /// <summary>
    /// Allows overriding the number of position solver steps per constraint.Can increase/decrease the accuracy of the constraint.Set to non - zero value to override the default number of position steps in PhysicsSystem.
    /// </summary>
    public uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    /// <summary>
    /// Allows overriding the number of position solver steps per constraint.Can increase/decrease the accuracy of the constraint.Set to non - zero value to override the default number of position steps in PhysicsSystem.
    /// </summary>
    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    /// <summary>
    /// For debugging, allows scaling the debug draw (used by all constraints)
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    /// <summary>
    /// For debugging, allows scaling the debug draw (used by all constraints)
    /// </summary>
    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    /// <summary>
    /// Constraints don't normally get a user data pointer, this is a feature for the user to store data in.
    /// </summary>
    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    /// <summary>
    /// Constraints don't normally get a user data pointer, this is a feature for the user to store data in.
    /// </summary>
    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }
    
    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer means no native settings are attached.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Handle equality compares only the pointer.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
        
        public override string ToString() =>
            $"{nameof(Handle)} {{ {nameof(Value)} = {Value.ToString()} }}";
        
        /// <summary>
        /// Compares two values to determine inequality.
        /// </summary>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <summary>
        /// Compares two values to determine equality.
        /// </summary>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);
        
        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        public override bool Equals(object? obj)
        {
            return obj is Handle other && Equals(other);
        }

        public bool Equals(Handle other)
        {
            return Value == other.Value;
        }
        
        /// <summary>
        /// Deconstructs the handle into its raw pointer value.
        /// </summary>
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    /// <summary>
    /// Implicit conversion from a raw pointer.
    /// </summary>
    public static implicit operator GearConstraintSettings(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
