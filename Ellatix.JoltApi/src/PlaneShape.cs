#pragma warning disable

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Handle wrapper over a native plane shape. The struct holds only the pointer, so copies share one
/// native object, and lifetime follows the native reference count, not the struct.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PlaneShape, PlaneShape.Handle>))]
public readonly struct PlaneShape : IDisposable, IInteropHandle<PlaneShape.Handle, PlaneShape>, INullable
{
    public static PlaneShape Create()
        => Jolt.PInvoke.PlaneShape_Create();

    /// <summary>
    /// The default half extent of 1000 makes the plane a finite square 2000 units on a side,
    /// centred on the plane; bodies beyond that edge do not collide with it.
    /// </summary>
    public static PlaneShape Create(in Plane plane, PhysicsMaterial material = default, float halfExtent = 1000f)
        => Jolt.PInvoke.PlaneShape_Create_2(in plane, material, halfExtent);

    /// <summary>
    /// Constructor through settings.
    /// </summary>
    public static PlaneShape Create(PlaneShapeSettings settings)
    {
        // Only this overload checks for a null handle; the other Create overloads return whatever
        // the native call gives without checking.
        var result = Jolt.PInvoke.PlaneShape_Create_3(settings);

        // A null result means the native side rejected the settings, so the last native error is
        // turned into an exception instead of handing back a null handle.
        if (result.IsNull())
        {
            throw JoltException.FromLastError();
        }

        return result;
    }

    /// <summary>
    /// Return the plane.
    /// </summary>
    public Plane GetPlane()
        => Jolt.PInvoke.PlaneShape_GetPlane(this);

    /// <summary>
    /// Return the half extent.
    /// </summary>
    public float GetHalfExtent()
        => Jolt.PInvoke.PlaneShape_GetHalfExtent(this);

    /// <summary>
    /// This function should return true if the shape can only live on a static body.
    /// </summary>
    public bool MustBeStatic()
        => ((Shape)this).MustBeStatic();

    /// <summary>
    /// Get local bounding box including convex radius.
    /// </summary>
    public AABox GetLocalBounds()
        => ((Shape)this).GetLocalBounds();

    /// <summary>
    /// Get the max number of sub shape ID bits that are needed to be able to address any leaf shape in this shape.
    /// </summary>
    public uint GetSubShapeIDBitsRecursive()
        => ((Shape)this).GetSubShapeIDBitsRecursive();

    /// <summary>
    /// Get the inner radius of the shape (this is the radius of the largest sphere that fits completely inside the shape).
    /// </summary>
    public float GetInnerRadius()
        => ((Shape)this).GetInnerRadius();

    /// <summary>
    /// Calculate the mass and inertia of this shape.
    /// </summary>
    public MassProperties GetMassProperties()
        => ((Shape)this).GetMassProperties();

    /// <summary>
    /// Get the surface material of a particular sub shape.
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID)
        => ((Shape)this).GetMaterial(subShapeID);

    /// <summary>
    /// Get the surface material for this shape (single material).
    /// </summary>
    public PhysicsMaterial GetMaterial()
        => Jolt.PInvoke.PlaneShape_GetMaterial(this);

    /// <summary>
    /// Get surface normal of a particular sub shape and position (all vectors are relative to the center of mass of this shape).
    /// Note that the surface normal can be zero when the point is not on the surface of the shape.
    /// </summary>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
        => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

    /// <param name="subShapeID">The sub shape id of the sub shape to get the supporting face for.</param>
    /// <param name="direction">Direction that the shape is colliding with (must be normalized)</param>
    /// <param name="scale">Scale in local space of the shape (scale is applied before rotation)</param>
    /// <param name="centerOfMassTransform">Transform that takes this shape (excluding its scale) to world space</param>
    /// <param name="vertices">Returns the vertices of the contact polygon</param>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
        => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
        => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
        => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <param name="ray">Ray with origin and direction</param>
    /// <param name="rayCastSettings">Settings that control the behavior of the ray cast</param>
    /// <param name="subShapeIDCreator">Keeps track of sub shape ID while descending the shape hierarchy</param>
    /// <param name="results">Will contain the hits that were found.</param>
    /// <param name="totalHits">Total number of hits found (can be larger than the array that stores the hits).</param>
    /// <param name="shapeFilter">Optional filter that allows you to filter out sub shapes</param>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    /// <summary>
    /// Returns how many hits were written to results; totalHits can be larger than results.Length
    /// when the span is too small.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
        => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

    /// <summary>
    /// Start the process of getting all triangles in an axis aligned box. Pass the context to GetTrianglesNext to extract the triangles.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
        => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

    /// <summary>
    /// Call only after GetTrianglesStart has filled the same context; the return value is the
    /// number of triangles written, at most maxTrianglesRequested.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
        => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

    /// <summary>
    /// The three out values are produced together; the submerged volume is measured against the
    /// given surface plane.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
        => ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);

    /// <summary>
    /// Saves the contents of the shape in binary form to stream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
        => ((Shape)this).SaveBinaryState(stream);

    /// <summary>
    /// The returned native array owns the copied material list; pass it back to
    /// RestoreMaterialState in the same order.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
        => ((Shape)this).SaveMaterialState();

    /// <summary>
    /// Restore the material list that was saved in SaveMaterialState.
    /// </summary>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
        => ((Shape)this).RestoreMaterialState(materials);

    public Shape.Stats GetStats()
        => ((Shape)this).GetStats();

    public float GetVolume()
        => ((Shape)this).GetVolume();

    public void SetMaterial(PhysicsMaterial material)
        => Jolt.PInvoke.PlaneShape_SetMaterial(this, material);

    /// <summary>
    /// Registration with the native type system must happen before plane shapes are loaded from a
    /// binary stream.
    /// </summary>
    public static void Register()
        => Jolt.PInvoke.PlaneShape_Register();

    public void AddRef()
        => ((Shape)this).AddRef();

    public void Release()
        => ((Shape)this).Release();

    public uint GetRefCount()
        => ((Shape)this).GetRefCount();

    /// <summary>
    /// The reinterpretation is valid only because both structs hold just a pointer-sized handle;
    /// adding a field to either would break every forwarded call.
    /// </summary>
    public static implicit operator Shape(PlaneShape value)
        => Unsafe.BitCast<PlaneShape, Shape>(value);

    /// <summary>
    /// Dispose gives up one reference rather than destroying the shape, so disposing a copy while
    /// others still hold references leaves the native object alive. A null handle is skipped so
    /// default structs can be disposed.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }

    public ShapeType GetShapeType()
        => ((Shape)this).GetShapeType();

    public ShapeSubType GetSubType()
        => ((Shape)this).GetSubType();

    public ulong GetUserData()
        => ((Shape)this).GetUserData();

    public void SetUserData(ulong userData)
        => ((Shape)this).SetUserData(userData);

    public float3 GetCenterOfMass()
        => ((Shape)this).GetCenterOfMass();

    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    public Shape GetLeafShape(uint subShapeID, out uint remainder)
        => ((Shape)this).GetLeafShape(subShapeID, out remainder);

    /// <summary>
    /// Get the user data of a particular leaf sub shape, returns GetUserData() if subShapeID doesn't point to a valid sub shape
    /// </summary>
    public ulong GetSubShapeUserData(uint subShapeID)
        => ((Shape)this).GetSubShapeUserData(subShapeID);

    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
        => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
        => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
        => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
        => ((Shape)this).TransformShape(in centerOfMassTransform);

    /// <summary>
    /// Version of TransformShape that takes an overall scale instead of a transform.
    /// </summary>
    public Shape ScaleShape(float3 scale)
        => ((Shape)this).ScaleShape(scale);

    public NativeArray<Shape> SaveSubShapeState()
        => ((Shape)this).SaveSubShapeState();

    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
        => ((Shape)this).RestoreSubShapeState(subShapes);

    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
        => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

    /// <summary>
    /// Test if the shape can be scaled to a specific world scale.
    /// </summary>
    public bool IsValidScale(float3 scale)
        => ((Shape)this).IsValidScale(scale);

    public float3 MakeScaleValid(float3 scale)
        => ((Shape)this).MakeScaleValid(scale);

    /// <summary>
    /// A zero pointer is the null state; IsNull and Dispose rely on it.
    /// </summary>
    public required PlaneShape.Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;
    
    /// <summary>
    /// Wraps a raw pointer without adding a reference, so the caller keeps whatever ownership the
    /// pointer already had.
    /// </summary>
    public static unsafe implicit operator PlaneShape(void* ptr)
        => new() { Pointer = new PlaneShape.Handle((nint)ptr) };
    
    /// <summary>
    /// Equality and hashing compare only the pointer value, so two handles are equal exactly when
    /// they refer to the same native object.
    /// </summary>
    public struct Handle(nint Value)
        : IEquatable<PlaneShape.Handle>
    {
        public nint Value { get; set; } = Value;

        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }
        
        public override string ToString()
        {
            StringBuilder tmpStringBuilder = new StringBuilder();
            tmpStringBuilder.Append("Handle");
            tmpStringBuilder.Append(" { ");
            if (PrintMembers(tmpStringBuilder))
            {
                tmpStringBuilder.Append(' ');
            }
            tmpStringBuilder.Append('}');
            return tmpStringBuilder.ToString();
        }
        
        public static bool operator !=(Handle left, Handle right)
            => !(left == right);
        
        public static bool operator ==(Handle left, Handle right)
            => left.Equals(right);
        
        public override int GetHashCode()
            => EqualityComparer<nint>.Default.GetHashCode(Value);
        
        public override bool Equals([NotNullWhen(true)] object? obj)
            => obj is Handle && Equals((Handle)obj);
        
        public bool Equals(Handle other)
            => EqualityComparer<nint>.Default.Equals(Value, other.Value);
        
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
