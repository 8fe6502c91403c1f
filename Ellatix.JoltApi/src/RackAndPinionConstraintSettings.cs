/*
 * Wraps native rack-and-pinion constraint settings in a value-type handle. Its getters and setters
 * for space, hinge axis, slider axis and ratio each forward to a matching PInvoke entry point. The
 * ratio can be set in two ways: from rack and pinion tooth counts plus a rack length, or directly
 * as a float. The two SetRatio overloads call separate native functions.
 */
namespace Ellatix.JoltApi;

using Numerics;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RackAndPinionConstraintSettings, RackAndPinionConstraintSettings.Handle>))]
public readonly partial struct RackAndPinionConstraintSettings :
    TwoBodyConstraintSettings.IApi<RackAndPinionConstraintSettings>, IInteropHandle<RackAndPinionConstraintSettings.Handle, RackAndPinionConstraintSettings>, INullable
{
    public static RackAndPinionConstraintSettings Create()
        => PInvoke.RackAndPinionConstraintSettings_Create();

    /// <summary>
    /// Passes both tooth counts and the rack length to native code unchanged, with no check here
    /// for zero or negative counts.
    /// </summary>
    public void SetRatio(int numTeethRack, float rackLength, int numTeethPinion)
        => PInvoke.RackAndPinionConstraintSettings_SetRatio
        (this, numTeethRack, rackLength, numTeethPinion);

    public ConstraintSpace GetSpace()
        => PInvoke.RackAndPinionConstraintSettings_GetSpace(this);

    public void SetSpace(ConstraintSpace value)
        => PInvoke.RackAndPinionConstraintSettings_SetSpace(this, value);

    public float3 GetHingeAxis()
        => PInvoke.RackAndPinionConstraintSettings_GetHingeAxis(this);

    public void SetHingeAxis(float3 value)
        => PInvoke.RackAndPinionConstraintSettings_SetHingeAxis(this, value);

    public float3 GetSliderAxis()
        => PInvoke.RackAndPinionConstraintSettings_GetSliderAxis(this);

    public void SetSliderAxis(float3 value)
        => PInvoke.RackAndPinionConstraintSettings_SetSliderAxis(this, value);

    public float GetRatio()
        => PInvoke.RackAndPinionConstraintSettings_GetRatio(this);

    /// <summary>
    /// Shares the SetRatio name with the tooth-count overload but forwards to the separately
    /// suffixed native entry point.
    /// </summary>
    public void SetRatio(float value)
        => PInvoke.RackAndPinionConstraintSettings_SetRatio_2(this, value);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator RackAndPinionConstraintSettings(void* ptr) => new RackAndPinionConstraintSettings { Pointer = new Handle((nint)ptr) };
}
