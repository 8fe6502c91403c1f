/*
 * Wraps a native point constraint that joins two bodies at a single point. The attachment points
 * and the accumulated position lambda are read and written through direct native calls. Solver
 * steps, enabling, priorities, user data and drawing reinterpret the handle as Constraint, and
 * body and matrix access use TwoBodyConstraint. Every copy shares one native object and its
 * reference count, and Dispose releases one reference unless the handle is zero.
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
[NativeMarshalling(typeof(InteropHandleMarshaller<PointConstraint, PointConstraint.Handle>))]
public readonly struct PointConstraint : IDisposable, IInteropHandle<PointConstraint.Handle, PointConstraint>, INullable
{
    /// <summary>
    /// Returns whatever handle the native call gives back without checking it, so callers should
    /// test IsNull before use.
    /// </summary>
    public static PointConstraint Create(Body body1, Body body2, PointConstraintSettings settings)
        => Jolt.PInvoke.PointConstraint_Create(body1, body2, settings);

    public ConstraintSubType GetSubType()
        => ((Constraint)this).GetSubType();

    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
        => ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);

    /// <summary>
    /// The solver entry points below forward their time step and factors unchanged to the shared
    /// Constraint implementation, and their bool results are passed through as the native side
    /// reports them.
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime)
        => ((Constraint)this).SetupVelocityConstraint(deltaTime);

    public void ResetWarmStart()
        => ((Constraint)this).ResetWarmStart();

    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
        => ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);

    public bool SolveVelocityConstraint(float deltaTime)
        => ((Constraint)this).SolveVelocityConstraint(deltaTime);

    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
        => ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);

    public void DrawConstraint(DebugRenderer renderer)
        => ((Constraint)this).DrawConstraint(renderer);

    public ConstraintSettings GetConstraintSettings()
        => ((Constraint)this).GetConstraintSettings();

    /// <summary>
    /// The space argument selects the frame in which point1 is given. GetLocalSpacePoint1 reads it
    /// back in body-local form, so values set in another space need not come back identical.
    /// </summary>
    public void SetPoint1(ConstraintSpace space, float3 point1)
        => Jolt.PInvoke.PointConstraint_SetPoint1(this, space, point1);

    /// <summary>
    /// Works the same way as SetPoint1 but for the second body's attachment point.
    /// </summary>
    public void SetPoint2(ConstraintSpace space, float3 point2)
        => Jolt.PInvoke.PointConstraint_SetPoint2(this, space, point2);

    public float3 GetLocalSpacePoint1()
        => Jolt.PInvoke.PointConstraint_GetLocalSpacePoint1(this);

    public float3 GetLocalSpacePoint2()
        => Jolt.PInvoke.PointConstraint_GetLocalSpacePoint2(this);

    /// <summary>
    /// These matrices belong to two-body constraints, so these calls go through the
    /// TwoBodyConstraint view instead of Constraint.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix()
        => ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();

    public float4x4 GetConstraintToBody2Matrix()
        => ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();

    /// <summary>
    /// Returns one accumulated lambda component per axis from the native position solve.
    /// </summary>
    public float3 GetTotalLambdaPosition()
        => Jolt.PInvoke.PointConstraint_GetTotalLambdaPosition(this);

    public void AddRef()
        => ((Constraint)this).AddRef();

    public void Release()
        => ((Constraint)this).Release();

    public uint GetRefCount()
        => ((Constraint)this).GetRefCount();

    /// <summary>
    /// This conversion and the one to Constraint both rely on Unsafe.BitCast over structs that hold
    /// only a handle of the same size, and every forwarding member depends on them.
    /// </summary>
    public static implicit operator TwoBodyConstraint(PointConstraint value)
        => Unsafe.BitCast<PointConstraint, TwoBodyConstraint>(value);

    public static implicit operator Constraint(PointConstraint value)
        => Unsafe.BitCast<PointConstraint, Constraint>(value);

    /// <summary>
    /// Releases one shared reference per call on a non-null copy, so dispose once for each
    /// reference owned.
    /// </summary>
    public void Dispose()
    {
        // A zero handle skips Release, so disposing default(PointConstraint) does nothing.
        if (IsNull()) return;
        Release();
    }

    /// <summary>
    /// Gives back the body handles held on the native side, wrapped as Body values.
    /// </summary>
    public Body GetBody1()
        => ((TwoBodyConstraint)this).GetBody1();

    public Body GetBody2()
        => ((TwoBodyConstraint)this).GetBody2();

    public ConstraintType GetConstraintType()
        => ((Constraint)this).GetConstraintType();

    public uint GetConstraintPriority()
        => ((Constraint)this).GetConstraintPriority();

    public void SetConstraintPriority(uint priority)
        => ((Constraint)this).SetConstraintPriority(priority);

    public void SetNumVelocityStepsOverride(uint n)
        => ((Constraint)this).SetNumVelocityStepsOverride(n);

    public uint GetNumVelocityStepsOverride()
        => ((Constraint)this).GetNumVelocityStepsOverride();

    public void SetNumPositionStepsOverride(uint n)
        => ((Constraint)this).SetNumPositionStepsOverride(n);

    public uint GetNumPositionStepsOverride()
        => ((Constraint)this).GetNumPositionStepsOverride();

    public void SetEnabled(bool enabled)
        => ((Constraint)this).SetEnabled(enabled);

    public bool GetEnabled()
        => ((Constraint)this).GetEnabled();

    public ulong GetUserData()
        => ((Constraint)this).GetUserData();

    public void SetUserData(ulong userData)
        => ((Constraint)this).SetUserData(userData);

    public bool IsActive()
        => ((Constraint)this).IsActive();

    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
        => ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);

    public uint BuildIslandSplits(LargeIslandSplitter splitter)
        => ((Constraint)this).BuildIslandSplits(splitter);

    public void DrawConstraintLimits(DebugRenderer renderer)
        => ((Constraint)this).DrawConstraintLimits(renderer);

    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
        => ((Constraint)this).DrawConstraintReferenceFrame(renderer);

    public float GetDrawConstraintSize()
        => ((Constraint)this).GetDrawConstraintSize();

    public void SetDrawConstraintSize(float size)
        => ((Constraint)this).SetDrawConstraintSize(size);

    /// <summary>
    /// The handle is the only state, is set once at initialisation, and is zero for
    /// default(PointConstraint).
    /// </summary>
    public required PointConstraint.Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;
    
    /// <summary>
    /// Wraps a raw address without taking a reference, so ownership stays wherever it already was.
    /// </summary>
    public static unsafe implicit operator PointConstraint(void* ptr)
        => new() { Pointer = new PointConstraint.Handle((nint)ptr) };
    
    /// <summary>
    /// Compares, hashes and deconstructs on Value alone, matching the behaviour of a positional
    /// record struct.
    /// </summary>
    public struct Handle(nint Value)
        : IEquatable<PointConstraint.Handle>
    {
        public nint Value { get; set; } = Value;

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        
        /// <summary>
        /// For a Value of 7 this yields "Handle { Value = 7 }", because PrintMembers always returns
        /// true and the trailing space is therefore always added.
        /// </summary>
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
