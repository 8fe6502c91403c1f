/*
 * Wraps a native pulley constraint in a pointer-sized handle. The length limits and readings call
 * the native side directly. Solver, island, drawing, body and settings members bit-cast the handle
 * to Constraint or TwoBodyConstraint and call that wrapper. The reference count is shared across
 * every view of the same address: AddRef, Release and GetRefCount all forward to Constraint, and
 * Dispose releases once on a non-null handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// A pulley constraint.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PulleyConstraint, PulleyConstraint.Handle>))]
public readonly unsafe struct PulleyConstraint
    : IDisposable,
        INullable,
        IInteropHandle<PulleyConstraint.Handle, PulleyConstraint>
{
    /// <summary>
    /// Builds the constraint from two bodies and a settings handle. Settings and bodies pass as
    /// their handles through the native marshaller. The settings object stays owned by the caller
    /// and can be disposed separately.
    /// </summary>
    public static PulleyConstraint Create(Body body1, Body body2, PulleyConstraintSettings settings) => Jolt.PInvoke.PulleyConstraint_Create(body1, body2, settings);

    public ConstraintSubType GetSubType()
    {
        // Unsafe.BitCast keeps the same address, so the Constraint wrapper acts on this object. It
        // throws if the struct sizes differ.
        return ((Constraint)this).GetSubType();
    }

    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    /// <summary>
    /// Solver entry points taking a time step: setup, warm start and the velocity and position
    /// solves forward to the base Constraint wrapper unchanged.
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime)
    {
        ((Constraint)this).SetupVelocityConstraint(deltaTime);
    }

    public void ResetWarmStart()
    {
        ((Constraint)this).ResetWarmStart();
    }

    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    /// <summary>
    /// The bool returned by the native solve passes through as is, in both the velocity and the
    /// position solve.
    /// </summary>
    public bool SolveVelocityConstraint(float deltaTime)
    {
        return ((Constraint)this).SolveVelocityConstraint(deltaTime);
    }

    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        return ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    public void DrawConstraint(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraint(renderer);
    }

    public ConstraintSettings GetConstraintSettings()
    {
        return ((Constraint)this).GetConstraintSettings();
    }

    /// <summary>
    /// The constraint-to-body matrices are reached through the TwoBodyConstraint view rather than
    /// Constraint, since they belong to the two-body level.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();
    }

    public float4x4 GetConstraintToBody2Matrix()
    {
        return ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();
    }

    /// <summary>
    /// Sets both bounds in one native call. The getters below read each bound back separately.
    /// </summary>
    public void SetLength(float minLength, float maxLength) => Jolt.PInvoke.PulleyConstraint_SetLength(this, minLength, maxLength);
    public float GetMinLength() => Jolt.PInvoke.PulleyConstraint_GetMinLength(this);
    public float GetMaxLength() => Jolt.PInvoke.PulleyConstraint_GetMaxLength(this);
    /// <summary>
    /// The current length is read from the native object on each call; nothing is cached in this
    /// struct.
    /// </summary>
    public float GetCurrentLength() => Jolt.PInvoke.PulleyConstraint_GetCurrentLength(this);
    /// <summary>
    /// Returns the accumulated position lambda as kept by the native solver. The handle itself
    /// holds no solver state.
    /// </summary>
    public float GetTotalLambdaPosition() => Jolt.PInvoke.PulleyConstraint_GetTotalLambdaPosition(this);

    public void AddRef()
    {
        ((Constraint)this).AddRef();
    }

    public void Release()
    {
        ((Constraint)this).Release();
    }

    public uint GetRefCount()
    {
        return ((Constraint)this).GetRefCount();
    }

    public static implicit operator TwoBodyConstraint(PulleyConstraint value)
    {
        return Unsafe.BitCast<PulleyConstraint, TwoBodyConstraint>(value);
    }

    public static implicit operator Constraint(PulleyConstraint value)
    {
        return Unsafe.BitCast<PulleyConstraint, Constraint>(value);
    }

    /// <summary>
    /// A zero address makes Dispose a no-op. Otherwise exactly one Release is sent per call.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public Body GetBody1()
    {
        // Returns a Body handle wrapping the native address. No reference counting happens in this
        // wrapper.
        return ((TwoBodyConstraint)this).GetBody1();
    }

    public Body GetBody2()
    {
        return ((TwoBodyConstraint)this).GetBody2();
    }

    public ConstraintType GetConstraintType()
    {
        return ((Constraint)this).GetConstraintType();
    }

    public uint GetConstraintPriority()
    {
        return ((Constraint)this).GetConstraintPriority();
    }

    public void SetConstraintPriority(uint priority)
    {
        ((Constraint)this).SetConstraintPriority(priority);
    }

    public void SetNumVelocityStepsOverride(uint n)
    {
        ((Constraint)this).SetNumVelocityStepsOverride(n);
    }

    public uint GetNumVelocityStepsOverride()
    {
        return ((Constraint)this).GetNumVelocityStepsOverride();
    }

    public void SetNumPositionStepsOverride(uint n)
    {
        ((Constraint)this).SetNumPositionStepsOverride(n);
    }

    public uint GetNumPositionStepsOverride()
    {
        return ((Constraint)this).GetNumPositionStepsOverride();
    }

    public void SetEnabled(bool enabled)
    {
        ((Constraint)this).SetEnabled(enabled);
    }

    public bool GetEnabled()
    {
        return ((Constraint)this).GetEnabled();
    }

    public ulong GetUserData()
    {
        return ((Constraint)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((Constraint)this).SetUserData(userData);
    }

    public bool IsActive()
    {
        return ((Constraint)this).IsActive();
    }

    /// <summary>
    /// Forwards the index, island builder and body manager to the base wrapper for island building.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager)
    {
        ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    public uint BuildIslandSplits(LargeIslandSplitter splitter)
    {
        return ((Constraint)this).BuildIslandSplits(splitter);
    }

    public void DrawConstraintLimits(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintLimits(renderer);
    }

    public void DrawConstraintReferenceFrame(DebugRenderer renderer)
    {
        ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    }

    public float GetDrawConstraintSize()
    {
        return ((Constraint)this).GetDrawConstraintSize();
    }

    public void SetDrawConstraintSize(float size)
    {
        ((Constraint)this).SetDrawConstraintSize(size);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Converting from a raw pointer skips AddRef, so the pointer's existing owner keeps its
    /// reference.
    /// </summary>
    public static implicit operator PulleyConstraint(void* ptr) { return new() { Pointer = new((nint)ptr) }; }

    /// <summary>
    /// Record struct: equality compares the wrapped address value.
    /// </summary>
    public record struct Handle(nint Value);
}
