using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Managed handle wrapper for <c>JPL::BodyCreationSettings</c>, the settings a rigid body is
/// created from.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BodyCreationSettings, BodyCreationSettings.Handle>))]
public readonly struct BodyCreationSettings : IDisposable, IInteropHandle<BodyCreationSettings.Handle, BodyCreationSettings>, INullable
{
    /// <summary>
    /// Creates settings for a body with the given shape, initial transform, motion type and object
    /// layer.
    /// </summary>
    public static BodyCreationSettings Create(Shape shape, float3 position, floatQuat rotation, MotionType motionType, ushort objectLayer)
    {
        // The returned handle owns a native object and must be released with Dispose exactly once;
        // copies of this struct share the same pointer.
        return Jolt.PInvoke.BodyCreationSettings_Create_3(shape, position, rotation, motionType, objectLayer);
    }

    /// <summary>
    /// Sets how the mass properties of the body are determined.
    /// </summary>
    public void SetOverrideMassProperties(OverrideMassProperties value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetOverrideMassProperties(this, value);
    }

    /// <summary>
    /// Sets the mass properties used when SetOverrideMassProperties asks for provided values. The
    /// native side copies them, so the MassProperties may be disposed afterwards.
    /// </summary>
    public void SetMassPropertiesOverride(MassProperties value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetMassPropertiesOverride(this, value);
    }

    public void SetAllowSleeping(bool value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetAllowSleeping(this, value);
    }

    public void SetLinearDamping(float value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetLinearDamping(this, value);
    }

    public void SetAngularDamping(float value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetAngularDamping(this, value);
    }

    public void SetFriction(float value)
    {
        Jolt.PInvoke.BodyCreationSettings_SetFriction(this, value);
    }

    public void Dispose()
    {
        // Every copy of this struct refers to the same native object, so disposing one copy leaves
        // the others dangling.
        Jolt.PInvoke.BodyCreationSettings_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BodyCreationSettings(void* ptr) => new BodyCreationSettings { Pointer = new Handle((nint)ptr) };
}
