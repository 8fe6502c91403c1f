/*
 * Wraps a native triangle context that is built from a shape transform, a local matrix, a vertex
 * list and a material, and is then read through repeated GetTrianglesNext calls. Dispose destroys
 * the native object. As with the other handle structs, copies share the same pointer.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GetTrianglesContextVertexList, GetTrianglesContextVertexList.Handle>))]
public readonly struct GetTrianglesContextVertexList : IDisposable, IInteropHandle<GetTrianglesContextVertexList.Handle, GetTrianglesContextVertexList>, INullable
{
    public static GetTrianglesContextVertexList Create(float3 positionCOM, floatQuat rotation, float3 scale, in float4x4 localTransform, ReadOnlySpan<float3> triangleVertices, PhysicsMaterial material)
    {
        unsafe
        {
            // The span stays pinned only until the native call returns. For an empty span
            // GetPinnableReference yields a null reference, so a null pointer with length 0 is
            // passed.
            fixed (float3* triangleVerticesPtr = &triangleVertices.GetPinnableReference())
            {
                return (global::Ellatix.JoltApi.Jolt.PInvoke.GetTrianglesContextVertexList_Create(positionCOM, rotation, scale, in localTransform, triangleVerticesPtr, (nuint)triangleVertices.Length, material));
            }
        }
    }

    public unsafe int GetTrianglesNext(int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials)
    {
        // Each Ptr is reinterpreted as a raw pointer to a caller-owned buffer and handed to the
        // native call. The int it returns is passed back unchanged.
        return (global::Ellatix.JoltApi.Jolt.PInvoke.GetTrianglesContextVertexList_GetTrianglesNext(this, maxTrianglesRequested, (float3*)triangleVertices, (PhysicsMaterial*)materials));
    }

    public void Dispose()
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.GetTrianglesContextVertexList_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps any raw pointer, including null, without taking a reference or checking it.
    /// </summary>
    public static unsafe implicit operator GetTrianglesContextVertexList(void* ptr)
    {
        return new GetTrianglesContextVertexList { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);
}
