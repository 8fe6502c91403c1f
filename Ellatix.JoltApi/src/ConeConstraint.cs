/*
 * Wraps a native cone-constraint handle in a readonly value type. Create builds one from two
 * bodies and a settings object with a single PInvoke call. General constraint members reinterpret
 * the handle as Constraint or TwoBodyConstraint through BitCast conversions and forward to those
 * types. The cone-specific members — the half-angle setter, the cosine getter and the two lambda
 * totals — call PInvoke directly. The wrapper keeps no state besides the pointer, and Dispose
 * releases one reference.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using static Ellatix.JoltApi.Jolt;
using Ellatix.Interop;
using Ellatix.Numerics;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<global::Ellatix.JoltApi.ConeConstraint, global::Ellatix.JoltApi.ConeConstraint.Handle>))]
public readonly unsafe partial struct ConeConstraint : IDisposable, global::Ellatix.Interop.IInteropHandle<global::Ellatix.JoltApi.ConeConstraint.Handle, global::Ellatix.JoltApi.ConeConstraint>, global::Ellatix.INullable
{
    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_Create(Body, Body, ConeConstraintSettings)"/>
    public static ConeConstraint Create(global::Ellatix.JoltApi.Body body1, global::Ellatix.JoltApi.Body body2, global::Ellatix.JoltApi.ConeConstraintSettings settings)
    {
        // The native result converts to ConeConstraint through the interop marshalling attribute
        // on this type. The body and settings handles pass through without any null checks on the
        // C# side.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_Create(body1, body2, settings);
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetSubType()"/>
    public global::Ellatix.JoltApi.ConstraintSubType GetSubType()
    {
        // Like every forwarding member, this casts through the implicit conversion to Constraint.
        // The conversion reuses the same handle bits and does not change the reference count.
        return ((global::Ellatix.JoltApi.Constraint) this).GetSubType();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.NotifyShapeChanged(uint, float3)"/>
    public void NotifyShapeChanged(uint bodyID, float3 deltaCOM)
    {
        ((global::Ellatix.JoltApi.Constraint) this).NotifyShapeChanged(bodyID, deltaCOM);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetupVelocityConstraint(float)"/>
    public void SetupVelocityConstraint(float deltaTime)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetupVelocityConstraint(deltaTime);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.ResetWarmStart()"/>
    public void ResetWarmStart()
    {
        ((global::Ellatix.JoltApi.Constraint) this).ResetWarmStart();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.WarmStartVelocityConstraint(float)"/>
    public void WarmStartVelocityConstraint(float warmStartImpulseRatio)
    {
        ((global::Ellatix.JoltApi.Constraint) this).WarmStartVelocityConstraint(warmStartImpulseRatio);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SolveVelocityConstraint(float)"/>
    public bool SolveVelocityConstraint(float deltaTime)
    {
        // The bool comes directly from Constraint.SolveVelocityConstraint. This wrapper adds no
        // interpretation.
        return ((global::Ellatix.JoltApi.Constraint) this).SolveVelocityConstraint(deltaTime);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SolvePositionConstraint(float, float)"/>
    public bool SolvePositionConstraint(float deltaTime, float baumgarte)
    {
        return ((global::Ellatix.JoltApi.Constraint) this).SolvePositionConstraint(deltaTime, baumgarte);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.DrawConstraint(DebugRenderer)"/>
    public void DrawConstraint(global::Ellatix.JoltApi.DebugRenderer renderer)
    {
        ((global::Ellatix.JoltApi.Constraint) this).DrawConstraint(renderer);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.DrawConstraintLimits(DebugRenderer)"/>
    public void DrawConstraintLimits(global::Ellatix.JoltApi.DebugRenderer renderer)
    {
        ((global::Ellatix.JoltApi.Constraint) this).DrawConstraintLimits(renderer);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetConstraintSettings()"/>
    public global::Ellatix.JoltApi.ConstraintSettings GetConstraintSettings()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetConstraintSettings();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.TwoBodyConstraint.GetConstraintToBody1Matrix()"/>
    public global::Ellatix.Numerics.float4x4 GetConstraintToBody1Matrix()
    {
        // Body-frame matrices come through the TwoBodyConstraint view rather than the Constraint
        // view. It is the same handle, cast to the other base type.
        return ((global::Ellatix.JoltApi.TwoBodyConstraint) this).GetConstraintToBody1Matrix();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.TwoBodyConstraint.GetConstraintToBody2Matrix()"/>
    public global::Ellatix.Numerics.float4x4 GetConstraintToBody2Matrix()
    {
        return ((global::Ellatix.JoltApi.TwoBodyConstraint) this).GetConstraintToBody2Matrix();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_SetHalfConeAngle(ConeConstraint.Handle, float)"/>
    public void SetHalfConeAngle(float halfConeAngle)
    {
        // Only the value is forwarded. The struct caches nothing, so later reads depend entirely
        // on the native constraint's state.
        global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_SetHalfConeAngle((this), halfConeAngle);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetCosHalfConeAngle(ConeConstraint.Handle)"/>
    public float GetCosHalfConeAngle()
    {
        // Returns the native value unchanged. It is a separate call from SetHalfConeAngle, and the
        // C# side does no conversion between the two.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetCosHalfConeAngle((this));
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetTotalLambdaPosition(ConeConstraint.Handle)"/>
    public float3 GetTotalLambdaPosition()
    {
        // The position total comes back as a float3, while the rotation total below is a single
        // float. Both are read fresh from native memory on each call.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetTotalLambdaPosition((this));
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetTotalLambdaRotation(ConeConstraint.Handle)"/>
    public float GetTotalLambdaRotation()
    {
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.ConeConstraint_GetTotalLambdaRotation((this));
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.AddRef()"/>
    public void AddRef()
    {
        ((global::Ellatix.JoltApi.Constraint) this).AddRef();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.Release()"/>
    public void Release()
    {
        ((global::Ellatix.JoltApi.Constraint) this).Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetRefCount()"/>
    public uint GetRefCount()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetRefCount();
    }

    /// <summary>
    /// BitCast requires ConeConstraint and TwoBodyConstraint to be the same size, which holds here
    /// because both wrap a single handle. The result shares this value's reference rather than
    /// adding one.
    /// </summary>
    public static implicit operator TwoBodyConstraint(ConeConstraint value)
        => System.Runtime.CompilerServices.Unsafe.BitCast<global::Ellatix.JoltApi.ConeConstraint, global::Ellatix.JoltApi.TwoBodyConstraint>(value);

    /// <summary>
    /// This conversion to Constraint is separate from the TwoBodyConstraint one, so either base
    /// view can be produced directly. Neither calls AddRef.
    /// </summary>
    public static implicit operator Constraint(ConeConstraint value)
        => System.Runtime.CompilerServices.Unsafe.BitCast<global::Ellatix.JoltApi.ConeConstraint, global::Ellatix.JoltApi.Constraint>(value);

    /// <summary>
    /// Pointer cannot be cleared on this readonly struct. Each Dispose call on this value, or on
    /// any copy, forwards another Release.
    /// </summary>
    public void Dispose()
    {
        // Skips null handles so that Release is never forwarded with a zero pointer. Disposing a
        // default value does nothing.
        if (this.IsNull())
        {
            return;
        }

        // Release goes through the Constraint view. The native reference count then decides
        // whether the object is freed.
        this.Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.TwoBodyConstraint.GetBody1()"/>
    public global::Ellatix.JoltApi.Body GetBody1()
    {
        // Returns a Body handle from the TwoBodyConstraint method. No reference is added here on
        // the C# side.
        return ((global::Ellatix.JoltApi.TwoBodyConstraint) this).GetBody1();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.TwoBodyConstraint.GetBody2()"/>
    public global::Ellatix.JoltApi.Body GetBody2()
    {
        return ((global::Ellatix.JoltApi.TwoBodyConstraint) this).GetBody2();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetConstraintType()"/>
    public global::Ellatix.JoltApi.ConstraintType GetConstraintType()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetConstraintType();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetConstraintPriority()"/>
    public uint GetConstraintPriority()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetConstraintPriority();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetConstraintPriority(uint)"/>
    public void SetConstraintPriority(uint priority)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetConstraintPriority(priority);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetNumVelocityStepsOverride(uint)"/>
    public void SetNumVelocityStepsOverride(uint n)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetNumVelocityStepsOverride(n);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetNumVelocityStepsOverride()"/>
    public uint GetNumVelocityStepsOverride()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetNumVelocityStepsOverride();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetNumPositionStepsOverride(uint)"/>
    public void SetNumPositionStepsOverride(uint n)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetNumPositionStepsOverride(n);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetNumPositionStepsOverride()"/>
    public uint GetNumPositionStepsOverride()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetNumPositionStepsOverride();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetEnabled(bool)"/>
    public void SetEnabled(bool enabled)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetEnabled(enabled);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetEnabled()"/>
    public bool GetEnabled()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetEnabled();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetUserData()"/>
    public ulong GetUserData()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetUserData();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetUserData(ulong)"/>
    public void SetUserData(ulong userData)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetUserData(userData);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.IsActive()"/>
    public bool IsActive()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).IsActive();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.BuildIslands(uint, IslandBuilder, BodyManager)"/>
    public void BuildIslands(uint constraintIndex, global::Ellatix.JoltApi.IslandBuilder builder, global::Ellatix.JoltApi.BodyManager bodyManager)
    {
        ((global::Ellatix.JoltApi.Constraint) this).BuildIslands(constraintIndex, builder, bodyManager);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.BuildIslandSplits(LargeIslandSplitter)"/>
    public uint BuildIslandSplits(global::Ellatix.JoltApi.LargeIslandSplitter splitter)
    {
        return ((global::Ellatix.JoltApi.Constraint) this).BuildIslandSplits(splitter);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.DrawConstraintReferenceFrame(DebugRenderer)"/>
    public void DrawConstraintReferenceFrame(global::Ellatix.JoltApi.DebugRenderer renderer)
    {
        ((global::Ellatix.JoltApi.Constraint) this).DrawConstraintReferenceFrame(renderer);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.GetDrawConstraintSize()"/>
    public float GetDrawConstraintSize()
    {
        return ((global::Ellatix.JoltApi.Constraint) this).GetDrawConstraintSize();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Constraint.SetDrawConstraintSize(float)"/>
    public void SetDrawConstraintSize(float size)
    {
        ((global::Ellatix.JoltApi.Constraint) this).SetDrawConstraintSize(size);
    }

    /// <summary>
    /// The single field behind every member. All forwarded calls and direct PInvoke calls pass this
    /// value.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A constraint handle counts as null only when its nint is zero.
    /// </summary>
    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// Accepts any raw pointer, with no type check and no AddRef. Ownership of the reference stays
    /// with the caller.
    /// </summary>
    public static implicit operator ConeConstraint(void* ptr) => new() { Pointer = new Handle((nint) ptr) };

    /// <summary>
    /// Record struct equality compares Value. Two wrappers around the same native pointer therefore
    /// compare equal.
    /// </summary>
    public record struct Handle(nint Value);
}
