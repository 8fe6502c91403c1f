using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MeshShapeSettings, MeshShapeSettings.Handle>))]
public readonly partial struct MeshShapeSettings : IDisposable, IInteropHandle<MeshShapeSettings.Handle,
    MeshShapeSettings>, INullable
{
    /// <summary>
    /// Both spans are pinned for the whole native call so the engine can read them in place; an
    /// empty span gives a null pointer with length 0.
    /// </summary>
    public static unsafe MeshShapeSettings Create(ReadOnlySpan<Triangle> triangles,
        ReadOnlySpan<PhysicsMaterial> materials)
    {
        fixed (PhysicsMaterial* materialsBase = &materials.GetPinnableReference())
        fixed (Triangle* trianglesBase = &triangles.GetPinnableReference())
        {
            // Lengths are passed as nuint; a negative length is not possible because span lengths
            // are never negative.
            var result = PInvoke.MeshShapeSettings_Create(trianglesBase, (nuint)triangles.Length, materialsBase,
                (nuint)materials.Length);
            return result;
        }
    }


    /// <summary>
    /// Creates an empty mesh shape settings object.
    /// </summary>
    public static MeshShapeSettings Create()
    {
        // Returns settings with no vertices, triangles or materials; fill them with the setters
        // before CreateShape.
        var result = PInvoke.MeshShapeSettings_Create_2();
        return result;
    }


    /// <summary>
    /// Create a mesh shape.
    /// </summary>
    public static unsafe MeshShapeSettings Create(ReadOnlySpan<float3> vertices,
        ReadOnlySpan<IndexedTriangle> triangles, ReadOnlySpan<PhysicsMaterial> materials = default)
    {
        // All three spans stay pinned only until the call returns, so the native side must copy
        // what it keeps.
        fixed (PhysicsMaterial* materialsPtr = &materials.GetPinnableReference())
        fixed (IndexedTriangle* trianglesPtr = &triangles.GetPinnableReference())
        fixed (float3* verticesPtr = &vertices.GetPinnableReference())
        {
            // Triangles index into vertices, so every index in triangles must be lower than
            // vertices.Length.
            var result = PInvoke.MeshShapeSettings_Create_3(verticesPtr, (nuint)vertices.Length, trianglesPtr,
                (nuint)triangles.Length, materialsPtr, (nuint)materials.Length);
            return result;
        }
    }


    /// <inheritdoc cref="ShapeSettings.GetRTTI()"/>
    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    /// <inheritdoc cref="ShapeSettings.CastTo(RTTI)"/>
    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    /// <summary>
    /// Sanitize the mesh data (remove degenerate and duplicate triangles).
    /// </summary>
    public void Sanitize()
    {
        // Removes degenerate and duplicate triangles in place, so triangle counts and positions
        // read before this call may no longer match.
        PInvoke.MeshShapeSettings_Sanitize(this);
    }


    /// <inheritdoc cref="ShapeSettings.CreateShape()"/>
    public Shape CreateShape()
    {
        // The created shape is a reference-counted Shape; the caller owns one reference and
        // disposes it.
        return ((ShapeSettings)this).CreateShape();
    }

    /// <summary>
    /// Container holding triangle vertices.
    /// </summary>
    [return: FixedAttribute]
    public unsafe Span<float3> GetTriangleVertices()
    {
        PInvoke.MeshShapeSettings_GetTriangleVertices(this, out var result);
        // The span points straight into native memory with no copy; it becomes invalid once the
        // vertex list is changed or the settings are released. The checked cast throws if the
        // count exceeds int.MaxValue.
        return new Span<float3>((void*)result.Data, checked((int)result.Count));
    }


    /// <summary>
    /// Container holding triangle vertices.
    /// </summary>
    public unsafe void SetTriangleVertices(ReadOnlySpan<float3> value)
    {
        fixed (float3* dataPtr = &value.GetPinnableReference())
        {
            // The span is pinned only for the call, so the native setter has to copy the data.
            PInvoke.MeshShapeSettings_SetTriangleVertices(this, dataPtr, (nuint)value.Length);
        }
    }


    /// <summary>
    /// Indexed triangle list.
    /// </summary>
    [return: FixedAttribute]
    public unsafe Span<IndexedTriangle> GetIndexedTriangles()
    {
        PInvoke.MeshShapeSettings_GetIndexedTriangles(this, out var result);
        // Like the vertex span, this is a live view of native storage that is only valid while the
        // list is not changed.
        return new Span<IndexedTriangle>((void*)result.Data, checked((int)result.Count));
    }


    /// <summary>
    /// Indexed triangle list.
    /// </summary>
    public unsafe void SetIndexedTriangles(ReadOnlySpan<IndexedTriangle> value)
    {
        fixed (IndexedTriangle* dataPtr = &value.GetPinnableReference())
        {
            PInvoke.MeshShapeSettings_SetIndexedTriangles(this, dataPtr, (nuint)value.Length);
        }
    }


    /// <summary>
    /// Holds the physics material for each triangle.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterials()
    {
        // The native material container is wrapped as is, not copied into a managed array.
        var result = new NativeArray<PhysicsMaterial>(PInvoke.MeshShapeSettings_GetMaterials(this));
        return result;
    }


    /// <summary>
    /// Holds the physics material for each triangle.
    /// </summary>
    public unsafe void SetMaterials(ReadOnlySpan<PhysicsMaterial> value)
    {
        fixed (PhysicsMaterial* dataPtr = &value.GetPinnableReference())
        {
            PInvoke.MeshShapeSettings_SetMaterials(this, dataPtr, (nuint)value.Length);
        }
    }


    /// <summary>
    /// How many triangles to store in each node (max).
    /// </summary>
    public uint GetMaxTrianglesPerLeaf()
    {
        var result = PInvoke.MeshShapeSettings_GetMaxTrianglesPerLeaf(this);
        return result;
    }


    /// <summary>
    /// How many triangles to store in each node (max).
    /// </summary>
    public void SetMaxTrianglesPerLeaf(uint value)
    {
        // Takes effect only for shapes created after it is set.
        PInvoke.MeshShapeSettings_SetMaxTrianglesPerLeaf(this, value);
    }


    /// <summary>
    /// If the angle between triangles is bigger than this angle, we will always enable active edges between the triangles.
    /// </summary>
    public float GetActiveEdgeCosThresholdAngle()
    {
        // Stored as a cosine, not an angle: a larger angle gives a smaller value, for example 5
        // degrees is about 0.996.
        var result = PInvoke.MeshShapeSettings_GetActiveEdgeCosThresholdAngle(this);
        return result;
    }


    /// <summary>
    /// If the angle between triangles is bigger than this angle, we will always enable active edges between the triangles.
    /// </summary>
    public void SetActiveEdgeCosThresholdAngle(float value)
    {
        PInvoke.MeshShapeSettings_SetActiveEdgeCosThresholdAngle(this, value);
    }


    /// <summary>
    /// Whether to store per triangle user data.
    /// </summary>
    public bool GetPerTriangleUserData()
    {
        var result = (bool)PInvoke.MeshShapeSettings_GetPerTriangleUserData(this);
        return result;
    }


    /// <summary>
    /// Whether to store per triangle user data.
    /// </summary>
    public void SetPerTriangleUserData(bool value)
    {
        // Must be set before the shape is created; GetTriangleUserData on the finished shape
        // relies on it.
        PInvoke.MeshShapeSettings_SetPerTriangleUserData(this, (Bool8)value);
    }


    /// <summary>
    /// Controls the method that is used to build the mesh shape.
    /// </summary>
    public BuildQuality GetBuildQuality()
    {
        var result = PInvoke.MeshShapeSettings_GetBuildQuality(this);
        return result;
    }


    /// <summary>
    /// Controls the method that is used to build the mesh shape.
    /// </summary>
    public void SetBuildQuality(BuildQuality value)
    {
        PInvoke.MeshShapeSettings_SetBuildQuality(this, value);
    }
    

    #region IRefTarget Methods
    
    /// <inheritdoc cref="ShapeSettings.AddRef()"/>
    public void AddRef()
    {
        ((ShapeSettings)this).AddRef();
    }

    /// <inheritdoc cref="ShapeSettings.Release()"/>
    public void Release()
    {
        ((ShapeSettings)this).Release();
    }

    /// <inheritdoc cref="ShapeSettings.GetRefCount()"/>
    public uint GetRefCount()
    {
        var result = ((ShapeSettings)this).GetRefCount();
        return result;
    }
    #endregion

    /// <summary>
    /// Upcast this type to the base type.
    /// </summary>
    public static implicit operator ShapeSettings(MeshShapeSettings value) =>
        Unsafe.BitCast<MeshShapeSettings, ShapeSettings>(value);

    /// <inheritdoc />
    public void Dispose()
    {
        // A null handle is skipped so a default settings struct can be disposed without a native
        // call.
        if (this.IsNull())
        {
            return;
        }

        // Only releases this reference; a shape already created from these settings keeps its own
        // state.
        this.Release();
    }

    /// <inheritdoc />
    public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

    /// <inheritdoc />
    public ulong GetUserData() => ((ShapeSettings)this).GetUserData();

    /// <inheritdoc />
    public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

    /// <summary>
    /// The numeric values must match the native enum because they are passed across the boundary
    /// unchanged.
    /// </summary>
    public enum BuildQuality
    {
        FavorRuntimePerformance = 0,
        FavorBuildSpeed = 1
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator MeshShapeSettings(void* ptr) => new MeshShapeSettings { Pointer = new Handle((nint)ptr) };
}
