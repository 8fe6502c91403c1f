/*
 * Wraps a native angle constraint part as a handle-only struct, forwarding every call to the
 * PInvoke function of matching name with this handle as the first argument. A caller creates the
 * part and picks one CalculateConstraintProperties variant to prime it for a step. It may then
 * warm start, solve velocity and position, and read the accumulated lambda; the wrapper itself
 * checks none of this order. All state lives natively, so copies of the struct act on the same
 * part, and Dispose must run once.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AngleConstraintPart, Handle>))]
public readonly partial struct AngleConstraintPart : IDisposable, IInteropHandle<AngleConstraintPart.Handle, AngleConstraintPart>, INullable
{
    /// <summary>
    /// The part is allocated natively and stays alive until Dispose; nothing here frees it
    /// automatically.
    /// </summary>
    public static AngleConstraintPart Create() => PInvoke.AngleConstraintPart_Create();

    /// <summary>
    /// The bias default of 0 lives only on this defining declaration, which is where C# callers
    /// take optional values from; the implementing declaration below carries none.
    /// </summary>
    public partial void CalculateConstraintProperties(Body body1, Body body2, float3 worldSpaceAxis, float bias = 0);
    /// <summary>
    /// The frequency-and-damping, stiffness-and-damping and SpringSettings variants all take
    /// deltaTime and the constraint error c on top of the plain variant's arguments. They differ
    /// only in how the softness is specified.
    /// </summary>
    public partial void CalculateConstraintPropertiesWithFrequencyAndDamping(float deltaTime,
                                                                             Body body1,
                                                                             Body body2,
                                                                             float3 worldSpaceAxis,
                                                                             float bias,
                                                                             float c,
                                                                             float frequency,
                                                                             float damping);
    public partial void CalculateConstraintPropertiesWithStiffnessAndDamping(float deltaTime,
                                                                             Body body1,
                                                                             Body body2,
                                                                             float3 worldSpaceAxis,
                                                                             float bias,
                                                                             float c,
                                                                             float stiffness,
                                                                             float damping);
    /// <summary>
    /// The limit and motor variants receive the same arguments; only the native entry point they
    /// reach differs.
    /// </summary>
    public partial void CalculateConstraintPropertiesWithSettingsForLimit(float deltaTime,
                                                                          Body body1,
                                                                          Body body2,
                                                                          float3 worldSpaceAxis,
                                                                          float bias,
                                                                          float c,
                                                                          SpringSettings springSettings);
    public partial void CalculateConstraintPropertiesWithSettingsForMotor(float deltaTime,
                                                                           Body body1,
                                                                           Body body2,
                                                                           float3 worldSpaceAxis,
                                                                           float bias,
                                                                           float c,
                                                                           SpringSettings springSettings);
    public partial void Deactivate();
    public partial bool IsActive();
    /// <summary>
    /// Unlike the axis part, warm starting and position solving take no axis here; only the
    /// property calculations and SolveVelocityConstraint receive worldSpaceAxis.
    /// </summary>
    public partial void WarmStart(Body body1, Body body2, float warmStartImpulseRatio);
    /// <summary>
    /// minLambda and maxLambda bound the impulse accumulated across calls, which GetTotalLambda
    /// then reports; the bool is the native result passed back unchanged.
    /// </summary>
    public partial bool SolveVelocityConstraint(Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda);
    public partial float GetTotalLambda();
    /// <summary>
    /// baumgarte scales how much of the position error c is corrected; the bool is passed back
    /// unchanged.
    /// </summary>
    public partial bool SolvePositionConstraint(Body body1, Body body2, float c, float baumgarte);
    public partial void Dispose();

    public partial void CalculateConstraintProperties(Body body1, Body body2, float3 worldSpaceAxis, float bias) => PInvoke.AngleConstraintPart_CalculateConstraintProperties(this, body1, body2, worldSpaceAxis, bias);

    public partial void CalculateConstraintPropertiesWithFrequencyAndDamping(float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, float frequency, float damping) => PInvoke.AngleConstraintPart_CalculateConstraintPropertiesWithFrequencyAndDamping(this, deltaTime, body1, body2, worldSpaceAxis, bias, c, frequency, damping);

    public partial void CalculateConstraintPropertiesWithStiffnessAndDamping(float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, float stiffness, float damping) => PInvoke.AngleConstraintPart_CalculateConstraintPropertiesWithStiffnessAndDamping(this, deltaTime, body1, body2, worldSpaceAxis, bias, c, stiffness, damping);

    public partial void CalculateConstraintPropertiesWithSettingsForLimit(float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings) => PInvoke.AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForLimit(this, deltaTime, body1, body2, worldSpaceAxis, bias, c, springSettings);

    public partial void CalculateConstraintPropertiesWithSettingsForMotor(float deltaTime, Body body1, Body body2, float3 worldSpaceAxis, float bias, float c, SpringSettings springSettings) => PInvoke.AngleConstraintPart_CalculateConstraintPropertiesWithSettingsForMotor(this, deltaTime, body1, body2, worldSpaceAxis, bias, c, springSettings);

    public partial void Deactivate() => PInvoke.AngleConstraintPart_Deactivate(this);

    public partial bool IsActive() => PInvoke.AngleConstraintPart_IsActive(this);

    public partial void WarmStart(Body body1, Body body2, float warmStartImpulseRatio) => PInvoke.AngleConstraintPart_WarmStart(this, body1, body2, warmStartImpulseRatio);

    public partial bool SolveVelocityConstraint(Body body1, Body body2, float3 worldSpaceAxis, float minLambda, float maxLambda) => PInvoke.AngleConstraintPart_SolveVelocityConstraint(this, body1, body2, worldSpaceAxis, minLambda, maxLambda);

    public partial float GetTotalLambda() => PInvoke.AngleConstraintPart_GetTotalLambda(this);

    public partial bool SolvePositionConstraint(Body body1, Body body2, float c, float baumgarte) => PInvoke.AngleConstraintPart_SolvePositionConstraint(this, body1, body2, c, baumgarte);

    /// <summary>
    /// Destroys the native part; any copy of this struct still holds the same, now stale, handle,
    /// so none may be used afterwards.
    /// </summary>
    public partial void Dispose() => PInvoke.AngleConstraintPart_Destroy(this);

    /// <summary>
    /// A record struct, so two handles compare equal exactly when their addresses match.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// required forces object initializers to set it, but default(AngleConstraintPart) still yields
    /// a zero handle, which IsNull reports.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any pointer without checking it; a null pointer produces a part for which IsNull
    /// returns true.
    /// </summary>
    public static unsafe implicit operator AngleConstraintPart(void* ptr) => new AngleConstraintPart { Pointer = new Handle((nint)ptr) };
}
