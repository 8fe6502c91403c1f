/*
 * Wraps a native mesh collision shape in a value type that holds only a pointer-sized handle, so
 * every copy of a MeshShape refers to the same native object. Most instance methods upcast to
 * Shape through the implicit operator, which reinterprets the same bits, and forward to the
 * matching Shape member. Construction, the mesh-specific queries, registration and the two
 * debug-draw switches call PInvoke directly instead. Lifetime follows reference counting: AddRef
 * and Release adjust the native count, and Dispose releases one reference unless the handle is
 * zero. Create(settings) is the only member here that turns a null native result into a
 * JoltException.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MeshShape, MeshShape.Handle>))]
public readonly partial struct MeshShape : IDisposable, IInteropHandle<MeshShape.Handle, MeshShape>, INullable
{
    /// <summary>
    /// The native result is returned as is, with no null check, unlike the overload that takes
    /// settings; callers that need a usable shape should test IsNull themselves.
    /// </summary>
    public static MeshShape Create()
    {
        var result = PInvoke.MeshShape_Create();
        return result;
    }

    /// <summary>
    /// A zero handle from the native call counts as failure and becomes an exception built from the
    /// last recorded native error, so a value returned from this overload is never null.
    /// </summary>
    public static MeshShape Create(MeshShapeSettings settings)
    {
        var result = PInvoke.MeshShape_Create_2(settings);
        if (result.IsNull())
        {
            throw JoltException.FromLastError();
        }
        return result;
    }
    
    #region Shape Methods
    
    /// <inheritdoc cref="Shape.MustBeStatic()"/>
    public bool MustBeStatic()
    {
        // Each forwarding member follows this pattern: the cast copies the handle bits into a
        // Shape value, so the call reaches the same native object and takes no extra reference.
        var result = ((Shape)this).MustBeStatic();
        return result;
    }

    /// <inheritdoc cref="Shape.GetLocalBounds()"/>
    public AABox GetLocalBounds()
    {
        var result = ((Shape)this).GetLocalBounds();
        return result;
    }
    
    /// <inheritdoc cref="Shape.GetSubShapeIDBitsRecursive()"/>
    public uint GetSubShapeIDBitsRecursive()
    {
        var result = ((Shape)this).GetSubShapeIDBitsRecursive();
        return result;
    }

    /// <inheritdoc cref="Shape.GetInnerRadius()"/>
    public float GetInnerRadius()
    {
        var result = ((Shape)this).GetInnerRadius();
        return result;
    }

    /// <inheritdoc cref="Shape.GetMassProperties()"/>
    public MassProperties GetMassProperties()
    {
        var result = ((Shape)this).GetMassProperties();
        return result;
    }

    /// <inheritdoc cref="Shape.GetMaterial(uint)"/>
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        var result = ((Shape)this).GetMaterial(subShapeID);
        return result;
    }

    /// <summary>
    /// Get the list of materials used by this shape.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterialList()
    {
        // Unlike the forwarded members, this reads the mesh's own material list through a
        // MeshShape-specific native call and wraps the result in a NativeArray.
        var result = new NativeArray<PhysicsMaterial>(PInvoke.MeshShape_GetMaterialList(this));
        return result;
    }

    /// <summary>
    /// Get the index of the material of a specific triangle of this shape.
    /// </summary>
    public uint GetMaterialIndex(uint subShapeID)
    {
        // The handle and the sub-shape ID go straight to native code; no range check on the ID
        // happens on this side.
        var result = PInvoke.MeshShape_GetMaterialIndex(this, subShapeID);
        return result;
    }

    /// <inheritdoc cref="Shape.GetSurfaceNormal(uint, float3)"/>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        var result = ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
        return result;
    }

    /// <inheritdoc cref="Shape.GetSupportingFace(uint, float3, float3, in float4x4, out StaticArrayVec3_32)"/>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale,
        in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <inheritdoc cref="Shape.Draw"/>
    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color,
        bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <inheritdoc cref="Shape.CastRay(in RayCast, SubShapeIDCreator, ref RayCastResult)"/>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        var result = ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
        return result;
    }

    /// <inheritdoc cref="Shape.CastRay(in RayCast, RayCastSettings, SubShapeIDCreator, Span{RayCastResult}, out uint, ShapeFilter)"/>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator,
        Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        var result = ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits,
            shapeFilter);
        return result;
    }

    /// <inheritdoc cref="Shape.CastRayClosest(in RayCast, RayCastSettings, SubShapeIDCreator, out RayCastResult, ShapeFilter)"/>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator,
        out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        var res = ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
        return res;
    }

    /// <inheritdoc cref="Shape.CollidePoint(float3, SubShapeIDCreator, Span{CollidePointResult}, out uint, ShapeFilter)"/>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results,
        out uint totalHits, ShapeFilter shapeFilter = default)
    {
        var numHits = ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
        return numHits;
    }

    /// <inheritdoc cref="Shape.CollideSoftBodyVertices(in float4x4, float3, CollideSoftBodyVertexIterator, uint, int)"/>
    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale,
        CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices,
            collidingShapeIndex);
    }

    /// <inheritdoc cref="Shape.GetTrianglesStart(ref Shape.GetTrianglesContext, in AABox, float3, floatQuat, float3)"/>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM,
        floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <inheritdoc cref="Shape.GetTrianglesNext(ref Shape.GetTrianglesContext, int, Ptr{float3}, Ptr{PhysicsMaterial})"/>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested,
        Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        // In Jolt, triangles are read by calling GetTrianglesStart once and then calling this with
        // the same context until it returns zero; the context carries the iteration state between
        // the calls.
        var result = ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices,
            materials);
        return result;
    }

    /// <inheritdoc cref="Shape.GetSubmergedVolume"/>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface,
        out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume,
            out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    /// <inheritdoc cref="Shape.SaveBinaryState(StreamOut)"/>
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    /// <inheritdoc cref="Shape.SaveMaterialState()"/>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        // Pairs with RestoreMaterialState: the array saved here is the form that method takes back
        // as a span.
        var result = ((Shape)this).SaveMaterialState();
        return result;
    }

    /// <inheritdoc cref="Shape.RestoreMaterialState(ReadOnlySpan{PhysicsMaterial})"/>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

    /// <inheritdoc cref="Shape.GetStats()"/>
    public Shape.Stats GetStats()
    {
        var result = ((Shape)this).GetStats();
        return result;
    }

    /// <inheritdoc cref="Shape.GetVolume()"/>
    public float GetVolume()
    {
        var result = ((Shape)this).GetVolume();
        return result;
    }
    
    #endregion

    /// <summary>
    /// Get user data of a specific triangle of this shape.
    /// If <see cref="MeshShapeSettings.GetPerTriangleUserData()"/> is <see langword="false"/> every triangle will have the same user data.
    /// </summary>
    public uint GetTriangleUserData(uint subShapeID)
    {
        // Unlike GetSubShapeUserData, which goes through Shape and returns a ulong, this
        // mesh-specific native call returns a 32-bit value for the triangle picked by the ID.
        var result = PInvoke.MeshShape_GetTriangleUserData(this, subShapeID);
        return result;
    }

    /// <summary>
    /// Register shape functions with the registry.
    /// </summary>
    public static void Register()
    {
        // Static and argument-free, so it can run before any MeshShape exists.
        PInvoke.MeshShape_Register();
    }
    

    /// <summary>
    /// Get whether we should draw the triangle groups.
    /// </summary>
    public static bool GetDrawTriangleGroups()
    {
        // The native call returns a Bool8, which is converted to bool here; the matching setter
        // converts the other way.
        var result = (bool)PInvoke.MeshShape_GetDrawTriangleGroups();
        return result;
    }


    /// <summary>
    /// Set whether we should draw the triangle groups.
    /// </summary>
    public static void SetDrawTriangleGroups(bool value)
    {
        // The setter is static and takes no handle, so the option it changes is not tied to any
        // one shape.
        PInvoke.MeshShape_SetDrawTriangleGroups((Bool8)value);
    }
    
    
    /// <summary>
    /// Get whether we should draw outlines around active edges.
    /// </summary>
    public static bool GetDrawTriangleOutlines()
    {
        var result = (bool)PInvoke.MeshShape_GetDrawTriangleOutlines();
        return result;
    }


    /// <summary>
    /// Set whether we should draw outlines around active edges.
    /// </summary>
    public static void SetDrawTriangleOutlines(bool value)
    {
        PInvoke.MeshShape_SetDrawTriangleOutlines((Bool8)value);
    }
    

    #region IRefTarget Methods
    
    /// <inheritdoc cref="Shape.AddRef()"/>
    public void AddRef()
    {
        ((Shape)this).AddRef();
    }

    /// <inheritdoc cref="Shape.Release()"/>
    public void Release()
    {
        ((Shape)this).Release();
    }

    /// <inheritdoc cref="Shape.GetRefCount()"/>
    public uint GetRefCount()
    {
        // Copies share the handle, so every copy of this struct reports the same native count.
        var result = ((Shape)this).GetRefCount();
        return result;
    }
    #endregion

    /// <summary>
    /// Upcast this type to the base type.
    /// </summary>
    public static implicit operator Shape(MeshShape value) => Unsafe.BitCast<MeshShape, Shape>(value);

    /// <inheritdoc />
    public void Dispose()
    {
        // A zero handle has no native object, so Release is skipped. Pointer is not cleared
        // because the struct is readonly, so each Dispose on this value or on any copy releases
        // one more reference.
        if (this.IsNull())
        {
            return;
        }

        this.Release();
    }

    /// <inheritdoc />
    public ShapeType GetShapeType() => ((Shape)this).GetShapeType();

    /// <inheritdoc />
    public ShapeSubType GetSubType() => ((Shape)this).GetSubType();

    /// <inheritdoc />
    public ulong GetUserData() => ((Shape)this).GetUserData();

    /// <inheritdoc />
    public void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

    /// <inheritdoc />
    public float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

    /// <inheritdoc />
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale) =>
        ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <inheritdoc />
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale) =>
        ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <inheritdoc />
    public Shape GetLeafShape(uint subShapeID, out uint remainder) =>
        ((Shape)this).GetLeafShape(subShapeID, out remainder);

    /// <inheritdoc />
    public ulong GetSubShapeUserData(uint subShapeID) => ((Shape)this).GetSubShapeUserData(subShapeID);

    /// <inheritdoc />
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation,
        float3 scale, out uint remainder) => ((Shape)this).GetSubShapeTransformedShape(
        subShapeID, positionCOM, rotation, scale, out remainder);

    /// <inheritdoc />
    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform,
        float3 scale, uint color, bool drawSupportDirection) => ((Shape)this).DrawGetSupportFunction(
        renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

    /// <inheritdoc />
    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform,
        float3 scale) => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

    /// <inheritdoc />
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM,
        floatQuat rotation,
        float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter) => ((Shape)this).
        CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    /// <inheritdoc />
    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform) =>
        ((Shape)this).TransformShape(in centerOfMassTransform);

    /// <inheritdoc />
    public Shape ScaleShape(float3 scale) => ((Shape)this).ScaleShape(scale);

    /// <inheritdoc />
    public NativeArray<Shape> SaveSubShapeState() => ((Shape)this).SaveSubShapeState();

    /// <inheritdoc />
    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes) => ((Shape)this).RestoreSubShapeState(subShapes);

    /// <inheritdoc />
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap,
        MaterialToIDMap materialMap) => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

    /// <inheritdoc />
    public bool IsValidScale(float3 scale) => ((Shape)this).IsValidScale(scale);

    /// <inheritdoc />
    public float3 MakeScaleValid(float3 scale) => ((Shape)this).MakeScaleValid(scale);

    /// <summary>
    /// The constants describe a packed layout: the low bits hold a material index and the bits
    /// above them hold active-edge flags.
    /// </summary>
    public enum TriangleFlags
    {
        FLAGS_MATERIAL_BITS = 5,
        /// <summary>
        /// (1 &lt;&lt; 5) - 1 = 31, which selects the low five bits.
        /// </summary>
        FLAGS_MATERIAL_MASK = (1 << FLAGS_MATERIAL_BITS) - 1,
        /// <summary>
        /// This has the same value as FLAGS_MATERIAL_BITS (5), so the edge bits start right above
        /// the material bits. Because two members share the value 5, Enum.ToString on 5 may return
        /// either name.
        /// </summary>
        FLAGS_ACTIVE_EGDE_SHIFT = FLAGS_MATERIAL_BITS,
        FLAGS_ACTIVE_EDGE_BITS = 3,
        /// <summary>
        /// (1 &lt;&lt; 3) - 1 = 7. For example, a value of 163 decoded with these constants gives
        /// material 163 &amp; 31 = 3 and active edges (163 &gt;&gt; 5) &amp; 7 = 5.
        /// </summary>
        FLAGS_ACTIVE_EDGE_MASK = (1 << FLAGS_ACTIVE_EDGE_BITS) - 1
    }

    /// <summary>
    /// A record struct gives value equality, so two handles compare equal when they hold the same
    /// address.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// required with init means an object initializer must set the handle, and it cannot change
    /// afterwards; default(MeshShape) still bypasses this and has a zero handle, which IsNull
    /// reports.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only zero counts as null; any other address is treated as a live object without further
    /// checks.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any pointer without validation; a null pointer yields a value for which IsNull is
    /// true, which is how the null check in Create(settings) can fire.
    /// </summary>
    public static unsafe implicit operator MeshShape(void* ptr) => new MeshShape { Pointer = new Handle((nint)ptr) };
}
