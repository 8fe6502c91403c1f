using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Solver helper holding a single gear row; owned outright and destroyed rather than reference
/// counted.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GearConstraintPart, GearConstraintPart.Handle>))]
public readonly unsafe struct GearConstraintPart : IDisposable, IInteropHandle<GearConstraintPart.Handle, GearConstraintPart>, INullable
{
    /// <summary>
    /// Allocates native memory that only Dispose frees.
    /// </summary>
    public static GearConstraintPart Create()
    {
        return Jolt.PInvoke.GearConstraintPart_Create();
    }

    /// <summary>
    /// Calculate properties used during the functions below.
    /// @see: GearConstraint::CalculateConstraintProperties
    /// </summary>
    public void CalculateConstraintProperties(Body body1, float3 worldSpaceHingeAxis1, Body body2, float3 worldSpaceHingeAxis2, float ratio)
    {
        // Must run before WarmStart and the solve calls in a step, since those use the values
        // computed here; pass the same axes and ratio to the velocity solve.
        Jolt.PInvoke.GearConstraintPart_CalculateConstraintProperties(this, body1, worldSpaceHingeAxis1, body2, worldSpaceHingeAxis2, ratio);
    }

    /// <summary>
    /// Deactivate this constraint.
    /// </summary>
    public void Deactivate()
    {
        // Marks the part inactive so later solve calls apply no impulse until properties are
        // recalculated.
        Jolt.PInvoke.GearConstraintPart_Deactivate(this);
    }

    public bool IsActive()
    {
        // The native call returns a narrow boolean that is cast to bool here.
        return (bool)Jolt.PInvoke.GearConstraintPart_IsActive(this);
    }

    /// <summary>
    /// Warm starting: Apply previous frame impulse.
    /// </summary>
    public void WarmStart(Body body1, Body body2, float warmStartImpulseRatio)
    {
        // A ratio of 0 drops the previous impulse and 1 applies it in full.
        Jolt.PInvoke.GearConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);
    }

    /// <summary>
    /// Solve velocity constraint.
    /// </summary>
    /// <returns>True if the lambda impulse was different from 0.</returns>
    public bool SolveVelocityConstraint(Body body1, float3 worldSpaceHingeAxis1, Body body2, float3 worldSpaceHingeAxis2, float ratio)
    {
        // Arguments must match the ones given to CalculateConstraintProperties for this step.
        return (bool)Jolt.PInvoke.GearConstraintPart_SolveVelocityConstraint(this, body1, worldSpaceHingeAxis1, body2, worldSpaceHingeAxis2, ratio);
    }

    /// <summary>
    /// Virtual function to allow the constraint to report its impulses, mostly used for debugging.
    /// </summary>
    public float GetTotalLambda() => Jolt.PInvoke.GearConstraintPart_GetTotalLambda(this);

    /// <summary>
    /// Solve position constraint.
    /// </summary>
    /// <param name="c">delta rotation error to reach zero error</param>
    /// <returns>True if the c was different from 0.</returns>
    public bool SolvePositionConstraint(Body body1, Body body2, float c, float baumgarte)
    {
        // A c of zero means no correction, and the call returns false.
        return (bool)Jolt.PInvoke.GearConstraintPart_SolvePositionConstraint(this, body1, body2, c, baumgarte);
    }
    
    public void Dispose()
    {
        // No null check guards this, so a default struct still reaches native destroy.
        Jolt.PInvoke.GearConstraintPart_Destroy(this);
    }
    
    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer means no native part is attached.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Equality and hashing use only the pointer value.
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
    public static implicit operator GearConstraintPart(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
