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

/// <summary>
/// Wrapper over a solver part that is created and destroyed directly, not reference counted.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PointConstraintPart, PointConstraintPart.Handle>))]
public readonly struct PointConstraintPart : IDisposable, IInteropHandle<PointConstraintPart.Handle, PointConstraintPart>, INullable
{
    public static PointConstraintPart Create()
        => Jolt.PInvoke.PointConstraintPart_Create();

    /// <summary>
    /// Calculate properties used during the functions below.
    /// < @param body1 Rigid body 1.
    /// < @param rotation1 Rotation from constraint space to world space for body 1.
    /// < @param r1 Vector from center of mass of body 1 to constraint position.
    /// < @param body2 Rigid body 2.
    /// < @param rotation2 Rotation from constraint space to world space for body 2.
    /// < @param r2 Vector from center of mass of body 2 to constraint position.
    /// </summary>
    public void CalculateConstraintProperties(Body body1, in float4x4 rotation1, float3 r1, Body body2, in float4x4 rotation2, float3 r2)
        => Jolt.PInvoke.PointConstraintPart_CalculateConstraintProperties(this, body1, in rotation1, r1, body2, in rotation2, r2);

    /// <summary>
    /// Deactivate this constraint.
    /// </summary>
    public void Deactivate()
        => Jolt.PInvoke.PointConstraintPart_Deactivate(this);

    /// <summary>
    /// Check if constraint is active.
    /// </summary>
    public bool IsActive()
        => (bool)Jolt.PInvoke.PointConstraintPart_IsActive(this);

    /// <summary>
    /// Scales the impulse kept from the previous step by warmStartImpulseRatio and applies it
    /// again.
    /// </summary>
    public void WarmStart(Body body1, Body body2, float warmStartImpulseRatio)
        => Jolt.PInvoke.PointConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);

    /// <summary>
    /// Iteratively update the velocity constraint. Makes 1 iteration, applies clamping if necessary.
    /// </summary>
    public bool SolveVelocityConstraint(Body body1, Body body2)
        => (bool)Jolt.PInvoke.PointConstraintPart_SolveVelocityConstraint(this, body1, body2);

    /// <summary>
    /// Iteratively update the position constraint. Makes 1 iteration, applies clamping if necessary.
    /// </summary>
    public bool SolvePositionConstraint(Body body1, Body body2, float baumgarte)
        => (bool)Jolt.PInvoke.PointConstraintPart_SolvePositionConstraint(this, body1, body2, baumgarte);

    /// <summary>
    /// The value is accumulated across SolveVelocityConstraint iterations.
    /// </summary>
    public float3 GetTotalLambda()
        => Jolt.PInvoke.PointConstraintPart_GetTotalLambda(this);

    /// <summary>
    /// Unlike the other wrappers, Dispose destroys the native object without checking for null, so
    /// it must be called exactly once and only on a handle returned by Create.
    /// </summary>
    public void Dispose()
        => Jolt.PInvoke.PointConstraintPart_Destroy(this);

    public required PointConstraintPart.Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;
    
    public static unsafe implicit operator PointConstraintPart(void* ptr)
        => new() { Pointer = new PointConstraintPart.Handle((nint)ptr) };
    
    public struct Handle(nint Value)
        : IEquatable<PointConstraintPart.Handle>
    {
        public nint Value { get; set; } = Value;

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        
        public override string ToString()
        {
            StringBuilder tmpStringBuilder = new StringBuilder();
            tmpStringBuilder.Append("Handle");
            tmpStringBuilder.Append(" { ");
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
