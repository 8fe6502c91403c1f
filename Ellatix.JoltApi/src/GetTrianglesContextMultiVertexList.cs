using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

/// <summary>
/// Native context that collects triangles from several mesh parts and hands them out in batches;
/// owned outright and freed by Dispose.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<GetTrianglesContextMultiVertexList, GetTrianglesContextMultiVertexList.Handle>))]
public readonly unsafe struct GetTrianglesContextMultiVertexList : IDisposable, IInteropHandle<GetTrianglesContextMultiVertexList.Handle, GetTrianglesContextMultiVertexList>, INullable
{
    /// <summary>
    /// Inside-out mirrors the triangle winding; the material is applied to every triangle handed
    /// out.
    /// </summary>
    public static GetTrianglesContextMultiVertexList Create(bool isInsideOut, PhysicsMaterial material)
    {
        // Converted to a one-byte bool to match the native signature.
        return Jolt.PInvoke.GetTrianglesContextMultiVertexList_Create((Bool8)isInsideOut, material);
    }

    /// <summary>
    /// Set the data, with macro cached localToWorld and the vertices to process.
    /// Note this uses a shallow copy of the vertices, the caller is responsible for keeping the memory valid
    /// until all the triangles are fetched.
    /// </summary>
    public void AddPart(in float4x4 localToWorld, ReadOnlySpan<float3> triangleVertices)
    {
        // The pin lasts only for this call, yet the native side keeps the pointer, so the caller
        // must keep the vertices at a fixed address, such as native or pinned memory, until all
        // triangles are fetched.
        fixed (float3* vertices = &triangleVertices.GetPinnableReference())
        {
            // The length is a vertex count, three per triangle: 9 vertices make 3 triangles.
            Jolt.PInvoke.GetTrianglesContextMultiVertexList_AddPart(this, in localToWorld, vertices, (nuint)triangleVertices.Length);
        }
    }

    /// <summary>
    /// The GetTriangles function needs to be split in 2 to be able to support filtering out edges.
    /// Since we don't know at the beginning whether we'll return any triangles at all, and we don't want to write the triangles to a temporary buffer first, we split the function in two, a GetTrianglesStart function and a GetTrianglesNext function.
    /// </summary>
    public int GetTrianglesNext(int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials)
    {
        // The buffers must have room for at least maxTrianglesRequested triangles, which is three
        // vertices each; a return of zero means all triangles have been handed out.
        return Jolt.PInvoke.GetTrianglesContextMultiVertexList_GetTrianglesNext(this, maxTrianglesRequested, (float3*)triangleVertices, (PhysicsMaterial*)materials);
    }
    
    /// <summary>
    /// Destroys and deallocates and instance.
    /// </summary>
    public void Dispose()
    {
        // Does not free the vertex memory given to AddPart; the caller still owns it.
        Jolt.PInvoke.GetTrianglesContextMultiVertexList_Destroy(this);
    }

    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer means no native context is attached.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Equality and hashing use only the pointer value.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
        
        public override string ToString() =>
            $"{nameof(Handle)} {{ {nameof(Value)} = {Value.ToString()} }}";
        
        /// <summary>
        /// Compares two values to determine inequality.
        /// </summary>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <summary>
        /// Compares two values to determine equality.
        /// </summary>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);
        
        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        public override bool Equals(object? obj)
        {
            return obj is Handle other && Equals(other);
        }

        public bool Equals(Handle other)
        {
            return Value == other.Value;
        }
        
        /// <summary>
        /// Deconstructs the handle into its raw pointer value.
        /// </summary>
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    /// <summary>
    /// A part of a mesh that can be tested against the AABox
    /// This is deliberately stored as a struct without any pointers to other structures
    /// so that it does not generate any cache misses when accessed
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct Part
    {
        /// <summary>
        /// Transform for this part
        /// </summary>
        [FieldOffset(0)]
        public float4x4 LocalToWorld;

        /// <summary>
        ///  List of vertices that make up this mesh part
        /// </summary>
        [FieldOffset(64)]
        public Ptr<float3> TriangleVertices;

        /// <summary>
        /// Amount of vertices
        /// </summary>
        [FieldOffset(72)]
        public nuint NumTriangleVertices;
    }

    /// <summary>
    /// Implicit conversion from a raw pointer.
    /// </summary>
    public static implicit operator GetTrianglesContextMultiVertexList(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
