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
/// Wrapper over the native settings base type; the Cone settings wrapper reinterprets its handle as
/// this one, so both share one pointer.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConstraintSettings, ConstraintSettings.Handle>))]
public readonly struct ConstraintSettings : IDisposable, IInteropHandle<ConstraintSettings.Handle, ConstraintSettings>, INullable
{
    /// <inheritdoc />
    public RTTI GetRTTI()
    {
        // Runtime type info from native code; use it, or CastTo, to find out the concrete settings
        // kind behind a base handle.
        return Jolt.PInvoke.ConstraintSettings_GetRTTI(this);
    }

    /// <inheritdoc />
    public unsafe Ptr CastTo(RTTI rtti)
    {
        // CastTo returns a raw pointer for the requested type, decided natively, with no managed
        // reference added.
        return Jolt.PInvoke.ConstraintSettings_CastTo(this, rtti);
    }

    /// <inheritdoc />
    public void SaveBinaryState(StreamOut stream)
    {
        // Writes these settings to the stream; RestoreFromBinaryState reads the same layout back.
        Jolt.PInvoke.ConstraintSettings_SaveBinaryState(this, stream);
    }

    /// <summary>
    ///     Restore constraint settings from binary state.
    /// </summary>
    /// <exception cref="JoltException"/>
    public static ConstraintSettings RestoreFromBinaryState(StreamIn stream) 
    {
        // A null result means the native restore failed; it is turned into an exception carrying
        // the last native error, so callers never receive a null handle.
        ConstraintSettings result = Jolt.PInvoke.ConstraintSettings_RestoreFromBinaryState(stream);
        if (result.IsNull())
        {
            throw global::Ellatix.JoltApi.JoltException.FromLastError();
        }
        
        return result;
    }

    /// <summary>
    /// Reinterprets as swing-twist settings on the native side; check GetRTTI first, since the
    /// result for another kind is decided natively.
    /// </summary>
    public SwingTwistConstraintSettings AsSwingTwistConstraintSettings()
    {
        return Jolt.PInvoke.ConstraintSettings_AsSwingTwistConstraintSettings(this);
    }

    /// <summary>
    ///     This constraint can be temporarily disabled by setting this property to false. The constructor will set this to true.
    ///     Do not add/remove constraints from a body while the physics system is running as this will internally change the list of constraints that a body points to and will cause a race condition.
    /// </summary>
    public bool GetEnabled()
    {
        return Jolt.PInvoke.ConstraintSettings_GetEnabled(this);
    }

    /// <inheritdoc cref="GetEnabled"/>
    public void SetEnabled(bool value)
    {
        Jolt.PInvoke.ConstraintSettings_SetEnabled(this, value);
    }

    /// <summary>
    /// Same meaning as Constraint.GetConstraintPriority; a constraint created from these settings
    /// starts with this value.
    /// </summary>
    public uint GetConstraintPriority()
    {
        return Jolt.PInvoke.ConstraintSettings_GetConstraintPriority(this);
    }
    
    /// <inheritdoc />
    public void SetConstraintPriority(uint value)
    {
        Jolt.PInvoke.ConstraintSettings_SetConstraintPriority(this, value);
    }

    /// <inheritdoc cref="SetNumVelocityStepsOverride"/>
    public uint GetNumVelocityStepsOverride()
    {
        return Jolt.PInvoke.ConstraintSettings_GetNumVelocityStepsOverride(this);
    }

    /// <inheritdoc />
    public void SetNumVelocityStepsOverride(uint value)
    {
        Jolt.PInvoke.ConstraintSettings_SetNumVelocityStepsOverride(this, value);
    }

    /// <inheritdoc cref="SetNumPositionStepsOverride"/>
    public uint GetNumPositionStepsOverride()
    {
        return Jolt.PInvoke.ConstraintSettings_GetNumPositionStepsOverride(this);
    }

    /// <inheritdoc />
    public void SetNumPositionStepsOverride(uint value)
    {
        Jolt.PInvoke.ConstraintSettings_SetNumPositionStepsOverride(this, value);
    }

    /// <summary>
    /// Debug drawing size copied into constraints created from these settings.
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return Jolt.PInvoke.ConstraintSettings_GetDrawConstraintSize(this);
    }

    /// <inheritdoc />
    public void SetDrawConstraintSize(float value)
    {
        Jolt.PInvoke.ConstraintSettings_SetDrawConstraintSize(this, value);
    }
    /// <summary>
    ///     User data value (can be used by the application for any purpose)
    /// </summary>
    public ulong GetUserData()
    {
        return Jolt.PInvoke.ConstraintSettings_GetUserData(this);
    }
    
    /// <inheritdoc cref="GetUserData"/>
    public void SetUserData(ulong value) 
    {
        Jolt.PInvoke.ConstraintSettings_SetUserData(this, value);
    }
    /// <inheritdoc />
    public void AddRef()
    {
        // Reference counting follows the same rules as Constraint: each AddRef needs a matching
        // Release.
        Jolt.PInvoke.ConstraintSettings_AddRef(this);
    }

    /// <inheritdoc />
    public void Release()
    {
        Jolt.PInvoke.ConstraintSettings_Release(this);
    }

    /// <inheritdoc />
    public uint GetRefCount()
    {
        return Jolt.PInvoke.ConstraintSettings_GetRefCount(this);
    }

    /// <summary>
    /// Releases the handle if it's valid.
    /// </summary>
    public void Dispose()
    {
        // Skips zero handles; two copies disposed separately release the native object twice.
        if (IsNull()) return;
        Release();
    }

    public required ConstraintSettings.Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a raw pointer without taking a reference.
    /// </summary>
    public static unsafe implicit operator global::Ellatix.JoltApi.ConstraintSettings(void* ptr) => new()
    {
        Pointer = new ConstraintSettings.Handle((nint) ptr),
    };

    /// <summary>
    /// Equality compares only the stored pointer value.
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

        public static bool operator !=(ConstraintSettings.Handle left, ConstraintSettings.Handle right) => !(left == right);

        public static bool operator ==(ConstraintSettings.Handle left, ConstraintSettings.Handle right) => left.Equals(right);

        /// <inheritdoc />
        public override readonly int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(this.Value);
        }

        /// <inheritdoc />
        public override readonly bool Equals([NotNullWhen(true)] object? obj)
        {
            return obj is ConstraintSettings.Handle other && Equals(other);
        }

        /// <inheritdoc />
        public readonly bool Equals(ConstraintSettings.Handle other) // IEquatable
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
