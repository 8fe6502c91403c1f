/*
 * Wraps native settings for a two-body constraint as a pointer-sized handle. Create asks the
 * native side to build a TwoBodyConstraint for two bodies from these settings. The other members
 * reinterpret the handle as ConstraintSettings and forward to it, so both views share one native
 * object and one reference count. Dispose releases one reference and skips a null handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TwoBodyConstraintSettings, TwoBodyConstraintSettings.Handle>))]
public readonly struct TwoBodyConstraintSettings : IDisposable, IInteropHandle<TwoBodyConstraintSettings.Handle, TwoBodyConstraintSettings>, INullable
{
    public required Handle Pointer { get; init; }

    public RTTI GetRTTI() => ((ConstraintSettings)this).GetRTTI();
    public Ellatix.Pointers.Ptr CastTo(RTTI rtti) => ((ConstraintSettings)this).CastTo(rtti);
    /// <summary>
    /// Creation is a single native call with this handle and both bodies, and the result comes back
    /// as a TwoBodyConstraint handle that IsNull can test.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2) => PInvoke.TwoBodyConstraintSettings_Create(this, body1, body2);
    public void AddRef() => ((ConstraintSettings)this).AddRef();
    public void Release() => ((ConstraintSettings)this).Release();
    public uint GetRefCount() => ((ConstraintSettings)this).GetRefCount();
    /// <summary>
    /// BitCast reuses the same pointer bits, so forwarded calls and this handle act on one native
    /// object and one reference count.
    /// </summary>
    public static implicit operator ConstraintSettings(TwoBodyConstraintSettings value) => Unsafe.BitCast<TwoBodyConstraintSettings, ConstraintSettings>(value);
    /// <summary>
    /// Each Dispose on a non-null handle calls Release once. The readonly struct keeps its Pointer,
    /// so repeated calls release repeatedly.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public void SaveBinaryState(StreamOut stream) => ((ConstraintSettings)this).SaveBinaryState(stream);
    public bool GetEnabled() => ((ConstraintSettings)this).GetEnabled();
    public void SetEnabled(bool value) => ((ConstraintSettings)this).SetEnabled(value);
    public uint GetConstraintPriority() => ((ConstraintSettings)this).GetConstraintPriority();
    public void SetConstraintPriority(uint value) => ((ConstraintSettings)this).SetConstraintPriority(value);
    public uint GetNumVelocityStepsOverride() => ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    public void SetNumVelocityStepsOverride(uint value) => ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    public uint GetNumPositionStepsOverride() => ((ConstraintSettings)this).GetNumPositionStepsOverride();
    public void SetNumPositionStepsOverride(uint value) => ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    public float GetDrawConstraintSize() => ((ConstraintSettings)this).GetDrawConstraintSize();
    public void SetDrawConstraintSize(float value) => ((ConstraintSettings)this).SetDrawConstraintSize(value);
    public ulong GetUserData() => ((ConstraintSettings)this).GetUserData();
    public void SetUserData(ulong value) => ((ConstraintSettings)this).SetUserData(value);

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer as it is; a null pointer yields a handle for which IsNull is true.
    /// </summary>
    public static unsafe implicit operator TwoBodyConstraintSettings(void* ptr) => new TwoBodyConstraintSettings { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);

    /// <summary>
    /// Implemented by the constraint handle types built on this one.
    /// </summary>
    public interface IApi<TSelf>
    {
    }
}
