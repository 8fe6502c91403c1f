/*
 * Adds convenience overloads on top of the other OpenGl members. Vertex attributes can be
 * submitted as a whole span, and vector attribute reads narrower than four components are derived
 * from the four-component query of the same family. Single buffers and vertex arrays are generated
 * through the span-based generators, and one unmanaged value can be uploaded as buffer data. None
 * of these members keeps state; each forwards straight to an overload defined elsewhere in the
 * class.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

using Ellatix.Numerics;
using Ellatix.OpenGlApi;
using System;

public static partial class OpenGl
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void VertexAttributes(ReadOnlySpan<GlAttribute> attributes)
    {
        // Attributes are applied one call each, in span order; an empty span makes no calls.
        foreach (var attribute in attributes)
        {
            VertexAttribute(attribute);
        }
    }

    public static void GetVertexAttributeFloat(uint index, out double value)
    {
        // The narrower getters all query the full four-component vector and keep a prefix; here
        // only X survives, so a read of (1, 2, 3, 4) yields 1.
        GetVertexAttributeFloat(index, out double4 s);
        value = s.X;
    }

    public static void GetVertexAttributeFloat(uint index, out double2 value)
    {
        GetVertexAttributeFloat(index, out double4 s);
        // XY keeps the first two components: (1, 2, 3, 4) becomes (1, 2).
        value = s.XY;
    }

    public static void GetVertexAttributeFloat(uint index, out double3 value)
    {
        GetVertexAttributeFloat(index, out double4 s);
        // XYZ keeps three components: (1, 2, 3, 4) becomes (1, 2, 3).
        value = s.XYZ;
    }

    public static void GetVertexAttributeDouble(uint index, out double value)
    {
        GetVertexAttributeDouble(index, out double4 s);
        value = s.X;
    }

    public static void GetVertexAttributeDouble(uint index, out double2 value)
    {
        GetVertexAttributeDouble(index, out double4 s);
        value = s.XY;
    }

    public static void GetVertexAttributeDouble(uint index, out double3 value)
    {
        GetVertexAttributeDouble(index, out double4 s);
        value = s.XYZ;
    }

    public static void GetVertexAttributeFloat(uint index, out float value)
    {
        GetVertexAttributeFloat(index, out float4 s);
        value = s.X;
    }

    public static void GetVertexAttributeFloat(uint index, out float2 value)
    {
        GetVertexAttributeFloat(index, out float4 s);
        value = s.XY;
    }

    public static void GetVertexAttributeFloat(uint index, out float3 value)
    {
        GetVertexAttributeFloat(index, out float4 s);
        value = s.XYZ;
    }

    public static void GetVertexAttributeFloat(uint index, out int value)
    {
        // Reads the int4 form through the GetVertexAttributeFloat overload that takes int4, then
        // keeps X like the other single-value getters.
        GetVertexAttributeFloat(index, out int4 s);
        value = s.X;
    }

    public static void GetVertexAttributeFloat(uint index, out int2 value)
    {
        GetVertexAttributeFloat(index, out int4 s);
        value = s.XY;
    }

    public static void GetVertexAttributeFloat(uint index, out int3 value)
    {
        GetVertexAttributeFloat(index, out int4 s);
        value = s.XYZ;
    }

    public static void GetVertexAttributeInt(uint index, out int value)
    {
        GetVertexAttributeInt(index, out int4 s);
        value = s.X;
    }

    public static void GetVertexAttributeInt(uint index, out int2 value)
    {
        GetVertexAttributeInt(index, out int4 s);
        value = s.XY;
    }

    public static void GetVertexAttributeInt(uint index, out int3 value)
    {
        GetVertexAttributeInt(index, out int4 s);
        value = s.XYZ;
    }

    public static void GetVertexAttributeUInt(uint index, out uint value)
    {
        GetVertexAttributeUInt(index, out uint4 s);
        value = s.X;
    }

    public static void GetVertexAttributeUInt(uint index, out uint2 value)
    {
        GetVertexAttributeUInt(index, out uint4 s);
        value = s.XY;
    }

    public static void GetVertexAttributeUInt(uint index, out uint3 value)
    {
        GetVertexAttributeUInt(index, out uint4 s);
        value = s.XYZ;
    }


    public static GlBuffer GenBuffer()
    {
        // A one-element stack span lets the span-based generator fill the single handle without a
        // heap array; element 0 is the only result.
        Span<GlBuffer> result = stackalloc GlBuffer[1];
        GenBuffers(result);
        return result[0];
    }

    public static GlVertexArray GenVertexArray()
    {
        Span<GlVertexArray> result = stackalloc GlVertexArray[1];
        GenVertexArrays(result);
        return result[0];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void BufferData<T>(GlBindTarget target, T data, GlBufferUsage usage) where T : unmanaged
    {
        // The span views this method's own copy of data as one element, so it is valid only until
        // this call returns.
        BufferData(target, new ReadOnlySpan<T>(in data), usage);
    }
}
