using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

#nullable enable

/// <summary>
/// Records the state of a simulation so that it can be restored or validated.
/// Use <see cref="StateRecorderImpl"/> for an in-memory implementation.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StateRecorder, StateRecorder.Handle>))]
public readonly struct StateRecorder : IInteropHandle<StateRecorder.Handle, StateRecorder>, INullable
{
    /// <summary>
    /// Set/get validating state of this stream. A validating stream saves extra information to validate that the
    /// simulation is restored in the exact same manner. Note that this requires that the StreamOut and StreamIn
    /// functions are called with the exact same type sequence since no type information is saved.
    /// When the stream is set to validating mode the CRC of all streamed values is written to the stream.
    /// When reading, this CRC is then checked against the CRC of the values read and an assertion will trigger when they don't match.
    /// It is called validating as we use this stream to validate that we correctly serialize all simulation state.
    /// </summary>
    public void SetValidating(bool validating)
    {
        Jolt.PInvoke.StateRecorder_SetValidating(this, (Bool8) validating);
    }

    public bool IsValidating()
    {
        return (bool)Jolt.PInvoke.StateRecorder_IsValidating(this);
    }

    public void SetIsLastPart(bool isLastPart)
    {
        Jolt.PInvoke.StateRecorder_SetIsLastPart(this, (Bool8) isLastPart);
    }

    public bool IsLastPart()
    {
        return (bool)Jolt.PInvoke.StateRecorder_IsLastPart(this);
    }

    public static implicit operator StreamIn(StateRecorder value) => Unsafe.BitCast<StateRecorder, StreamIn>(value);
    public static implicit operator StreamOut(StateRecorder value) => Jolt.PInvoke.StateRecorder_AsStreamOut(value);

    public void ReadBytes(Ptr data, ByteSize numBytes)
    {
        ((StreamIn) this).ReadBytes(data, numBytes);
    }

    public bool IsEOF()
    {
        return ((StreamIn) this).IsEOF();
    }

    public bool IsFailed()
    {
        return ((StreamIn) this).IsFailed();
    }

    public void Read(out float3 vec)
    {
        ((StreamIn) this).Read(out vec);
    }

    public void Read(out double3 vec)
    {
        ((StreamIn) this).Read(out vec);
    }

    public void Read(out double4x4 vec)
    {
        ((StreamIn) this).Read(out vec);
    }
    public void WriteBytes(Ptr data, ByteSize numBytes)
    {
        ((StreamOut) this).WriteBytes(data, numBytes);
    }

    public void Write(float3 vec)
    {
        ((StreamOut) this).Write(vec);
    }

    public void Write(double3 vec)
    {
        ((StreamOut) this).Write(vec);
    }
    public void Write(in double4x4 vec)
    {
        ((StreamOut) this).Write(in vec);
    }
    
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
    }

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator StateRecorder(void* ptr) => new StateRecorder() { Pointer = new StateRecorder.Handle((nint) ptr) };
}
