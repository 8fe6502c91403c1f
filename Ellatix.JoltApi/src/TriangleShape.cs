using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// A shape consisting of a single triangle. Can be used to test against a triangle mesh.
///
/// @warning This shape should only be used DYNAMICALLY, i.e. to test against a mesh. It is not very efficient as it does not cache any information between collision queries and does not make internal constraints.
/// @warning This shape can <b>only be used to collide against a MeshShape</b>, it will assert when used with any other shape type!
/// @warning There are no internal constraints between two triangles. As a result, when a triangle hits (near) an edge or a vertex, the following can happen:
/// - An object may collide with the 'wrong' triangle. Since all triangles are really one sided, this means that you can pass through 'walls'.
/// - The contact point/normal is wrong, normally in this case the algorithm will detect a collision with another triangle and that contact point will take precedence. When all contacts are close together this will probably not be noticeable.
///
/// If you want to use this object to test for collision against a triangle mesh, you could pull those triangles together
/// by moving each triangle slightly inwards towards the triangle normal by the CollisionTolerance::mMaxPenetrationDistance amount. You will
/// then still get collision detection against the bodies but much less chance that you'll collide with an internal edge.
///
/// It is also advised to reset the motion quality of the body you're colliding with to MotionQuality::LinearCast. This is more
/// expensive but makes it less likely that you'll tunnel through the triangle mesh when your other body is a fast moving object.
/// As long as the other body is small in diameter. If you would collide with any triangle you would have a default penetration
/// of 0.05 (see CollisionTolerance::DEFAULT_MAX_PENETRATION), which means that if your body is thicker than 2 * 0.05 = 0.1 meter you'll be fine.
/// If your body is smaller than this value, there is a chance that you'll tunnel through in a single simulation step.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TriangleShape, TriangleShape.Handle>))]
public readonly partial struct TriangleShape : IDisposable, IInteropHandle<TriangleShape.Handle, TriangleShape>, INullable
{
	/// <inheritdoc cref="TriangleShape_Create"/>
	public static TriangleShape Create()
	{
		// No null check is made here, so callers receive whatever handle the native create
		// returns.
		return TriangleShape_Create();
	}

	/// <summary>
	/// Unlike the parameterless overload, this one checks the native result: a null handle means
	/// the settings could not produce a shape, and the native layer's last error is raised as an
	/// exception rather than returning a null handle to the caller.
	/// </summary>
	public static TriangleShape Create(TriangleShapeSettings settings)
	{
		var result = TriangleShape_Create_2(settings);

		// The check must come before returning, because every other member forwards this handle to
		// native calls without testing it for null.
		if (result.IsNull())
			throw JoltException.FromLastError();

		return result;
	}

	/// <inheritdoc cref="TriangleShape_Create_3" path="/[not(self::summary)]"/>
	/// <summary>
	/// Constructs triangle shape with vertices.
	///
	/// @param inV1, inV2, inV3: Vertices of the triangle in local space
	/// @param inConvexRadius: Size of the convex radius. This shrinks the triangle on all edges by inConvexRadius
	/// and then adds back a radius of inConvexRadius, effectively creating a beveling of size inConvexRadius.
	/// Can be used to create a flat triangle by passing zero.
	/// @param inMaterial: The physics material of the triangle or null to use the default material
	/// </summary>
	public static TriangleShape Create(
		float3 v1,
		float3 v2,
		float3 v3,
		float convexRadius = 0,
		PhysicsMaterial material = default)
	{
		// Vertices are in local space; a convex radius of zero gives a flat triangle, and a
		// default material selects the engine's default material.
		return TriangleShape_Create_3(v1, v2, v3, convexRadius, material);
	}


	/// <inheritdoc cref="TriangleShape_GetVertex1"/>
	public float3 GetVertex1()
	{
		return TriangleShape_GetVertex1(this);
	}

	/// <inheritdoc cref="TriangleShape_GetVertex2"/>
	public float3 GetVertex2()
	{
		return TriangleShape_GetVertex2(this);
	}

	/// <inheritdoc cref="TriangleShape_GetVertex3"/>
	public float3 GetVertex3()
	{
		return TriangleShape_GetVertex3(this);
	}
	/// <inheritdoc cref="TriangleShape_GetConvexRadius"/>
	public float GetConvexRadius()
	{
		return TriangleShape_GetConvexRadius(this);
	}

	#region Overrides

	public AABox GetLocalBounds()
	{
		// Every override casts to Shape and forwards, so behaviour is whatever the native base
		// shape implements for a triangle; this wrapper adds no logic of its own.
		return ((Shape)this).GetLocalBounds();
	}

	public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
	{
		return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
	}

	public float GetInnerRadius()
	{
		return ((Shape)this).GetInnerRadius();
	}

	public MassProperties GetMassProperties()
	{
		return ((Shape)this).GetMassProperties();
	}

	public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
	{
		return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
	}

	public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
	{
		((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
	}

	public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
	{
		((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
	}

	public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
	{
		((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
	}

	public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
	{
		return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
	}

	/// <summary>
	/// The return value counts results written into the span, while totalHits reports every hit
	/// found, which can be larger when the span is too small.
	/// </summary>
	public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
	{
		return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
	}

	public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
	{
		return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
	}

	/// <summary>
	/// As with the multi-hit ray cast, results is filled up to its length and totalHits carries the
	/// full count.
	/// </summary>
	public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
	{
		return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
	}

	public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
	{
		((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
	}

	public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
	{
		((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
	}

	/// <summary>
	/// Called repeatedly after GetTrianglesStart with the same context; triangleVertices must have
	/// room for three vertices per requested triangle.
	/// </summary>
	public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
	{
		return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
	}

	public void SaveBinaryState(StreamOut stream)
	{
		((Shape)this).SaveBinaryState(stream);
	}

	public Shape.Stats GetStats()
	{
		return ((Shape)this).GetStats();
	}

	public float GetVolume()
	{
		return ((Shape)this).GetVolume();
	}

	public bool IsValidScale(float3 scale)
	{
		return ((Shape)this).IsValidScale(scale);
	}

	public float3 MakeScaleValid(float3 scale)
	{
		return ((Shape)this).MakeScaleValid(scale);
	}

	#endregion
	
	
	/// <inheritdoc cref="TriangleShape_Register"/>
	public static void Register()
	{
		// Registers the shape type with the native engine, which has to happen before such shapes
		// are deserialized.
		TriangleShape_Register();
	}

	/// <inheritdoc cref="RefTarget{TriangleShape}.AddRef"/>
	public void AddRef()
	{
		((Shape)this).AddRef();
	}
	/// <inheritdoc cref="RefTarget{TriangleShape}.Release"/>
	public void Release()
	{
		((Shape)this).Release();
	}
	/// <inheritdoc cref="RefTarget{TriangleShape}.GetRefCount"/>
	public uint GetRefCount()
	{
		// Reference counting lives on the native object, so every copy of this struct shares one
		// count; AddRef and Release must be balanced across all copies.
		return ((Shape)this).GetRefCount();
	}


	/// <summary>
	/// BitCast reinterprets the handle bits without any native call, which works only because these
	/// handle structs share the same layout; it neither adds a reference nor checks the type.
	/// </summary>
	public static implicit operator ConvexShape(TriangleShape value)
		=> Unsafe.BitCast<TriangleShape, ConvexShape>(value);
	public static implicit operator Shape(TriangleShape value)
		=> Unsafe.BitCast<TriangleShape, Shape>(value);

	/// <summary>
	/// Dispose drops one reference rather than destroying the object, so a shape that is still
	/// referenced elsewhere stays alive; a null handle is skipped so disposing a default value does
	/// nothing.
	/// </summary>
	public void Dispose()
	{
		if (IsNull())
			return;
		// Since the struct is copied by value, calling Dispose on two copies releases twice.
		Release();
	}

	#region Property Passthrough
	public PhysicsMaterial GetMaterial()
	{
		// Material and density belong to the convex-shape layer, so these calls go through the
		// ConvexShape view instead of Shape.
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
	/// This overload accepts a double-precision transform, for worlds that use double-precision
	/// positions.
	/// </summary>
	public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
	{
		return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
	}
	
	public Shape GetLeafShape(uint subShapeID, out uint remainder)
	{
		return ((Shape)this).GetLeafShape(subShapeID, out remainder);
	}

	public PhysicsMaterial GetMaterial(uint subShapeID)
	{
		return ((Shape)this).GetMaterial(subShapeID);
	}
	
	public ulong GetSubShapeUserData(uint subShapeID)
	{
		return ((Shape)this).GetSubShapeUserData(subShapeID);
	}
	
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

	public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
	{
		return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
	}

	public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
	{
		return ((Shape)this).TransformShape(in centerOfMassTransform);
	}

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
	#endregion

	public record struct Handle(nint Value);

	public required Handle Pointer { get; init; }

	public bool IsNull() => Pointer.Value == 0;

	public static unsafe implicit operator TriangleShape(void* ptr) => new TriangleShape { Pointer = new Handle((nint)ptr) };
}
