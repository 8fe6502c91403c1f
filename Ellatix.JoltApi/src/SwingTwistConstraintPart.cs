/*
 * Handle to a native swing-twist constraint part. It exposes setup calls (swing type, limits,
 * CalculateConstraintProperties), solver calls (WarmStart, SolveVelocityConstraint,
 * SolvePositionConstraint) that take the two bodies, and lambda getters. Each call passes this
 * handle to a SwingTwistConstraintPart_ native function.
 */
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[NativeMarshalling(typeof(InteropHandleMarshaller<SwingTwistConstraintPart, Handle>))]
[InteropHandle]
public readonly partial struct SwingTwistConstraintPart : IDisposable,
    IInteropHandle<SwingTwistConstraintPart.Handle, SwingTwistConstraintPart>, INullable
{
    /// <summary>
    /// The three locked bits are 1, 2 and 4, and the three free bits are 8, 16 and 32. SwingYZFree
    /// is 16 | 32 = 48, so a test such as (flags &amp; SwingYZFree) == SwingYZFree holds only when
    /// both swing free bits are set.
    /// </summary>
    [Flags]
    public enum RotationFlags
    {
        TwistXLocked = 1 << 0,
        SwingYLocked = 1 << 1,
        SwingZLocked = 1 << 2,
        TwistXFree = 1 << 3,
        SwingYFree = 1 << 4,
        SwingZFree = 1 << 5,
        SwingYZFree = 1 << 4 | 1 << 5,
    }

    public static SwingTwistConstraintPart Create()
    {
        return PInvoke.SwingTwistConstraintPart_Create();
    }

    public void SetSwingType(SwingType swingType)
    {
        PInvoke.SwingTwistConstraintPart_SetSwingType(this, swingType);
    }

    public SwingType GetSwingType()
    {
        return PInvoke.SwingTwistConstraintPart_GetSwingType(this);
    }

    /// <summary>
    /// All six limits go to native code in one call: the twist pair first, then the swing Y and
    /// swing Z pairs, each given as min then max.
    /// </summary>
    public void SetLimits(float twistMinAngle, float twistMaxAngle, float swingYMinAngle, float swingYMaxAngle,
        float swingZMinAngle, float swingZMaxAngle)
    {
        PInvoke.SwingTwistConstraintPart_SetLimits(this, twistMinAngle, twistMaxAngle, swingYMinAngle, swingYMaxAngle,
            swingZMinAngle, swingZMaxAngle);
    }

    /// <summary>
    /// Static and takes no handle, so its result depends only on the two deltas given.
    /// </summary>
    public static bool DistanceToMinShorter(float deltaMin, float deltaMax)
    {
        return PInvoke.SwingTwistConstraintPart_DistanceToMinShorter(deltaMin, deltaMax);
    }

    /// <summary>
    /// swing and twist are passed by reference, so native code can overwrite the caller's
    /// quaternions. clampedAxis is an out parameter and is assigned on return.
    /// </summary>
    public void ClampSwingTwist(ref floatQuat swing, ref floatQuat twist, out uint clampedAxis)
    {
        PInvoke.SwingTwistConstraintPart_ClampSwingTwist(this, ref swing, ref twist, out clampedAxis);
    }

    public void CalculateConstraintProperties(Body body1, Body body2, floatQuat constraintRotation,
        floatQuat constraintToWorld)
    {
        PInvoke.SwingTwistConstraintPart_CalculateConstraintProperties(this, body1, body2, constraintRotation,
            constraintToWorld);
    }

    public void Deactivate()
    {
        PInvoke.SwingTwistConstraintPart_Deactivate(this);
    }

    public bool IsActive()
    {
        return PInvoke.SwingTwistConstraintPart_IsActive(this);
    }

    public void WarmStart(Body body1, Body body2, float warmStartImpulseRatio)
    {
        PInvoke.SwingTwistConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);
    }

    public bool SolveVelocityConstraint(Body body1, Body body2)
    {
        return PInvoke.SwingTwistConstraintPart_SolveVelocityConstraint(this, body1, body2);
    }

    public bool SolvePositionConstraint(Body body1, Body body2, floatQuat constraintRotation, floatQuat constraintToBody1,
        floatQuat constraintToBody2, float baumgarte)
    {
        return PInvoke.SwingTwistConstraintPart_SolvePositionConstraint(this, body1, body2, constraintRotation,
            constraintToBody1, constraintToBody2, baumgarte);
    }

    public float GetTotalSwingYLambda()
    {
        return PInvoke.SwingTwistConstraintPart_GetTotalSwingYLambda(this);
    }

    public float GetTotalSwingZLambda()
    {
        return PInvoke.SwingTwistConstraintPart_GetTotalSwingZLambda(this);
    }

    public float GetTotalTwistLambda()
    {
        return PInvoke.SwingTwistConstraintPart_GetTotalTwistLambda(this);
    }

    /// <summary>
    /// The six GetClamped getters are static and take no handle, so their values are the same for
    /// every instance; they return uint, like clampedAxis.
    /// </summary>
    public static uint GetClampedTwistMin()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedTwistMin();
    }

    public static uint GetClampedTwistMax()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedTwistMax();
    }

    public static uint GetClampedSwingYMin()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedSwingYMin();
    }

    public static uint GetClampedSwingYMax()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedSwingYMax();
    }

    public static uint GetClampedSwingZMin()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedSwingZMin();
    }

    public static uint GetClampedSwingZMax()
    {
        return PInvoke.SwingTwistConstraintPart_GetClampedSwingZMax();
    }

    /// <summary>
    /// The struct holds only the pointer, so every copy shares it; Dispose passes that pointer to
    /// the native destroy function without checking IsNull.
    /// </summary>
    public void Dispose()
    {
        PInvoke.SwingTwistConstraintPart_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator SwingTwistConstraintPart(void* ptr) => new SwingTwistConstraintPart { Pointer = new Handle((nint)ptr) };
}
