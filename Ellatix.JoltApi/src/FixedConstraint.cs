using Ellatix.Interop;
using Ellatix.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle to a native 'JPH::FixedConstraint' object.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FixedConstraint, FixedConstraint.Handle>))]
public readonly struct FixedConstraint : IDisposable, IInteropHandle<FixedConstraint.Handle, FixedConstraint>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.FixedConstraint_Create" />
    public static FixedConstraint Create(Body body1, Body body2, FixedConstraintSettings settings) => Jolt.PInvoke.FixedConstraint_Create(body1, body2, settings);

    /// <summary>
    /// Get the type of this constraint - this allows us to implement fast casting. See <see cref="JPH::Constraint::GetSubType" />.
    /// </summary>
    public ConstraintSubType GetSubType() => ((Constraint)this).GetSubType();

    /// <summary>
    /// Called by Body when the shape of a body has changed and the center of mass moves. If the constraint keeps references to the body's world
    /// transform, it needs to adjust it. <paramref name="deltaCOM" /> is the amount the position of the center of mass of the body has changed
    /// (new com = old com + delta). See <see cref="JPH::Constraint::NotifyShapeChanged" />.
    /// </summary>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM) => ((Constraint)this).NotifyShapeChanged(bodyID, deltaCOM);

    /// <summary>
    /// Called prior to solving velocity constraints. See <see cref="JPH::Constraint::SetupVelocityConstraint" />.
    /// </summary>
    public void SetupVelocityConstraint(float deltaTime) => ((Constraint)this).SetupVelocityConstraint(deltaTime);

    /// <summary>
    /// Used to start the solver by resetting the warm start to 0. See <see cref="JPH::Constraint::ResetWarmStart" />.
    /// </summary>
    public void ResetWarmStart() => ((Constraint)this).ResetWarmStart();

    /// <summary>
    /// Called before the solver runs to allow the constraint to apply an initial impulse based on the previous frame's impulse (useful to speed
    /// up convergence a bit, can work very well for contact constraints as the normal doesn't change very much over a single physics tick).
    /// See <see cref="JPH::Constraint::WarmStartVelocityConstraint" />.
    /// </summary>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio) => ((Constraint)this).WarmStartVelocityConstraint(warmStartImpulseRatio);

    /// <summary>
    /// Iteratively update the velocity constraint. Will be called multiple times. See <see cref="JPH::Constraint::SolveVelocityConstraint" />.
    /// </summary>
    public bool SolveVelocityConstraint(float deltaTime) => ((Constraint)this).SolveVelocityConstraint(deltaTime);

    /// <summary>
    /// Iteratively update the position constraint. Will be called multiple times. See <see cref="JPH::Constraint::SolvePositionConstraint" />.
    /// </summary>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte) => ((Constraint)this).SolvePositionConstraint(deltaTime, baumgarte);

    /// <summary>
    /// Draw the constraint (for debugging purposes). See <see cref="JPH::Constraint::DrawConstraint" />.
    /// </summary>
    public void DrawConstraint(DebugRenderer renderer) => ((Constraint)this).DrawConstraint(renderer);

    /// <summary>
    /// Get the settings of this constraint. See <see cref="JPH::Constraint::GetConstraintSettings" />.
    /// </summary>
    public ConstraintSettings GetConstraintSettings() => ((Constraint)this).GetConstraintSettings();

    /// <summary>
    /// Get transform of constraint to first body, as a matrix usable by a shader. See <see cref="JPH::TwoBodyConstraint::GetConstraintToBody1Matrix" />.
    /// </summary>
    public float4x4 GetConstraintToBody1Matrix() => ((TwoBodyConstraint)this).GetConstraintToBody1Matrix();

    /// <summary>
    /// Get transform of constraint to second body, as a matrix usable by a shader. See <see cref="JPH::TwoBodyConstraint::GetConstraintToBody2Matrix" />.
    /// </summary>
    public float4x4 GetConstraintToBody2Matrix() => ((TwoBodyConstraint)this).GetConstraintToBody2Matrix();

    /// <inheritdoc cref="Jolt.PInvoke.FixedConstraint_GetTotalLambdaPosition" />
    public float3 GetTotalLambdaPosition() => Jolt.PInvoke.FixedConstraint_GetTotalLambdaPosition(this);

    /// <inheritdoc cref="Jolt.PInvoke.FixedConstraint_GetTotalLambdaRotation" />
    public float3 GetTotalLambdaRotation() => Jolt.PInvoke.FixedConstraint_GetTotalLambdaRotation(this);

    /// <summary>
    /// Add / Release reference to this object. See <see cref="JPH::RefTarget::AddRef" />.
    /// </summary>
    public void AddRef() => ((Constraint)this).AddRef();

    /// <summary>
    /// Add / Release reference to this object. See <see cref="JPH::RefTarget::Release" />.
    /// </summary>
    public void Release() => ((Constraint)this).Release();

    /// <summary>
    /// Get reference count of this object. See <see cref="JPH::RefTarget::GetRefCount" />.
    /// </summary>
    public uint GetRefCount() => ((Constraint)this).GetRefCount();

    /// <summary>
    /// BitCast reinterprets the single handle field, so this conversion is valid only while both
    /// structs keep the same layout of one pointer-sized value. Every base-class method below
    /// relies on it.
    /// </summary>
    public static implicit operator TwoBodyConstraint(FixedConstraint value) => Unsafe.BitCast<FixedConstraint, TwoBodyConstraint>(value);
    /// <summary>
    /// Same reinterpretation as the TwoBodyConstraint cast; no native call or reference-count
    /// change happens here.
    /// </summary>
    public static implicit operator Constraint(FixedConstraint value) => Unsafe.BitCast<FixedConstraint, Constraint>(value);
    /// <summary>
    /// Releases the native object.
    /// </summary>
    public void Dispose()
    {
        // The null check lets a default-constructed or already-cleared handle be disposed without
        // calling into native code.
        if (IsNull())
        {
            // Returning early means a null handle does nothing, so it is never released.
            return;
        }
        // Dispose drops one reference rather than destroying the object, so the native constraint
        // lives on while other references remain. Disposing the same non-null handle twice
        // releases twice, because nothing clears the stored pointer.
        Release();
    }

    /// <summary>
    /// Body that the constraint operates on. See <see cref="JPH::TwoBodyConstraint::GetBody1" />.
    /// </summary>
    public Body GetBody1() => ((TwoBodyConstraint)this).GetBody1();

    /// <summary>
    /// Body that the constraint operates on. See <see cref="JPH::TwoBodyConstraint::GetBody2" />.
    /// </summary>
    public Body GetBody2() => ((TwoBodyConstraint)this).GetBody2();

    /// <summary>
    /// Get the type of this constraint. See <see cref="JPH::Constraint::GetConstraintType" />.
    /// </summary>
    public ConstraintType GetConstraintType() => ((Constraint)this).GetConstraintType();

    /// <summary>
    /// Get / set the current constraint priority. See <see cref="JPH::ConstraintSettings::mConstraintPriority" />.
    /// </summary>
    public uint GetConstraintPriority() => ((Constraint)this).GetConstraintPriority();

    /// <summary>
    /// Get / set the current constraint priority. See <see cref="JPH::ConstraintSettings::mConstraintPriority" />.
    /// </summary>
    public void SetConstraintPriority(uint priority) => ((Constraint)this).SetConstraintPriority(priority);

    /// <summary>
    /// Override for the number of solver velocity iterations to run, 0 means use the default in PhysicsSettings::mNumVelocitySteps. The number of
    /// iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumVelocityStepsOverride" />.
    /// </summary>
    public void SetNumVelocityStepsOverride(uint n) => ((Constraint)this).SetNumVelocityStepsOverride(n);

    /// <summary>
    /// Override for the number of solver velocity iterations to run, 0 means use the default in PhysicsSettings::mNumVelocitySteps. The number of
    /// iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumVelocityStepsOverride" />.
    /// </summary>
    public uint GetNumVelocityStepsOverride() => ((Constraint)this).GetNumVelocityStepsOverride();

    /// <summary>
    /// Override for the number of solver position iterations to run, 0 means use the default in PhysicsSettings::mNumPositionSteps. The number of
    /// iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumPositionStepsOverride" />.
    /// </summary>
    public void SetNumPositionStepsOverride(uint n) => ((Constraint)this).SetNumPositionStepsOverride(n);

    /// <summary>
    /// Override for the number of solver position iterations to run, 0 means use the default in PhysicsSettings::mNumPositionSteps. The number of
    /// iterations to use is the max of all contacts and constraints in the island. See <see cref="JPH::ConstraintSettings::mNumPositionStepsOverride" />.
    /// </summary>
    public uint GetNumPositionStepsOverride() => ((Constraint)this).GetNumPositionStepsOverride();

    /// <summary>
    /// Activates a constraint for simulation. See <see cref="JPH::Constraint::SetEnabled" />.
    /// </summary>
    public void SetEnabled(bool enabled) => ((Constraint)this).SetEnabled(enabled);

    /// <summary>
    /// Activates a constraint for simulation. See <see cref="JPH::Constraint::GetEnabled" />.
    /// </summary>
    public bool GetEnabled() => ((Constraint)this).GetEnabled();

    /// <summary>
    /// Get / Set the user data of the constraint. This can be used to store additional information about the constraint, e.g. an index into a data structure, and gets copied from the constraint
    /// settings so it is possible to track back to the original constraint. See <see cref="JPH::Constraint::GetUserData" />.
    /// </summary>
    public ulong GetUserData() => ((Constraint)this).GetUserData();

    /// <summary>
    /// Get / Set the user data of the constraint. This can be used to store additional information about the constraint, e.g. an index into a data structure, and gets copied from the constraint
    /// settings so it is possible to track back to the original constraint. See <see cref="JPH::Constraint::SetUserData" />.
    /// </summary>
    public void SetUserData(ulong userData) => ((Constraint)this).SetUserData(userData);

    /// <summary>
    /// Test if a constraint should be considered active by the island builder, inactive constraints are deactivated if both bodies are sleeping.
    /// See <see cref="JPH::Constraint::IsActive" />.
    /// </summary>
    public bool IsActive() => ((Constraint)this).IsActive();

    /// <summary>
    /// Build islands for multithreaded simulation. See <see cref="JPH::Constraint::BuildIslands" />.
    /// </summary>
    public void BuildIslands(uint constraintIndex, IslandBuilder builder, BodyManager bodyManager) => ((Constraint)this).BuildIslands(constraintIndex, builder, bodyManager);

    /// <summary>
    /// Build islands including split constraints for multithreaded simulation. See <see cref="JPH::Constraint::BuildIslandSplits" />.
    /// </summary>
    public uint BuildIslandSplits(LargeIslandSplitter splitter) => ((Constraint)this).BuildIslandSplits(splitter);

    /// <summary>
    /// Draw constraint limits (for debugging purposes). See <see cref="JPH::Constraint::DrawConstraintLimits" />.
    /// </summary>
    public void DrawConstraintLimits(DebugRenderer renderer) => ((Constraint)this).DrawConstraintLimits(renderer);

    /// <summary>
    /// Draw constraint reference frame (for debugging purposes). See <see cref="JPH::Constraint::DrawConstraintReferenceFrame" />.
    /// </summary>
    public void DrawConstraintReferenceFrame(DebugRenderer renderer) => ((Constraint)this).DrawConstraintReferenceFrame(renderer);

    /// <summary>
    /// Size of constraint when drawing it. See <see cref="JPH::Constraint::GetDrawConstraintSize" />.
    /// </summary>
    public float GetDrawConstraintSize() => ((Constraint)this).GetDrawConstraintSize();

    /// <summary>
    /// Size of constraint when drawing it. See <see cref="JPH::Constraint::SetDrawConstraintSize" />.
    /// </summary>
    public void SetDrawConstraintSize(float size) => ((Constraint)this).SetDrawConstraintSize(size);

    /// <summary>
    /// Handle to a native 'JPH::FixedConstraint *' object.
    /// </summary>
    public record struct Handle(nint Value);
    /// <summary>
    /// Handle to a native 'JPH::FixedConstraint *' object.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// Returns <see langword="true" /> when the pointer is <see langword="null" />.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// No validation or AddRef happens here; the resulting handle borrows the caller's reference.
    /// </summary>
    public static unsafe implicit operator FixedConstraint(void* ptr) => new() { Pointer = new((nint)ptr) };
}
