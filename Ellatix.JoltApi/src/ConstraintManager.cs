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
/// Wrapper over a native constraint manager; it has no Dispose or reference counting, so its
/// lifetime belongs to the native side.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConstraintManager, ConstraintManager.Handle>))]
public readonly struct ConstraintManager : IInteropHandle<ConstraintManager.Handle, ConstraintManager>, INullable
{
    /// <inheritdoc />
    public required ConstraintManager.Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator global::Ellatix.JoltApi.ConstraintManager(void* ptr) => new()
    {
        Pointer = new ConstraintManager.Handle((nint) ptr),
    };

    /// <summary>
    ///     Register constraints to be used during the next simulation step. This is useful when you have the list of constraints available already at the beginning of the step.
    ///     @param inConstraints The constraints to register.
    ///     @param inNumber Number of constraints.
    /// </summary>
    public unsafe void Add(Ellatix.Pointers.Ptr<Constraint> constraints, int number)
    {
        // The pointer must address at least number contiguous Constraint handles; the native side
        // reads exactly that many.
        Jolt.PInvoke.ConstraintManager_Add(this, (Constraint*) constraints, number);
    }

    /// <summary>
    ///     Remove constraints.
    ///     @param inConstraint The constraints to remove.
    ///     @param inNumber Number of constraints.
    /// </summary>
    public unsafe void Remove(Ellatix.Pointers.Ptr<Constraint> constraint, int number)
    {
        // Same layout as Add: number handles read from the pointer.
        Jolt.PInvoke.ConstraintManager_Remove(this, (Constraint*) constraint, number);
    }

    /// <summary>
    ///     Get all registered constraints
    /// </summary>
    public NativeArray<Constraint> GetConstraints()
    {
        // The array wraps native memory returned by the call; it is valid only while the manager's
        // list is not changed.
        return new(Jolt.PInvoke.ConstraintManager_GetConstraints(this));
    }

    /// <summary>
    /// Count of registered constraints, the upper bound for index ranges passed to
    /// GetActiveConstraints.
    /// </summary>
    public uint GetNumConstraints()
    {
        return Jolt.PInvoke.ConstraintManager_GetNumConstraints(this);
    }

    /// <summary>
    ///     Get total number of constraints registered at the time of querying, constraints can be queried via GetConstraints()[inFirstConstraint .. inFirstConstraint + outActiveConstraints - 1]
    ///     @param inStartConstraintIdx First constraint to process.
    ///     @param inEndConstraintIdx Last constraint to process (exclusive).
    ///     @param outActiveConstraints Indices of constraints that are active and can be solved.
    ///     @param outNumActiveConstraints Number of constraints that were added to outActiveConstraints.
    ///     GetConstraints()[outActiveConstraints[i]] = active constraint. Of this list, elements [0, outNumActiveConstraints> will be active, elements [outNumActiveConstraints, inEndConstraintIdx - inStartConstraintIdx> will be indices of inactive constraints.
    /// </summary>
    public unsafe void GetActiveConstraints(uint startConstraintIdx, uint endConstraintIdx, Ellatix.Pointers.Ptr<Constraint> activeConstraints, out uint numActiveConstraints)
    {
        // The output buffer needs room for endConstraintIdx - startConstraintIdx entries, e.g. 40
        // for the range 10..50; numActiveConstraints tells how many of them are active.
        Jolt.PInvoke.ConstraintManager_GetActiveConstraints(this, startConstraintIdx, endConstraintIdx, (Constraint*) activeConstraints, out numActiveConstraints);
    }

    /// <summary>
    /// The static solver helpers work on the active list and count produced by
    /// GetActiveConstraints; pass the same buffer here.
    /// </summary>
    public static unsafe void BuildIslands(Ellatix.Pointers.Ptr<Constraint> activeConstraints, uint numActiveConstraints, IslandBuilder builder, BodyManager bodyManager)
    {
        Jolt.PInvoke.ConstraintManager_BuildIslands((Constraint*) activeConstraints, numActiveConstraints, builder, bodyManager);
    }

    /// <summary>
    /// Begin and end are pointers into an index array and mark a half-open range [begin, end); an
    /// empty range has begin == end.
    /// </summary>
    public static unsafe void SortConstraints(Ellatix.Pointers.Ptr<Constraint> activeConstraints, Ellatix.Pointers.Ptr<uint> constraintIdxBegin, Ellatix.Pointers.Ptr<uint> constraintIdxEnd)
    {
        Jolt.PInvoke.ConstraintManager_SortConstraints((Constraint*) activeConstraints, (uint*) constraintIdxBegin, (uint*) constraintIdxEnd);
    }

    /// <summary>
    /// Must run before the solve calls of a step, since the velocity solve relies on values cached
    /// here.
    /// </summary>
    public static unsafe void SetupVelocityConstraints(Ellatix.Pointers.Ptr<Constraint> activeConstraints, uint numActiveConstraints, float deltaTime)
    {
        Jolt.PInvoke.ConstraintManager_SetupVelocityConstraints((Constraint*) activeConstraints, numActiveConstraints, deltaTime);
    }

    /// <summary>
    /// Returns true if any constraint in the range applied an impulse.
    /// </summary>
    public static unsafe bool SolveVelocityConstraints(Ellatix.Pointers.Ptr<Constraint> activeConstraints, Ellatix.Pointers.Ptr<uint> constraintIdxBegin, Ellatix.Pointers.Ptr<uint> constraintIdxEnd, float deltaTime)
    {
        return Jolt.PInvoke.ConstraintManager_SolveVelocityConstraints((Constraint*) activeConstraints, (uint*) constraintIdxBegin, (uint*) constraintIdxEnd, deltaTime);
    }

    /// <summary>
    /// Returns true if every position error in the range is within tolerance. baumgarte scales
    /// position correction, so 0 applies none.
    /// </summary>
    public static unsafe bool SolvePositionConstraints(Ellatix.Pointers.Ptr<Constraint> activeConstraints, Ellatix.Pointers.Ptr<uint> constraintIdxBegin, Ellatix.Pointers.Ptr<uint> constraintIdxEnd, float deltaTime, float baumgarte)
    {
        return Jolt.PInvoke.ConstraintManager_SolvePositionConstraints((Constraint*) activeConstraints , (uint*) constraintIdxBegin , (uint*) constraintIdxEnd, deltaTime, baumgarte);
    }

    /// <summary>
    /// Debug drawing only; it does not change simulation state.
    /// </summary>
    public void DrawConstraints(DebugRenderer renderer) 
    {
        Jolt.PInvoke.ConstraintManager_DrawConstraints(this, renderer);
    }

    public void DrawConstraintLimits(DebugRenderer renderer) 
    {
        Jolt.PInvoke.ConstraintManager_DrawConstraintLimits(this, renderer);
    }

    public void DrawConstraintReferenceFrame(DebugRenderer renderer) 
    {
        Jolt.PInvoke.ConstraintManager_DrawConstraintReferenceFrame(this, renderer);
    }

    /// <summary>
    /// Lock and Unlock come in pairs; every LockAllConstraints needs a later UnlockAllConstraints.
    /// </summary>
    public void LockAllConstraints() 
    {
        Jolt.PInvoke.ConstraintManager_LockAllConstraints(this);
    }

    public void UnlockAllConstraints() 
    {
        Jolt.PInvoke.ConstraintManager_UnlockAllConstraints(this);
    }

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

        public static bool operator !=(ConstraintManager.Handle left, ConstraintManager.Handle right) => !(left == right);

        public static bool operator ==(ConstraintManager.Handle left, ConstraintManager.Handle right) => left.Equals(right);

        /// <inheritdoc />
        public override readonly int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(this.Value);
        }

        /// <inheritdoc />
        public override readonly bool Equals([NotNullWhen(true)] object? obj)
        {
            return obj is ConstraintManager.Handle other && Equals(other);
        }

        /// <inheritdoc />
        public readonly bool Equals(ConstraintManager.Handle other) // IEquatable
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
