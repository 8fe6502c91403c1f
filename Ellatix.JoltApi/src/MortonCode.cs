using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Computes 30 bit morton codes for a normalized vector
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MortonCode, MortonCode.Handle>))]
public readonly partial struct MortonCode : IDisposable, IInteropHandle<MortonCode.Handle, MortonCode>, INullable
{
    /// <summary>
    /// Constructor
    /// </summary>
    public static MortonCode Create()
    {
        var result = PInvoke.MortonCode_Create();
        return result;
    }


    /// <summary>
    /// Expand bits for a 10 bit number to 3*10 bits
    /// </summary>
    public static uint ExpandBits(float v)
    {
        // Per the summary, this spreads 10 input bits over 30 with two zero bits between each, so
        // three of these results can be interleaved into one code.
        var result = PInvoke.MortonCode_ExpandBits(v);
        return result;
    }


    /// <summary>
    /// Morton code for a normalized vector
    /// </summary>
    public static uint GetMortonCode(float3 vector, in AABox vectorBounds)
    {
        // The vector is placed within vectorBounds before coding; a vector outside the bounds does
        // not give a meaningful code.
        var result = PInvoke.MortonCode_GetMortonCode(vector, in vectorBounds);
        return result;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Unlike the reference-counted wrappers, this destroys the object directly and does not
        // check for null first.
        PInvoke.MortonCode_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator MortonCode(void* ptr) => new MortonCode { Pointer = new Handle((nint)ptr) };
}
