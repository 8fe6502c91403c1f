namespace Ellatix.JoltApi;

using Ellatix.Attributes;

using Numerics;

using Pointers;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Ragdoll, Ragdoll.Handle>))]
public readonly unsafe partial struct Ragdoll :
    IDisposable, IInteropHandle<Ragdoll.Handle, Ragdoll>, INullable
{
    /// <summary>
    /// The new ragdoll is not yet part of the simulation until AddToPhysicsSystem is called.
    /// </summary>
    public static Ragdoll Create(PhysicsSystem system)
        => PInvoke.Ragdoll_Create(system);

    /// <summary>
    /// When lockBodies is true the native side takes the body locks. Pass false only if the caller
    /// already holds them, since taking them twice could deadlock.
    /// </summary>
    public void AddToPhysicsSystem
        (Activation activationMode, bool lockBodies = true)
    =>
        PInvoke.Ragdoll_AddToPhysicsSystem
        (this, activationMode, new Bool8(lockBodies));

    public void RemoveFromPhysicsSystem(bool lockBodies = true)
        => PInvoke.Ragdoll_RemoveFromPhysicsSystem(this, new Bool8(lockBodies));

    public void Activate(bool lockBodies = true)
        => PInvoke.Ragdoll_Activate(this, new Bool8(lockBodies));

    public bool IsActive(bool lockBodies = true)
        => PInvoke.Ragdoll_IsActive(this, new Bool8(lockBodies));

    public void SetGroupID(uint groupID, bool lockBodies = true)
        => PInvoke.Ragdoll_SetGroupID(this, groupID, new Bool8(lockBodies));

    public void SetPose(SkeletonPose pose, bool lockBodies = true)
        => PInvoke.Ragdoll_SetPose(this, pose, new Bool8(lockBodies));

    /// <summary>
    /// Overload that takes the pose as raw data: one root offset, plus one local-to-parent
    /// joint matrix per element of <paramref name="jointMatrices"/>.
    /// </summary>
    /// <param name="rootOffset">
    /// A position that will be added to all matrices to position them somewhere relative to
    /// the character. Note: Using floats, so keep this close to zero. Use the result of
    /// <see cref="GetPose(out float3, Span{float4x4}, bool)"/> to offset these close to zero.
    /// Replace the first value in <paramref name="jointMatrices"/> with identity to provide
    /// the matrix in world space, as the result here is.
    ///  </param>
    public void SetPose
        (float3 rootOffset, ReadOnlySpan<float4x4> jointMatrices, bool lockBodies = true)
    {
        // Pins the span so the native side can read it as a plain array. An empty span yields a
        // null pointer with length 0, which the native side then reports as a length mismatch.
        fixed (float4x4* pJointMatrices = &jointMatrices.GetPinnableReference())
        {
            PInvoke.Ragdoll_SetPose_2
            (
                this,
                rootOffset,
                pJointMatrices,
                (uint)jointMatrices.Length,
                new Bool8(lockBodies),
                out var result
            );

            // Result code 1 is the only failure checked here: the span length must equal the
            // ragdoll's body count.
            if (result == 1)
            {
                throw new ArgumentOutOfRangeException
                (
                    nameof(jointMatrices), jointMatrices.Length,
                    "Expected one element per body in the ragdoll."
                );
            }
        }
    }

    public void GetPose(SkeletonPose pose, bool lockBodies = true)
        => PInvoke.Ragdoll_GetPose(this, pose, new Bool8(lockBodies));

    /// <summary>
    /// Overload that takes the pose as raw data: one root offset, plus one local-to-parent
    /// joint matrix per element of <paramref name="jointMatrices"/>.
    /// </summary>
    /// <param name="rootOffset">
    /// A position that will be added to all matrices to position them somewhere relative to
    /// the character. Note: Using floats, so keep this close to zero.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thown if <paramref name="jointMatrices"/> doesn't have the expected length (one
    /// element per body in the ragdoll).
    /// </exception>
    public void GetPose
    (
        out float3 rootOffset, Span<float4x4> jointMatrices, bool lockBodies = true
    )
    {
        // The native side writes the matrices into the pinned span, so it has to stay fixed until
        // the call returns.
        fixed (float4x4* pJointMatrices = &jointMatrices.GetPinnableReference())
        {
            PInvoke.Ragdoll_GetPose_2
            (
                this, out rootOffset, pJointMatrices, (uint)jointMatrices.Length,
                new Bool8(lockBodies), out var result
            );

            if (result == 1)
            {
                throw new ArgumentOutOfRangeException
                (
                    nameof(jointMatrices), jointMatrices.Length,
                    "Expected one element per body in the ragdoll."
                );
            }
        }
    }

    public void ResetWarmStart()
        => PInvoke.Ragdoll_ResetWarmStart(this);

    /// <summary>
    /// Moves the bodies as kinematic so that they reach the pose within deltaTime.
    /// </summary>
    public void DriveToPoseUsingKinematics(
        SkeletonPose pose, float deltaTime, bool lockBodies = true
    )
    => PInvoke.Ragdoll_DriveToPoseUsingKinematics
        (this, pose, deltaTime, new Bool8(lockBodies));

    /// <summary>
    /// Overload that takes the pose as raw data: one root offset, plus one local-to-parent
    /// joint matrix per element of <paramref name="jointMatrices"/>.
    /// </summary>
    /// <param name="rootOffset">
    /// A position that will be added to all matrices to position them somewhere relative to
    /// the character. Note: Using floats, so keep this close to zero.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Thown if <paramref name="jointMatrices"/> doesn't have the expected length (one
    /// element per body in the ragdoll).
    /// </exception>
    public void DriveToPoseUsingKinematics(
        float3 rootOffset, ReadOnlySpan<float4x4> jointMatrices, float deltaTime,
        bool lockBodies = true
    )
    {
        // Same length rule as the SetPose overload: one matrix per body, otherwise result 1 is
        // returned and an exception thrown.
        fixed (float4x4* pJointMatrices = &jointMatrices.GetPinnableReference())
        {
            PInvoke.Ragdoll_DriveToPoseUsingKinematics_2
            (
                this,
                rootOffset,
                pJointMatrices,
                (uint)jointMatrices.Length,
                deltaTime,
                new Bool8(lockBodies),
                out var result
            );

            if (result == 1)
            {
                throw new ArgumentOutOfRangeException
                (
                    nameof(jointMatrices), jointMatrices.Length,
                    "Expected one element per body in the ragdoll."
                );
            }
        }
    }

    /// <summary>
    /// Only code 1 is mapped, for a pose built on a different skeleton; any other nonzero result
    /// passes through with no exception.
    /// </summary>
    public void DriveToPoseUsingMotors(SkeletonPose pose)
    {
        PInvoke.Ragdoll_DriveToPoseUsingMotors(this, pose, out var result);

        if (result == 1)
        {
            throw new ArgumentException
            (
                "pose must use the ragdoll's own skeleton (SkeletonPose.SetSkeleton with " +
                "RagdollSettings.GetSkeleton()).",
                nameof(pose)
            );
        }
    }

    /// <summary>
    /// Codes 1, 2 and 3 identify which argument failed, so each throws with its own parameter name.
    /// </summary>
    public void DriveToPoseUsingMotors
        (SkeletonPose prevPose, SkeletonPose pose, float deltaTime)
    {
        PInvoke.Ragdoll_DriveToPoseUsingMotors_2
        (this, prevPose, pose, deltaTime, out var result);

        if (result == 1)
        {
            throw new ArgumentException
            (
                "pose must use the ragdoll's own skeleton (SkeletonPose.SetSkeleton with " +
                "RagdollSettings.GetSkeleton()).", nameof(pose)
            );
        }

        if (result == 2)
        {
            throw new ArgumentException
            (
                "prevPose must use the ragdoll's own skeleton (SkeletonPose.SetSkeleton " +
                "with RagdollSettings.GetSkeleton()).",
                nameof(prevPose)
            );
        }

        if (result == 3)
        {
            throw new ArgumentException
            (
                "deltaTime must be greater than zero.",
                nameof(deltaTime)
            );
        }
    }

    public void SetLinearAndAngularVelocity
    (
        float3 linearVelocity, float3 angularVelocity, bool lockBodies = true
    ) =>
        PInvoke.Ragdoll_SetLinearAndAngularVelocity
        (this, linearVelocity, angularVelocity, new Bool8(lockBodies));

    public void SetLinearVelocity(float3 linearVelocity, bool lockBodies = true)
        => PInvoke.Ragdoll_SetLinearVelocity(this, linearVelocity,
            new Bool8(lockBodies));

    public void AddLinearVelocity(float3 linearVelocity, bool lockBodies = true)
        => PInvoke.Ragdoll_AddLinearVelocity(this, linearVelocity,
            new Bool8(lockBodies));

    public void AddImpulse(float3 impulse, bool lockBodies = true)
        => PInvoke.Ragdoll_AddImpulse(this, impulse, new Bool8(lockBodies));

    public void GetRootTransform
    (
        out float3 position, out floatQuat rotation, bool lockBodies = true
    ) => PInvoke.Ragdoll_GetRootTransform(this, out position, out rotation,
        new Bool8(lockBodies));

    public ElementCount GetBodyCount()
        => PInvoke.Ragdoll_GetBodyCount(this);

    /// <summary>
    /// Here a result of 0 means failure, which is the reverse of the pose calls where 1 signals an
    /// error.
    /// </summary>
    public uint GetBodyID(int bodyIndex)
    {
        var id = PInvoke.Ragdoll_GetBodyID(this, bodyIndex, out var inRange);

        if (inRange == 0)
        {
            throw new ArgumentOutOfRangeException
                (nameof(bodyIndex), bodyIndex, "Expected an index below the number of bodies.");
        }

        return id;
    }

    /// <summary>
    /// The span views native memory owned by the ragdoll and is not copied. It stays valid only
    /// while the ragdoll is alive, and the checked cast throws if the count exceeds int.MaxValue.
    /// </summary>
    [return: Fixed]
    public ReadOnlySpan<uint> GetBodyIDs()
    {
        PInvoke.Ragdoll_GetBodyIDs(this, out var span);
        return new ReadOnlySpan<uint>((void*)span.Data, checked((int)span.Count));
    }

    public ElementCount GetConstraintCount()
        => PInvoke.Ragdoll_GetConstraintCount(this);

    /// <summary>
    /// Same convention as GetBodyID: a result of 0 means the index was at or beyond
    /// GetConstraintCount.
    /// </summary>
    public TwoBodyConstraint GetConstraint(int constraintIndex)
    {
        var constraint = PInvoke.Ragdoll_GetConstraint
            (this, constraintIndex, out var result);

        if (result == 0)
        {
            throw new ArgumentOutOfRangeException
            (
                nameof(constraintIndex), constraintIndex,
                "Expected an index below the number of constraints."
            );
        }

        return constraint;
    }

    public AABox GetWorldSpaceBounds(bool lockBodies = true)
        => PInvoke.Ragdoll_GetWorldSpaceBounds(this, new Bool8(lockBodies));

    public RagdollSettings GetRagdollSettings()
        => PInvoke.Ragdoll_GetRagdollSettings(this);

    /// <summary>
    /// Each AddRef needs a matching Release. When the count reaches zero the native ragdoll is
    /// freed.
    /// </summary>
    public void AddRef() => PInvoke.Ragdoll_AddRef(this);

    public void Release() => PInvoke.Ragdoll_Release(this);

    public uint GetRefCount() => PInvoke.Ragdoll_GetRefCount(this);

    /// <summary>
    /// Dispose releases only one reference, so the ragdoll lives on while others still hold one. A
    /// null handle is skipped so that disposing a default value does nothing.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator Ragdoll(void* ptr) => new Ragdoll { Pointer = new Handle((nint)ptr) };
}
