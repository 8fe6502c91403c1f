using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Core;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;

using JoltPInvoke = Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// A version of CompoundShape where the shapes can be modified after creation
/// </summary>
/// <remarks>
/// This shape is fastest to cast rays against. It also supports mutation of the sub shape list without having to recreate the compound shape.
/// The memory overhead is the most (aside from StaticCompoundShape). To add a shape:
///
///   MutableCompoundShape->AddShape(pos, rot, shape);
///   MutableCompoundShape->AdjustCenterOfMass();
///
/// To modify a shape:
///
///   MutableCompoundShape->ModifyShape(idx, shape);
///   MutableCompoundShape->AdjustCenterOfMass();
///
/// To remove a shape:
///
///   MutableCompoundShape->RemoveShape(idx);
///   MutableCompoundShape->AdjustCenterOfMass();
///
/// </remarks>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<MutableCompoundShape, MutableCompoundShape.Handle>))]
public readonly unsafe struct MutableCompoundShape : IDisposable, IInteropHandle<MutableCompoundShape.Handle, MutableCompoundShape>, INullable
{
  /// <summary>
  /// Layout must match the native bounds block: six float4 rows of 16 bytes each, 6 * 16 = 96
  /// bytes, holding min and max per axis for four children at once.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Size = 96)]
  public struct Bounds
  {
    /// <summary>
    /// Minimum X bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(0 * 4 * sizeof(float))]
    public float4 MinX;

    /// <summary>
    /// Minimum Y bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(1 * 4 * sizeof(float))]
    public float4 MinY;

    /// <summary>
    /// Minimum Z bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(2 * 4 * sizeof(float))]
    public float4 MinZ;

    /// <summary>
    /// Maximum X bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(3 * 4 * sizeof(float))]
    public float4 MaxX;

    /// <summary>
    /// Maximum Y bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(4 * 4 * sizeof(float))]
    public float4 MaxY;

    /// <summary>
    /// Maximum Z bounds values for 4 child bounds
    /// </summary>
    [FieldOffset(5 * 4 * sizeof(float))]
    public float4 MaxZ;
  };

  /// <summary>
  /// Create a compound shape.
  /// </summary>
  public static MutableCompoundShape Create()
  {
    return JoltPInvoke.MutableCompoundShape_Create();
  }

  /// <summary>
  /// Create a compound shape.
  /// </summary>
  public static MutableCompoundShape Create(MutableCompoundShapeSettings settings)
  {
    var mutableCompoundShape = JoltPInvoke.MutableCompoundShape_Create_2(settings);

    // The native create returns a null handle on failure, so the error text is read back from the
    // library and thrown here instead of handing back an unusable shape.
    if (mutableCompoundShape.IsNull())
    {
      throw JoltException.FromLastError();
    }

    return mutableCompoundShape;
  }

  /// <summary>
  /// Clone this shape, returns a new reference to the existing shape, decrease the ref count by calling shape->Release.
  /// </summary>
  public MutableCompoundShape Clone()
  {
    // Clone returns the same native object with an extra reference, so each result needs its own
    // Dispose or Release.
    return JoltPInvoke.MutableCompoundShape_Clone(this);
  }

  /// <summary>
  /// Cast a ray and return the first hit
  /// </summary>
  public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
  {
    return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
  }

  /// <summary>
  /// Cast a ray and get all hits.
  /// </summary>
  /// <param name="ray">The ray to cast.</param>
  /// <param name="rayCastSettings">Controls how the ray cast is performed (e.g. back face mode).</param>
  /// <param name="subShapeIDCreator">Keeps track of sub shape ID during recursion.</param>
  /// <param name="results">Will receive a span of casting results (e.g. hit position, sub shape and material).</param>
  /// <param name="shapeFilter">Can be used to ignore shapes.</param>
  /// <returns>The number of hit results returned in <paramref name="results"/>.</returns>
  public uint CastRay(in RayCast ray,
                      RayCastSettings rayCastSettings,
                      SubShapeIDCreator subShapeIDCreator,
                      Span<RayCastResult> results,
                      out uint totalHits,
                      ShapeFilter shapeFilter = default)
  {
    return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
  }

  /// <summary>
  /// Cast a ray and get the closest hit. Is less efficient than <b>CastRay</b> because it uses a temporary collector internally.
  /// </summary>
  public bool CastRayClosest(in RayCast ray,
                             RayCastSettings rayCastSettings,
                             SubShapeIDCreator subShapeIDCreator,
                             out RayCastResult result,
                             ShapeFilter shapeFilter = default)
  {
    return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
  }

  /// <summary>
  /// Checks if a point is inside this shape. Convex hulls will test if the point is behind all faces, for mesh shapes a closest hit triangle will be tested.
  /// </summary>
  public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
  {
    return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
  }

  /// <summary>
  /// Works like Shape::GetTrianglesStart/Next but instead of returning triangles, returns Shape object references
  /// </summary>
  /// <remarks>This references are valid as long as the shapes exist. This can be a useful means of getting the original shape pointer to high level shapes</remarks>
  public NativeHandleArray<TransformedShape>
    CollectTransformedShapes(in
                             AABox box,
                             float3 positionCOM,
                             floatQuat rotation,
                             float3 scale,
                             SubShapeIDCreator subShapeIDCreator,
                             ShapeFilter shapeFilter)
  {
    return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
  }

  /// <summary>
  /// Returns the sub shape id's of all sub shapes that overlap with box. Box should be relative to the center of mass of this shape (as is In the case of CastShape::mShapeWorldBounds).
  /// </summary>
  /// <param name="box">Box in the space of the compound shape.</param>
  /// <param name="subShapeIndices">On return this contains the sub shapes that are intersecting.</param>
  public int GetIntersectingSubShapes(in AABox box, Span<uint> subShapeIndices)
  {
    return ((CompoundShape)this).GetIntersectingSubShapes(in box, subShapeIndices);
  }

  /// <summary>
  /// Returns the sub shape id's of all sub shapes that overlap with box. Box should be relative to the center of mass of this shape (as is In the case of CastShape::mShapeWorldBounds).
  /// </summary>
  /// <param name="box">Box in the space of the compound shape.</param>
  /// <param name="subShapeIndices">On return this contains the sub shapes that are intersecting.</param>
  public int GetIntersectingSubShapes(OrientedBox box, Span<uint> subShapeIndices)
  {
    return ((CompoundShape)this).GetIntersectingSubShapes(box, subShapeIndices);
  }

  /// <summary>
  /// Saves the contents of the shape in binary form to inStream.
  /// </summary>
  public void SaveBinaryState(StreamOut stream)
  {
    ((Shape)this).SaveBinaryState(stream);
  }

  /// <summary>
  /// Get info to help identify the shape (shape type + use case dependent user data)
  /// </summary>
  public Shape.Stats GetStats()
  {
    return ((Shape)this).GetStats();
  }

  /// <summary>
  /// Add a shape to the compound, if index is uint.MaxValue, the index will be automatically assigned
  /// </summary>
  public uint AddShape(float3 position, floatQuat rotation, Shape shape, uint userData = 0, uint index = uint.MaxValue)
  {
    // Passing uint.MaxValue as the index lets the native side choose it; the returned value is the
    // index actually used.
    var _result = JoltPInvoke.MutableCompoundShape_AddShape(this, position, rotation, shape, userData, index);
    return _result;
  }

  /// <summary>
  /// Remove a shape at a particular index, note that this will shift all shapes after index, so this will change their indices
  /// </summary>
  public void RemoveShape(uint index)
  {
    // The native side reports an out-of-range index through the success flag rather than failing,
    // and the wrapper turns a zero flag into an exception.
    JoltPInvoke.MutableCompoundShape_RemoveShape(this, index, out var success);

    if (success == 0)
    {
      throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the number of sub shapes.");
    }
  }

  /// <summary>
  /// Modify the position and/or rotation of a shape.
  /// </summary>
  public void ModifyShape(uint index, float3 position, floatQuat rotation)
  {
    // Same convention as RemoveShape: a zero success flag means the index was not below the sub
    // shape count.
    JoltPInvoke.MutableCompoundShape_ModifyShape(this, index, position, rotation, out var success);

    if (success == 0)
    {
      throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the number of sub shapes.");
    }
  }

  /// <summary>
  /// Modify the position, rotation, and shape of an existing sub shape. Warning: This method has its limitations, it won't update any broadphase structure, narrow phase caches etc. so those features may fail if you replace the sub shape with a shape of different type or size. Make sure that you call this function on all clones of your compound shape or use MutableCompoundShapeSettings to create your shape (don't call Create on settings twice since it will reuse shapes from the first Create)!
  /// </summary>
  public void ModifyShape(uint index, float3 position, floatQuat rotation, Shape shape)
  {
    // Only the index is checked here; replacing a sub shape with one of different type or size is
    // not guarded against.
    JoltPInvoke.MutableCompoundShape_ModifyShape_2(this, index, position, rotation, shape, out var success);

    if (success == 0)
    {
      throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the number of sub shapes.");
    }
  }

  /// <summary>
  /// Moves the center of mass of a body (leaving all shapes intact).
  /// </summary>
  public void AdjustCenterOfMass()
  {
    JoltPInvoke.MutableCompoundShape_AdjustCenterOfMass(this);
  }

  public static void Register()
  {
    JoltPInvoke.MutableCompoundShape_Register();
  }

  /// <summary>
  /// Modify multiple sub shapes, SetEmbeddedBounds should be called after this function has been called.
  /// </summary>
  /// <param name="startIndex">Index of start shape to modify</param>
  /// <param name="positions">Position of the collector (MUST be 16 byte aligned)</param>
  /// <param name="rotations">Rotation of the collector (MUST be 16 byte aligned)</param>
  public void ModifyShapes(uint startIndex, ReadOnlySpan<float3> positions, ReadOnlySpan<floatQuat> rotations)
  {
    // Both spans are pinned before validation so the native call receives stable addresses;
    // pinning an empty span gives a null pointer, which is only passed on when the range check
    // allows it.
    fixed (floatQuat* pRotations = &rotations.GetPinnableReference())
    fixed (float3* pPositions = &positions.GetPinnableReference())
    {
      // Positions and rotations are paired by position in the spans, so unequal lengths would
      // leave some sub shapes half updated.
      if (rotations.Length != positions.Length)
      {
        throw new ArgumentException("Expected one rotation per position.", nameof(rotations));
      }

      // The sum is widened to nuint so a start index near uint.MaxValue cannot wrap around; for
      // example start 3 with 2 items needs at least 5 sub shapes.
      if ((nuint)startIndex + (nuint)positions.Length > this.GetNumSubShapes())
      {
        throw new ArgumentOutOfRangeException(
          nameof(positions),
          positions.Length,
          "startIndex plus the span length runs past the sub shapes.")
          ;
      }
      // Both lengths are passed even though they were just checked to be equal.
      JoltPInvoke.MutableCompoundShape_ModifyShapes(
        this,
        startIndex,
        pPositions,
        (nuint)positions.Length,
        pRotations,
        (nuint)rotations.Length)
        ;
    }
  }

  /// <summary>
  /// Add a reference to this object (not thread safe, use Lock free objects to manage references).
  /// </summary>
  public void AddRef()
  {
    ((Shape)this).AddRef();
  }

  /// <summary>
  /// Release reference (not thread safe, use Lock free objects to manage references).
  /// </summary>
  public void Release()
  {
    ((Shape)this).Release();
  }

  /// <summary>
  /// Get current reference count of this object.
  /// </summary>
  public uint GetRefCount()
  {
    return ((Shape)this).GetRefCount();
  }

  public static implicit operator CompoundShape(MutableCompoundShape value)
  {
    // A bit cast is valid only because every one of these wrapper structs holds just the same
    // native handle, so the layouts must stay identical.
    return Unsafe.BitCast<MutableCompoundShape, CompoundShape>(value);
  }

  public static implicit operator Shape(MutableCompoundShape value)
  {
    return Unsafe.BitCast<MutableCompoundShape, Shape>(value);
  }

  public void Dispose()
  {
    // A default or null handle is skipped so disposing an empty wrapper does not call into native
    // code.
    if (IsNull())
      return;

    // Dispose drops one reference rather than destroying the shape; other holders, such as clones,
    // keep it alive.
    Release();
  }

  /// <summary>
  /// Get list of sub shapes
  /// </summary>
  [return: Fixed]
  public ReadOnlySpan<CompoundShape.SubShape> GetSubShapes()
  {
    return ((CompoundShape)this).GetSubShapes();
  }

  /// <summary>
  /// Get the number of child shapes.
  /// </summary>
  public uint GetNumSubShapes()
  {
    return ((CompoundShape)this).GetNumSubShapes();
  }

  /// <summary>
  /// Get a child shape by index.
  /// </summary>
  public CompoundShape.SubShape GetSubShape(uint idx)
  {
    return ((CompoundShape)this).GetSubShape(idx);
  }

  /// <summary>
  /// Get user data of sub shape.
  /// </summary>
  public uint GetCompoundUserData(uint idx)
  {
    return ((CompoundShape)this).GetCompoundUserData(idx);
  }

  /// <summary>
  /// Set user data of sub shape.
  /// </summary>
  public void SetCompoundUserData(uint idx, uint userData)
  {
    ((CompoundShape)this).SetCompoundUserData(idx, userData);
  }

  /// <summary>
  /// Helper functions to create a sub shape ID. Create the ID by popping the top bits of the sub shape off and pushing the new sub shape ID on top.
  /// </summary>
  public bool IsSubShapeIDValid(uint subShapeID)
  {
    return ((CompoundShape)this).IsSubShapeIDValid(subShapeID);
  }

  /// <summary>
  /// Get the index of a sub shape given its ID
  /// </summary>
  public uint GetSubShapeIndexFromID(uint subShapeID, out uint remainder)
  {
    return ((CompoundShape)this).GetSubShapeIndexFromID(subShapeID, out remainder);
  }

  /// <summary>
  /// Get a sub shape ID from an index
  /// </summary>
  public SubShapeIDCreator GetSubShapeIDFromIndex(int idx, SubShapeIDCreator parentSubShapeID)
  {
    return ((CompoundShape)this).GetSubShapeIDFromIndex(idx, parentSubShapeID);
  }

  /// <summary>
  /// Type of this shape
  /// </summary>
  public ShapeType GetShapeType()
  {
    return ((Shape)this).GetShapeType();
  }

  /// <summary>
  /// Sub type of this shape
  /// </summary>
  public ShapeSubType GetSubType()
  {
    return ((Shape)this).GetSubType();
  }

  /// <summary>
  /// User data that can be used for anything by the application
  /// </summary>
  public ulong GetUserData()
  {
    return ((Shape)this).GetUserData();
  }

  public void SetUserData(ulong userData)
  {
    ((Shape)this).SetUserData(userData);
  }

  /// <summary>
  /// If this shape can only be used as a static object
  /// </summary>
  public bool MustBeStatic()
  {
    return ((Shape)this).MustBeStatic();
  }

  /// <summary>
  /// Center of mass of this shape
  /// </summary>
  public float3 GetCenterOfMass()
  {
    return ((Shape)this).GetCenterOfMass();
  }

  /// <summary>
  /// Get local bounding box including convex radius, this box is usually a little bit bigger than the actual shape. Shapes are allowed to have a 0 size bounding box, in this case they're hit as if they have a bounding box that extends 1/2 of ConvexRadius in all directions and it's up to the user to modify the hit data to include the correct face.
  /// </summary>
  public AABox GetLocalBounds()
  {
    return ((Shape)this).GetLocalBounds();
  }

  /// <summary>
  /// Recursively get the max number of sub shape ID bits that are needed to be able to address any triangle in this shape.
  /// </summary>
  public uint GetSubShapeIDBitsRecursive()
  {
    return ((Shape)this).GetSubShapeIDBitsRecursive();
  }

  /// <summary>
  /// Get world space bounding box including convex radius. If this shape is transformed by centerOfMassTransform and scaled by scale this will return the world space axis aligned bounding box of that operation.
  /// </summary>
  public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
  {
    return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
  }

  /// <summary>
  /// Get world space bounding box including convex radius. If this shape is transformed by centerOfMassTransform and scaled by scale this will return the world space axis aligned bounding box of that operation.
  /// </summary>
  public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
  {
    return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
  }

  /// <summary>
  /// Get the maximum radius of the sphere touching the center of mass and the shape, based on any possible rotation.
  /// </summary>
  public float GetInnerRadius()
  {
    return ((Shape)this).GetInnerRadius();
  }

  /// <summary>
  /// Calculate the local mass and inertia of the shape.
  /// </summary>
  public MassProperties GetMassProperties()
  {
    return ((Shape)this).GetMassProperties();
  }

  /// <summary>
  /// This function is used by the Raycast, CollidePoint and GetSupportingFace to be able to recursively test sub shapes. It takes a sub shape ID and pops off the part that contains the index of the sub shape that needs to be tested. GetLeafShape will output the sub shape ID for that shape and the remainder of the sub shape ID that is left to test.
  /// </summary>
  public Shape GetLeafShape(uint subShapeID, out uint remainder)
  {
    return ((Shape)this).GetLeafShape(subShapeID, out remainder);
  }

  /// <summary>
  /// This function is used to get the material at a particular location of the shape.
  /// </summary>
  public PhysicsMaterial GetMaterial(uint subShapeID)
  {
    return ((Shape)this).GetMaterial(subShapeID);
  }

  /// <summary>
  /// Returns the local surface normal for a given sub shape ID and point (in local space of the shape, Not including CenterOfMass!). The point is assumed to be on the surface.
  /// </summary>
  public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
  {
    return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
  }

  /// <summary>
  /// Gets the vertices of the face for a given direction and scale (in local space of the shape, Not including CenterOfMass). The supporting face is defined as the vertices with the most extreme projection along the scaled supporting direction.
  /// </summary>
  /// <param name="subShapeID">Sub shape ID of target shape</param>
  /// <param name="direction">Direction that the face supports</param>
  /// <param name="scale">The scale to use for this shape</param>
  /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
  /// <param name="vertices">Resulting face (may be empty if the shape doesn't have polygons to return)</param>
  public void GetSupportingFace(
    uint subShapeID,
    float3 direction,
    float3 scale,
    in float4x4 centerOfMassTransform,
    out StaticArrayVec3_32 vertices)
  {
    ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
  }

  /// <summary>
  /// Returns the user data for a given sub shape ID.
  /// </summary>
  public ulong GetSubShapeUserData(uint subShapeID)
  {
    return ((Shape)this).GetSubShapeUserData(subShapeID);
  }

  /// <summary>
  /// Get the transformed shape for a particular sub shape
  /// </summary>
  public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
  {
    return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
  }

  /// <summary>
  /// Calculates the volume of the part of the shape that is submerged and the center of buoyancy of this submerged volume. Note that it is the responsibility of the caller to deal with the situation where there are multiple fluid surfaces (e.g. find the nearest surface and ignore the rest).
  /// </summary>
  /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
  /// <param name="scale">The scale to use for this shape.</param>
  /// <param name="surface">Plane that describes the fluid surface that causes this object to become buoyant, anything above this surface is ignored</param>
  /// <param name="totalVolume">Will return the total volume of this object, note that this value can be negative if the scale is negative in which case inSurface will also be flipped</param>
  /// <param name="submergedVolume">Will return the volume of the shape under water (can be a negative value if the scale is negative)</param>
  /// <param name="centerOfBuoyancy">Will return the center of buoyancy for the submerged shape (in local space to the shape)</param>
  /// <param name="baseOffset">Offset to apply to all points when calculating the submerged volume.</param>
  public void GetSubmergedVolume(in float4x4 centerOfMassTransform,
                                 float3 scale,
                                 in Plane surface,
                                 out float totalVolume,
                                 out float submergedVolume,
                                 out float3 centerOfBuoyancy,
                                 float3 baseOffset)
  {
    ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
  }

  /// <summary>
  /// Draw the shape.
  /// </summary>
  public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
  {
    ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
  }

  /// <summary>
  /// Draws the GetSupportFunction of the shape (in local space or world space depending on the setting SetUseWorldSpace). Note that this is a utility function that is potentially slow as it will allocate another shape and destroy it. Use only for debugging purposes.
  /// </summary>
  /// <param name="renderer">Rendering interface</param>
  /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
  /// <param name="scale">The scale to use for this shape.</param>
  /// <param name="color">Color to use for drawing everything</param>
  /// <param name="drawSupportDirection">When true, it draws an arrow indicating which direction we are sampling in</param>
  public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
  {
    ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
  }

  /// <summary>
  /// Draws the faces that were found in a call to GetSupportingFace. Useful for debugging collision detection issues.
  /// </summary>
  public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
  {
    ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
  }

  /// <summary>
  /// Default implementation for soft body vertex collision. This will collide the soft body vertices with the shape using GetSupportFunction. Can be overridden by shapes that have a more efficient way of colliding vertices.
  /// </summary>
  public void CollideSoftBodyVertices(
    in float4x4 centerOfMassTransform,
    float3 scale,
    CollideSoftBodyVertexIterator vertices,
    uint numVertices,
    int collidingShapeIndex)
  {
    ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
  }

  /// <summary>
  /// Transform this shape: Create a new shape: OffsetCenterOfMassShape(ScaledShape(..)).
  /// </summary>
  /// <param name="centerOfMassTransform">Center of mass transform for this shape.</param>
  /// <returns>
  /// The transformed shape: OffsetCenterOfMassShape(ScaledShape(this)). The reason that the offset center of mass shape is
  /// always outputted is to ensure that we keep the flags of the sub shape intact (which encode the type of
  /// shape). The TransformedShape used in GetSubShapeTransformedShape will pre-transform the center of mass
  /// and eliminate the offset center of mass shape in most cases.
  /// </returns>
  public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
  {
    return ((Shape)this).TransformShape(in centerOfMassTransform);
  }

  /// <summary>
  /// Scale this shape, will return itself if the scale doesn't change.
  /// </summary>
  /// <param name="scale">Scale to apply</param>
  public Shape ScaleShape(float3 scale)
  {
    return ((Shape)this).ScaleShape(scale);
  }

  /// <summary>
  /// Begin getting triangles within a certain box, returns the first batch of triangles.
  /// </summary>
  /// <param name="context">Context object that keeps track of where we are (must be kept in 16 byte alligned memory and survive until the last call to GetTrianglesNext)</param>
  /// <param name="box">Box to get meshes of (in local space of this shape)</param>
  /// <param name="positionCOM">Position to transform the shape by (as if the CenterOfMassTransform for this shape is inPositionCOM, inRotation, Vec3::sReplicate(1)). This is used for example in soft body collision to bring vertices into shape local space.</param>
  /// <param name="rotation">Rotation to transform the shape by (as if the CenterOfMassTransform for this shape is inPositionCOM, inRotation, Vec3::sReplicate(1)). This is used for example in soft body collision to bring vertices into shape local space.</param>
  /// <param name="scale">Scale in local space of the shape (x, y and z are usually 1, scale is applied after the previous transform).</param>
  public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
  {
    ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
  }

  public unsafe int GetTrianglesNext(
    ref Shape.GetTrianglesContext context,
    int maxTrianglesRequested,
    Ptr<float3> triangleVertices,
    Ptr<PhysicsMaterial> materials = default)
  {
    return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
  }

  /// <summary>
  /// Returns a copy of the shape's materials (used for state recording)
  /// </summary>
  public NativeArray<PhysicsMaterial> SaveMaterialState()
  {
    return ((Shape)this).SaveMaterialState();
  }

  /// <summary>
  /// Restores a previously saved state of the shape's materials (used for state recording)
  /// </summary>
  public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
  {
    ((Shape)this).RestoreMaterialState(materials);
  }

  /// <summary>
  /// Returns a copy of the shape's sub shapes (used for state recording)
  /// </summary>
  public NativeArray<Shape> SaveSubShapeState()
  {
    return ((Shape)this).SaveSubShapeState();
  }

  /// <summary>
  /// Restores a previously saved state of the shape's sub shapes (used for state recording)
  /// </summary>
  public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
  {
    ((Shape)this).RestoreSubShapeState(subShapes);
  }

  /// <summary>
  /// Writes itself and its children to the stream
  /// </summary>
  public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
  {
    ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
  }

  /// <summary>
  /// Returns volume of current shape (scaled).
  /// </summary>
  public float GetVolume()
  {
    return ((Shape)this).GetVolume();
  }

  /// <summary>
  /// Check if all components of scale are either all zero or none are zero (if mixed scale then center of mass gets modified which is usually not intended)
  /// </summary>
  public bool IsValidScale(float3 scale)
  {
    return ((Shape)this).IsValidScale(scale);
  }

  /// <summary>
  /// Adjust the specified scale to a valid value (ensuring all non-zero components have the same sign)
  /// </summary>
  /// <remarks>
  /// Used e.g. by ScaledShape and SetShapeSettings.
  /// </remarks>
  public float3 MakeScaleValid(float3 scale)
  {
    return ((Shape)this).MakeScaleValid(scale);
  }

  /// <summary>
  /// Raw native address of the shape; zero means the struct refers to no native object.
  /// </summary>
  public required Handle Pointer
  {
    get; init;
  }

  public bool IsNull()
  {
    return Pointer.Value == 0;
  }

  /// <summary>
  /// Wraps any native pointer without checking it or adding a reference.
  /// </summary>
  public static implicit operator MutableCompoundShape(void* ptr)
  {
    return new MutableCompoundShape { Pointer = new Handle((nint)ptr) };
  }

  public record struct Handle(nint Value);
}
