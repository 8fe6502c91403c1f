using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

#nullable enable

/// <summary>
/// Implementation of a StateRecorder that stores the state in memory and can both be used
/// for reading and writing.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StateRecorderImpl, StateRecorderImpl.Handle>))]
public readonly struct StateRecorderImpl : IDisposable, IInteropHandle<StateRecorderImpl.Handle, StateRecorderImpl>, INullable
{
    public static StateRecorderImpl Create()
    {
        return Jolt.PInvoke.StateRecorderImpl_Create();
    }

    public void WriteBytes(Ptr data, ByteSize numBytes)
    {
        ((StreamOut) this).WriteBytes(data, numBytes);
    }

    public void Rewind()
    {
        Jolt.PInvoke.StateRecorderImpl_Rewind(this);
    }

    /// <summary>
    /// Clear the state recorder and prepare for writing again.
    /// </summary>
    public void Clear()
    {
        Jolt.PInvoke.StateRecorderImpl_Clear(this);
    }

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

    /// <summary>
    /// Check if reference matches the state of this snapshot.
    /// </summary>
    public bool IsEqual(StateRecorderImpl reference)
    {
        return (bool)Jolt.PInvoke.StateRecorderImpl_IsEqual(this, reference);
    }

    public nuint GetDataSize()
    {
        return Jolt.PInvoke.StateRecorderImpl_GetDataSize(this);
    }

    /// <summary>
    /// Copy the current contents to the specified buffer.
    /// </summary>
    public unsafe ByteSize GetData(Span<byte> buffer)
    {
        fixed (byte* bufferPtr = &buffer.GetPinnableReference())
        {
            return (ByteSize)Jolt.PInvoke.StateRecorderImpl_GetDataBytes(this, bufferPtr, (nuint)buffer.Length);
        }
    }

    public unsafe void WriteBytes(ReadOnlySpan<byte> data)
    {
        fixed (byte* dataPtr = &data.GetPinnableReference())
        {
            Jolt.PInvoke.StateRecorderImpl_WriteByteSpan(this, dataPtr, (nuint)data.Length);
        }
    }
    public static implicit operator StateRecorder(StateRecorderImpl value) => Unsafe.BitCast<StateRecorderImpl, StateRecorder>(value);
    public static implicit operator StreamIn(StateRecorderImpl value) => Unsafe.BitCast<StateRecorderImpl, StreamIn>(value);
    public static implicit operator StreamOut(StateRecorderImpl value) => Jolt.PInvoke.StateRecorderImpl_AsStreamOut(value);



    public void Dispose()
    {
        Jolt.PInvoke.StateRecorderImpl_Destroy(this);
    }

    public void SetValidating(bool validating)
    {
        ((StateRecorder) this).SetValidating(validating);
    }

    public bool IsValidating()
    {
        return ((StateRecorder) this).IsValidating();
    }

    public void SetIsLastPart(bool isLastPart)
    {
        ((StateRecorder) this).SetIsLastPart(isLastPart);
    }

    public bool IsLastPart()
    {
        return ((StateRecorder) this).IsLastPart();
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

    public static unsafe implicit operator StateRecorderImpl(void* ptr) => new StateRecorderImpl() { Pointer = new StateRecorderImpl.Handle((nint) ptr) };
}
