/*
 * Wraps a native cylinder shape pointer in a value type that the Jolt.PInvoke calls take and
 * return directly through its marshaller. Three native factory calls create it, and only the
 * settings-based one checks for a null result. Half height, radius and convex radius have their
 * own native entry points. Every other member reinterprets the same pointer as a Shape or
 * ConvexShape and forwards to that type. Lifetime rests on AddRef and Release, and Dispose calls
 * Release once per call on any non-null copy.
 */
namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

/// <summary>
/// The marshaller attribute lets this struct be a parameter or return type of the native calls,
/// which is how `this` is handed to CylinderShape_GetHalfHeight and the other native entry points.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CylinderShape, CylinderShape.Handle>))]
public readonly struct CylinderShape : System.IDisposable, IInteropHandle<CylinderShape.Handle, CylinderShape>, INullable
{
  /// <summary>
  /// Returns whatever the native call gives back, with no null check, unlike the settings overload
  /// below.
  /// </summary>
  public static CylinderShape Create() => Jolt.PInvoke.CylinderShape_Create();

  /// <summary>
  /// Builds the shape from a settings object. A zero pointer from the native side becomes a
  /// JoltException built from the last native error, so this overload never returns a null handle.
  /// </summary>
  public static CylinderShape Create(CylinderShapeSettings settings)
  {
    var result = Jolt.PInvoke.CylinderShape_Create_2(settings);

    if (result.IsNull())
    {
      throw JoltException.FromLastError();
    }

    return result;
  }

  /// <summary>
  /// Takes the dimensions directly, with convexRadius defaulting to 0.05 and material to its
  /// default value. The result is returned as is, so test IsNull if a null handle matters.
  /// </summary>
  public static CylinderShape Create(float halfHeight, float radius, float convexRadius = 0.05f, PhysicsMaterial material = default) => Jolt.PInvoke.CylinderShape_Create_3(halfHeight, radius, convexRadius, material);

  /// <summary>
  /// Half height and radius are read from the native cylinder object itself through dedicated entry
  /// points, not through the Shape view.
  /// </summary>
  public float GetHalfHeight() => Jolt.PInvoke.CylinderShape_GetHalfHeight(this);

  public float GetRadius() => Jolt.PInvoke.CylinderShape_GetRadius(this);

  /// <summary>
  /// From here on most members cast this value to Shape and forward to it. The cast only
  /// reinterprets the bits, so the forwarded call acts on the same native object.
  /// </summary>
  public AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

  public float GetInnerRadius() => ((Shape)this).GetInnerRadius();

  public MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();

  public Ellatix.Numerics.float3 GetSurfaceNormal(uint subShapeID, Ellatix.Numerics.float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

  public void GetSupportingFace(uint subShapeID, Ellatix.Numerics.float3 direction, Ellatix.Numerics.float3 scale, in Ellatix.Numerics.float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
  {
    ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
  }

  public void Draw(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, uint color, bool useMaterialColors, bool drawWireframe) => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

  public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit) => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

  public uint CollidePoint(Ellatix.Numerics.float3 point, SubShapeIDCreator subShapeIDCreator, System.Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

  public void CollideSoftBodyVertices(in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex) => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

  /// <summary>
  /// GetTrianglesStart and GetTrianglesNext both take the context by ref, so the caller passes one
  /// context value through both calls to carry state between them.
  /// </summary>
  public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale) => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

  public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ellatix.Pointers.Ptr<Ellatix.Numerics.float3> triangleVertices, Ellatix.Pointers.Ptr<PhysicsMaterial> materials = default) => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

  public void SaveBinaryState(StreamOut stream) => ((Shape)this).SaveBinaryState(stream);

  public Shape.Stats GetStats() => ((Shape)this).GetStats();

  public float GetVolume() => ((Shape)this).GetVolume();

  /// <summary>
  /// Convex radius uses its own native entry point rather than a ConvexShape forward.
  /// </summary>
  public float GetConvexRadius() => Jolt.PInvoke.CylinderShape_GetConvexRadius(this);

  public bool IsValidScale(Ellatix.Numerics.float3 scale) => ((Shape)this).IsValidScale(scale);

  public Ellatix.Numerics.float3 MakeScaleValid(Ellatix.Numerics.float3 scale) => ((Shape)this).MakeScaleValid(scale);

  /// <summary>
  /// Static: it only calls the native registration entry point and needs no instance.
  /// </summary>
  public static void Register() => Jolt.PInvoke.CylinderShape_Register();

  /// <summary>
  /// Counting goes through the Shape view of the same pointer, so it is shared with every Shape or
  /// ConvexShape value made from this one.
  /// </summary>
  public void AddRef() => ((Shape)this).AddRef();

  public void Release() => ((Shape)this).Release();

  public uint GetRefCount() => ((Shape)this).GetRefCount();

  /// <summary>
  /// Unsafe.BitCast copies the bits unchanged and requires both structs to have the same size, so
  /// these conversions work only while each wrapper holds nothing but its handle.
  /// </summary>
  public static implicit operator ConvexShape(CylinderShape value) => System.Runtime.CompilerServices.Unsafe.BitCast<CylinderShape, ConvexShape>(value);
  public static implicit operator Shape(CylinderShape value) => System.Runtime.CompilerServices.Unsafe.BitCast<CylinderShape, Shape>(value);

  /// <summary>
  /// Does nothing for a null handle. The struct is readonly, so Pointer is not cleared, and calling
  /// Dispose again, or on another copy, calls Release again.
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
  /// Material and density go through the ConvexShape view, and the remaining members go through
  /// Shape.
  /// </summary>
  public PhysicsMaterial GetMaterial() => ((ConvexShape)this).GetMaterial();

  public void SetMaterial(PhysicsMaterial material) => ((ConvexShape)this).SetMaterial(material);

  public void SetDensity(float density) => ((ConvexShape)this).SetDensity(density);

  public float GetDensity() => ((ConvexShape)this).GetDensity();

  public ShapeType GetShapeType() => ((Shape)this).GetShapeType();

  public ShapeSubType GetSubType() => ((Shape)this).GetSubType();

  public ulong GetUserData() => ((Shape)this).GetUserData();

  public void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

  public bool MustBeStatic() => ((Shape)this).MustBeStatic();

  public Ellatix.Numerics.float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

  public uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();

  /// <summary>
  /// The two overloads differ only in the precision of the transform, float4x4 here and double4x4
  /// below. Both forward unchanged.
  /// </summary>
  public AABox GetWorldSpaceBounds(in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

  public AABox GetWorldSpaceBounds(in Ellatix.Numerics.double4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

  public Shape GetLeafShape(uint subShapeID, out uint remainder) => ((Shape)this).GetLeafShape(subShapeID, out remainder);

  public PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);

  public ulong GetSubShapeUserData(uint subShapeID) => ((Shape)this).GetSubShapeUserData(subShapeID);

  public TransformedShape GetSubShapeTransformedShape(uint subShapeID, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale, out uint remainder) => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);

  public void GetSubmergedVolume(in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out Ellatix.Numerics.float3 centerOfBuoyancy, Ellatix.Numerics.float3 baseOffset)
  {
    ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
  }

  public void DrawGetSupportFunction(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale, uint color, bool drawSupportDirection) => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

  public void DrawGetSupportingFace(DebugRenderer renderer, in Ellatix.Numerics.float4x4 centerOfMassTransform, Ellatix.Numerics.float3 scale) => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

  public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, System.Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

  public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default) => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

  public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, Ellatix.Numerics.float3 positionCOM, Ellatix.Numerics.floatQuat rotation, Ellatix.Numerics.float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter) => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

  public NativeHandleArray<TransformedShape> TransformShape(in Ellatix.Numerics.float4x4 centerOfMassTransform) => ((Shape)this).TransformShape(in centerOfMassTransform);

  public Shape ScaleShape(Ellatix.Numerics.float3 scale) => ((Shape)this).ScaleShape(scale);

  public NativeArray<PhysicsMaterial> SaveMaterialState() => ((Shape)this).SaveMaterialState();

  public void RestoreMaterialState(System.ReadOnlySpan<PhysicsMaterial> materials) => ((Shape)this).RestoreMaterialState(materials);

  public NativeArray<Shape> SaveSubShapeState() => ((Shape)this).SaveSubShapeState();

  public void RestoreSubShapeState(System.ReadOnlySpan<Shape> subShapes) => ((Shape)this).RestoreSubShapeState(subShapes);

  public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap) => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

  /// <summary>
  /// The raw native pointer. Because it is required, every object initializer must set it, but
  /// default(CylinderShape) still holds a zero handle.
  /// </summary>
  public required Handle Pointer { get; init; }

  /// <summary>
  /// Null means a zero pointer value, which is also the state of default(CylinderShape).
  /// </summary>
  public bool IsNull() => Pointer.Value == 0;

  /// <summary>
  /// Wraps any pointer, null included, with no check, so callers use IsNull afterwards.
  /// </summary>
  public static unsafe implicit operator CylinderShape(void* ptr) => new CylinderShape { Pointer = new Handle((nint)ptr) };

  /// <summary>
  /// Being a record struct, two handles compare equal when their pointer values match.
  /// </summary>
  public record struct Handle(nint Value);
}
