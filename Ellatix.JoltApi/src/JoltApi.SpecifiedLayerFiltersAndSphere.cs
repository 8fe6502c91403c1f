using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// A filter that overrides BroadPhaseLayer::ShouldCollide to specify a layer at runtime
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SpecifiedBroadPhaseLayerFilter, SpecifiedBroadPhaseLayerFilter.Handle>))]
public readonly struct SpecifiedBroadPhaseLayerFilter : IDisposable, IInteropHandle<SpecifiedBroadPhaseLayerFilter.Handle, SpecifiedBroadPhaseLayerFilter>, INullable
{
    /// <summary>
    /// Returns whatever handle native code gives back without a null check, unlike
    /// SphereShape.Create(SphereShapeSettings).
    /// </summary>
    public static SpecifiedBroadPhaseLayerFilter Create(byte layer)
    {
        return Jolt.PInvoke.SpecifiedBroadPhaseLayerFilter_Create(layer);
    }

    /// <summary>
    /// Checks if broad phase layer should collide
    /// </summary>
    public bool ShouldCollide(byte layer)
    {
        // Forwards through the base filter view because the override lives on the native object;
        // the byte is the broad phase layer index.
        return ((BroadPhaseLayerFilter)this).ShouldCollide(layer);
    }

    public static implicit operator BroadPhaseLayerFilter(SpecifiedBroadPhaseLayerFilter value)
    {
        // The bit-cast reinterprets the single handle field, so the base-filter view shares the
        // same native object; it is not a copy and must not be disposed separately.
        return Unsafe.BitCast<SpecifiedBroadPhaseLayerFilter, BroadPhaseLayerFilter>(value);
    }

    public void Dispose()
    {
        // Destroys the native filter directly rather than releasing a reference, so disposing
        // twice or after a copy has been disposed frees the same native object twice.
        Jolt.PInvoke.SpecifiedBroadPhaseLayerFilter_Destroy(this);
    }
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero handle means no native object; the default value of this struct is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;
    public static unsafe implicit operator SpecifiedBroadPhaseLayerFilter(void* ptr) => new() { Pointer = new((nint)ptr)

    };
    /// <summary>
    /// The handle is a record struct, so two wrappers compare equal exactly when they point at the
    /// same native address.
    /// </summary>
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        private nint _value = Value;
        public nint Value { readonly get => _value; set => _value = value; }
    }
}
/// <summary>
/// Filter specified layer
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SpecifiedObjectLayerFilter, SpecifiedObjectLayerFilter.Handle>))]
public readonly struct SpecifiedObjectLayerFilter : IDisposable, IInteropHandle<SpecifiedObjectLayerFilter.Handle, SpecifiedObjectLayerFilter>, INullable
{
    /// <summary>
    /// The ushort is the object layer this filter is fixed to for its whole lifetime.
    /// </summary>
    public static SpecifiedObjectLayerFilter Create(ushort layer)
    {
        return Jolt.PInvoke.SpecifiedObjectLayerFilter_Create(layer);
    }

    /// <summary>
    /// The filter function
    /// </summary>
    public bool ShouldCollide(ushort layer)
    {
        return ((ObjectLayerFilter)this).ShouldCollide(layer);
    }

    public static implicit operator ObjectLayerFilter(SpecifiedObjectLayerFilter value)
    {
        // Same handle reinterpreted as the base object filter; both values refer to one native
        // object with one owner.
        return Unsafe.BitCast<SpecifiedObjectLayerFilter, ObjectLayerFilter>(value);
    }

    public void Dispose()
    {
        // Destroys the native object outright; every copy of this struct holds the same handle, so
        // only one of them may be disposed.
        Jolt.PInvoke.SpecifiedObjectLayerFilter_Destroy(this);
    }
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;
    public static unsafe implicit operator SpecifiedObjectLayerFilter(void* ptr) => new() { Pointer = new((nint)ptr)

    };
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        private nint _value = Value;
        public nint Value { readonly get => _value; set => _value = value; }
    }
}
/// <summary>
/// Class that holds a sphere with implementation of a support function
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Sphere, Sphere.Handle>))]
public readonly struct Sphere : IDisposable, IInteropHandle<Sphere.Handle, Sphere>, INullable
{
    /// <summary>
    /// Creates a sphere with center 0 and radius 0.
    /// </summary>
    public static Sphere Create()
    {
        return Jolt.PInvoke.Sphere_Create();
    }

    /// <summary>
    /// Creates a sphere with a center and given radius.
    /// </summary>
    public static Sphere Create(float3 center, float radius)
    {
        return Jolt.PInvoke.Sphere_Create_2(center, radius);
    }

    /// <summary>
    /// Get furthest point on sphere in particular direction.
    /// </summary>
    public float3 GetSupport(float3 direction)
    {
        return Jolt.PInvoke.Sphere_GetSupport(this, direction);
    }

    /// <summary>
    /// Center of sphere.
    /// </summary>
    public float3 GetCenter()
    {
        return Jolt.PInvoke.Sphere_GetCenter(this);
    }

    /// <summary>
    /// Radius.
    /// </summary>
    public float GetRadius()
    {
        return Jolt.PInvoke.Sphere_GetRadius(this);
    }

    /// <summary>
    /// Test if two spheres overlap.
    /// </summary>
    public bool Overlaps(Sphere b)
    {
        // Native code returns an interop boolean, which is converted to a managed bool here.
        return (bool)Jolt.PInvoke.Sphere_Overlaps(this, b);
    }

    /// <summary>
    /// Test if the sphere overlaps with a box.
    /// </summary>
    public bool Overlaps(in AABox other)
    {
        return (bool)Jolt.PInvoke.Sphere_Overlaps_2(this, in other);
    }

    /// <summary>
    /// Encapsulate point in sphere.
    /// </summary>
    public void EncapsulatePoint(float3 point)
    {
        // Changes the native sphere in place; every copy of this wrapper sees the new center and
        // radius.
        Jolt.PInvoke.Sphere_EncapsulatePoint(this, point);
    }

    public void Dispose()
    {
        // Spheres are not reference counted: this destroys the native object, and there is no null
        // check, unlike SphereShape.Dispose.
        Jolt.PInvoke.Sphere_Destroy(this);
    }
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;
    public static unsafe implicit operator Sphere(void* ptr) => new() { Pointer = new((nint)ptr)

    };
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        private nint _value = Value;
        public nint Value { readonly get => _value; set => _value = value; }
    }
}
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SphereShape, SphereShape.Handle>))]
public readonly struct SphereShape : IDisposable, IInteropHandle<SphereShape.Handle, SphereShape>, INullable
{
    public static SphereShape Create()
    {
        return Jolt.PInvoke.SphereShape_Create();
    }
    public static SphereShape Create(SphereShapeSettings settings)
    {
        // Building from settings can fail natively, which shows up as a null handle rather than an
        // exception.
        var v = Jolt.PInvoke.SphereShape_Create_2(settings);

        // A null result is turned into an exception carrying the last native error, so callers
        // never receive a null shape from this overload.
        if (v.IsNull())
        {
            throw JoltException.FromLastError();
        }

        return v;
    }
    /// <summary>
    /// A default material is passed through to native code as is.
    /// </summary>
    public static SphereShape Create(float radius, PhysicsMaterial material = default)
    {
        return Jolt.PInvoke.SphereShape_Create_3(radius, material);
    }

    /// <summary>
    /// Get radius of sphere
    /// </summary>
    public float GetRadius()
    {
        return Jolt.PInvoke.SphereShape_GetRadius(this);
    }

    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Return inner radius that can be used to avoid collision (any point of the convex shape can be collided by moving at most this distance along the negative normal of the collided shape)
    /// </summary>
    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }

    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }

    /// <summary>
    /// Get the surface normal of a particular sub shape ID and point on surface (all coordinates relative to center of mass of shape)
    /// </summary>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    /// <summary>
    /// Input is the direction that we want to find the most supporting face in (in local space), output is a shape that contains all vertices of this face. Note that only convex shapes need to be able to return a valid result.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <summary>
    /// Get the total and submerged volume of the shape relative to a surface plane, and the center of buoyancy.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <summary>
    /// Cast a ray against this shape. Returns true if a hit is found.
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    /// <summary>
    /// Check if inPoint is inside this shape. For this inPoint is relative to the center of mass of this shape. Shapes that are not solid return false.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    /// <summary>
    /// Start iterating over triangles of the shape. Output is a list of triangles with vertices in world space.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// Fill vertex and material buffer with data (continues from previous GetTrianglesNext call). Returns the amount of triangles written.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <summary>
    /// Saves the state of this shape in binary form to inStream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    public Shape.Stats GetStats()
    {
        return ((Shape)this).GetStats();
    }

    /// <summary>
    /// Get the total volume of the shape in m^3
    /// </summary>
    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    public bool IsValidScale(float3 scale)
    {
        return ((Shape)this).IsValidScale(scale);
    }

    /// <summary>
    /// Make the scale valid for this shape. Properties will be preserved as much as possible.
    /// </summary>
    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    /// <summary>
    /// Registration goes to native code and is not tied to any instance.
    /// </summary>
    public static void Register()
    {
        Jolt.PInvoke.SphereShape_Register();
    }

    /// <summary>
    /// Each AddRef must be matched by a Release or Dispose, or the native shape is never freed.
    /// </summary>
    public void AddRef()
    {
        ((Shape)this).AddRef();
    }

    public void Release()
    {
        ((Shape)this).Release();
    }

    public uint GetRefCount()
    {
        return ((Shape)this).GetRefCount();
    }

    /// <summary>
    /// Bit-casts are valid only because each wrapper is a single handle field of the same size;
    /// adding a field to this struct would break every cast in this type.
    /// </summary>
    public static implicit operator ConvexShape(SphereShape value)
    {
        return Unsafe.BitCast<SphereShape, ConvexShape>(value);
    }

    public static implicit operator Shape(SphereShape value)
    {
        return Unsafe.BitCast<SphereShape, Shape>(value);
    }

    /// <summary>
    /// Disposal drops one reference instead of destroying, so a shape still referenced elsewhere in
    /// native code stays alive; a null handle is skipped so disposing a default value does nothing.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public PhysicsMaterial GetMaterial()
    {
        return ((ConvexShape)this).GetMaterial();
    }

    public void SetMaterial(PhysicsMaterial material)
    {
        ((ConvexShape)this).SetMaterial(material);
    }

    public void SetDensity(float density)
    {
        ((ConvexShape)this).SetDensity(density);
    }

    public float GetDensity()
    {
        return ((ConvexShape)this).GetDensity();
    }

    public ShapeType GetShapeType()
    {
        return ((Shape)this).GetShapeType();
    }

    public ShapeSubType GetSubType()
    {
        return ((Shape)this).GetSubType();
    }

    public ulong GetUserData()
    {
        return ((Shape)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((Shape)this).SetUserData(userData);
    }

    public bool MustBeStatic()
    {
        return ((Shape)this).MustBeStatic();
    }

    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }

    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }

    /// <summary>
    /// Calculate bounding box using a double precision transform. NOTE: Do not call this every frame, use TransformedShape::GetWorldSpaceBounds instead as it includes scale.
    /// </summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <summary>
    /// This function can be used to get the lowest level shape that has a particular sub shape ID.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }

    /// <summary>
    /// Retrieves the material assigned to a particular sub shape
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }

    /// <summary>
    /// Get user value for a particular sub shape
    /// </summary>
    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }

    /// <summary>
    /// Will return the Shape's transform and the sub shape's transform relative to that shape
    /// </summary>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Collect the transformed shapes of all leaf shapes of this shape that fall within the box.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }

    /// <summary>
    /// Scale this shape.
    /// </summary>
    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }

    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        return ((Shape)this).SaveMaterialState();
    }

    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

    public NativeArray<Shape> SaveSubShapeState()
    {
        return ((Shape)this).SaveSubShapeState();
    }

    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
    {
        ((Shape)this).RestoreSubShapeState(subShapes);
    }

    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;
    /// <summary>
    /// Converting a raw pointer takes no reference; the caller keeps whatever ownership the pointer
    /// came with.
    /// </summary>
    public static unsafe implicit operator SphereShape(void* ptr) => new() { Pointer = new((nint)ptr)

    };
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        private nint _value = Value;
        public nint Value { readonly get => _value; set => _value = value; }
    }
}
/// <summary>
/// Settings for constructing a sphere shape
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SphereShapeSettings, SphereShapeSettings.Handle>))]
public readonly struct SphereShapeSettings : IDisposable, IInteropHandle<SphereShapeSettings.Handle, SphereShapeSettings>, INullable
{
    public static SphereShapeSettings Create()
    {
        return Jolt.PInvoke.SphereShapeSettings_Create();
    }

    /// <summary>
    /// The radius is stored in the settings; the shape is not built until CreateShape is called.
    /// </summary>
    public static SphereShapeSettings Create(float radius, PhysicsMaterial material = default)
    {
        return Jolt.PInvoke.SphereShapeSettings_Create_2(radius, material);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    public Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    /// <summary>
    /// The result may be cached by the settings object; ClearCachedResult drops it so that later
    /// changes take effect.
    /// </summary>
    public Shape CreateShape()
    {
        return ((ShapeSettings)this).CreateShape();
    }

    public float GetRadius()
    {
        return Jolt.PInvoke.SphereShapeSettings_GetRadius(this);
    }

    /// <summary>
    /// Changing the radius after CreateShape has run does not affect an already built shape until
    /// the cached result is cleared.
    /// </summary>
    public void SetRadius(float value)
    {
        Jolt.PInvoke.SphereShapeSettings_SetRadius(this, value);
    }

    public void AddRef()
    {
        ((ShapeSettings)this).AddRef();
    }

    public void Release()
    {
        ((ShapeSettings)this).Release();
    }

    public uint GetRefCount()
    {
        return ((ShapeSettings)this).GetRefCount();
    }

    /// <summary>
    /// Both base views share this handle and its reference count, so release only through one of
    /// them.
    /// </summary>
    public static implicit operator ConvexShapeSettings(SphereShapeSettings value)
    {
        return Unsafe.BitCast<SphereShapeSettings, ConvexShapeSettings>(value);
    }

    public static implicit operator ShapeSettings(SphereShapeSettings value)
    {
        return Unsafe.BitCast<SphereShapeSettings, ShapeSettings>(value);
    }

    /// <summary>
    /// Settings are reference counted like shapes: disposing drops one reference, and a null handle
    /// is ignored.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    /// <summary>
    /// A uniform density of 0 will create a zero mass and inertia body.
    /// </summary>
    public void SetDensity(float density)
    {
        ((ConvexShapeSettings)this).SetDensity(density);
    }

    public PhysicsMaterial GetMaterial()
    {
        return ((ConvexShapeSettings)this).GetMaterial();
    }

    public void SetMaterial(PhysicsMaterial value)
    {
        ((ConvexShapeSettings)this).SetMaterial(value);
    }

    public float GetDensity()
    {
        return ((ConvexShapeSettings)this).GetDensity();
    }

    public void ClearCachedResult()
    {
        ((ShapeSettings)this).ClearCachedResult();
    }

    public ulong GetUserData()
    {
        return ((ShapeSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ShapeSettings)this).SetUserData(value);
    }
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;
    public static unsafe implicit operator SphereShapeSettings(void* ptr) => new() { Pointer = new((nint)ptr)

    };
    public record struct Handle(nint Value) : IEquatable<Handle>
    {
        private nint _value = Value;
        public nint Value { readonly get => _value; set => _value = value; }
    }
}
