/*
 * Wraps a native two-body constraint as a pointer-sized handle. The body getters and the
 * constraint-to-body matrix getters call native functions for this type directly. The other
 * members reinterpret the handle as a Constraint and forward to it, so both views share one native
 * object and its reference count. Disposal releases one reference and skips a null handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TwoBodyConstraint, TwoBodyConstraint.Handle>))]
public readonly struct TwoBodyConstraint : IDisposable, IInteropHandle<TwoBodyConstraint.Handle, TwoBodyConstraint>, INullable
{
    public required Handle Pointer { get; init; }

    public ConstraintType GetConstraintType() => ((Constraint)this).GetConstraintType();
    public bool IsActive() => ((Constraint)this).IsActive();
    public void DrawConstraintReferenceFrame(DebugRenderer renderer) => ((Constraint)this).DrawConstraintReferenceFrame(renderer);
    public Body GetBody1() => PInvoke.TwoBodyConstraint_GetBody1(this);
    public Body GetBody2() => PInvoke.TwoBodyConstraint_GetBody2(this);
    /// <summary>
    /// Each matrix comes straight from a native call for the matching body, so
    /// GetConstraintToBody1Matrix pairs with GetBody1 and GetConstraintToBody2Matrix with GetBody2.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix() => PInvoke.TwoBodyConstraint_GetConstraintToBody1Matrix(this);
    public float4x4 GetConstraintToBody2Matrix() => PInvoke.TwoBodyConstraint_GetConstraintToBody2Matrix(this);
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager) => ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);
    public uint BuildIslandSplits(LargeIslandSplitter splitter) => ((Constraint)this).BuildIslandSplits(splitter);
    public void AddRef() => ((Constraint)this).AddRef();
    public void Release() => ((Constraint)this).Release();
    public uint GetRefCount() => ((Constraint)this).GetRefCount();
    /// <summary>
    /// Unsafe.BitCast copies the bits of this struct, whose only field is the handle, into a
    /// Constraint, so forwarded calls reach the same native pointer.
    /// </summary>
    public static implicit operator Constraint(TwoBodyConstraint value) => Unsafe.BitCast<TwoBodyConstraint, Constraint>(value);
    /// <summary>
    /// Dispose drops one reference through Release. The struct is readonly, so Pointer is not
    /// cleared, and calling Dispose again on the same or a copied handle releases again.
    /// </summary>
    public void Dispose()
    {
        // A null handle has no native object to release, so disposing a default or empty handle
        // does nothing.
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public ConstraintSubType GetSubType() => ((Constraint)this).GetSubType();
    public uint GetConstraintPriority() => ((Constraint)this).GetConstraintPriority();
    public void SetConstraintPriority(uint priority) => ((Constraint)this).SetConstraintPriority(priority);
    public void SetNumVelocityStepsOverride(uint n) => ((Constraint)this).SetNumVelocityStepsOverride(n);
    public uint GetNumVelocityStepsOverride() => ((Constraint)this).GetNumVelocityStepsOverride();
    public void SetNumPositionStepsOverride(uint n) => ((Constraint)this).SetNumPositionStepsOverride(n);
    public uint GetNumPositionStepsOverride() => ((Constraint)this).GetNumPositionStepsOverride();
    public void SetEnabled(bool enabled) => ((Constraint)this).SetEnabled(enabled);
    public bool GetEnabled() => ((Constraint)this).GetEnabled();
    public ulong GetUserData() => ((Constraint)this).GetUserData();
    public void SetUserData(ulong userData) => ((Constraint)this).SetUserData(userData);
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM) => ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);
    public void ResetWarmStart() => ((Constraint)this).ResetWarmStart();
    public void SetupVelocityConstraint(float deltaTime) => ((Constraint)this).SetupVelocityConstraint(deltaTime);
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio) => ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    public bool SolveVelocityConstraint(float deltaTime) => ((Constraint)this).SolveVelocityConstraint(deltaTime);
    public bool SolvePositionConstraint(float deltaTime, float baumgarte) => ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);
    public void DrawConstraint(DebugRenderer renderer) => ((Constraint)this).DrawConstraint(renderer);
    public void DrawConstraintLimits(DebugRenderer renderer) => ((Constraint)this).DrawConstraintLimits(renderer);
    public float GetDrawConstraintSize() => ((Constraint)this).GetDrawConstraintSize();
    public void SetDrawConstraintSize(float size) => ((Constraint)this).SetDrawConstraintSize(size);
    public ConstraintSettings GetConstraintSettings() => ((Constraint)this).GetConstraintSettings();

    /// <summary>
    /// A handle is null only when its pointer value is 0, as in default(TwoBodyConstraint) or a
    /// conversion from a null pointer.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw native pointer without changing its reference count.
    /// </summary>
    public static unsafe implicit operator TwoBodyConstraint(void* ptr) => new TwoBodyConstraint { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Being a record struct, two handles compare equal exactly when their pointer values match.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Implemented by the constraint handle types built on this one.
    /// </summary>
    public interface IApi<TSelf>
    {
    }
}
