/*
 * Wraps a native tapered capsule shape behind a pointer-sized handle. Only construction,
 * registration and the three dimension getters make their own P/Invoke calls. Every other member
 * reinterprets the handle as a Shape or ConvexShape view through the BitCast operators and
 * forwards to it. A shape comes either from the parameterless Create or from a
 * TaperedCapsuleShapeSettings through Create(settings), which turns a zero handle into a
 * JoltException. Dispose forwards Release for any nonzero handle.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// The marshaller lets the P/Invoke calls below take and return this struct, carrying only its
/// Handle across.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TaperedCapsuleShape, TaperedCapsuleShape.Handle>))]
public readonly struct TaperedCapsuleShape : IDisposable, IInteropHandle<TaperedCapsuleShape.Handle, TaperedCapsuleShape>, INullable
{
    /// <summary>
    /// No zero check is made here, unlike the settings overload below, so callers test IsNull
    /// themselves.
    /// </summary>
    public static TaperedCapsuleShape Create()
    {
        return Jolt.PInvoke.TaperedCapsuleShape_Create();
    }

    /// <exception cref="JoltException"/>
    public static TaperedCapsuleShape Create(TaperedCapsuleShapeSettings settings)
    {
        // The native call signals failure by returning a zero handle, and
        // JoltException.FromLastError then builds the exception; keep the two adjacent so no other
        // native call runs between the failure and the error read.
        TaperedCapsuleShape shape = Jolt.PInvoke.TaperedCapsuleShape_Create_2(settings);
        return shape.IsNull() ? throw JoltException.FromLastError() : shape;
    }
    
    /// <summary>
    /// The three dimension getters are the only queries with their own native entry points, and
    /// this wrapper offers no setters for them, so other dimensions mean building a new shape from
    /// settings.
    /// </summary>
    public float GetTopRadius()
    {
        return Jolt.PInvoke.TaperedCapsuleShape_GetTopRadius(this);
    }

    public float GetBottomRadius()
    {
        return Jolt.PInvoke.TaperedCapsuleShape_GetBottomRadius(this);
    }

    public float GetHalfHeight()
    {
        return Jolt.PInvoke.TaperedCapsuleShape_GetHalfHeight(this);
    }

    /// <summary>
    /// From here most members go through the Shape view; the cast is a BitCast of the same handle,
    /// so no native object is created.
    /// </summary>
    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }

    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    /// <summary>
    /// The two GetWorldSpaceBounds overloads differ only in the transform's element type, float4x4
    /// here and double4x4 further down; in passes the matrix by readonly reference instead of
    /// copying it.
    /// </summary>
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

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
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

    /// <summary>
    /// Register is static and takes no handle, so it can run before any instance exists.
    /// </summary>
    public static void Register()
    {
        Jolt.PInvoke.TaperedCapsuleShape_Register();
    }

    /// <summary>
    /// AddRef, Release and GetRefCount forward through the Shape view of the same pointer.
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
    /// BitCast reinterprets the handle's bits as a ConvexShape and throws NotSupportedException if
    /// the two struct sizes ever differ.
    /// </summary>
    public static implicit operator ConvexShape(TaperedCapsuleShape value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<TaperedCapsuleShape, ConvexShape>(value);
    }

    /// <summary>
    /// Same reinterpretation, here into the Shape view that most members above rely on.
    /// </summary>
    public static implicit operator JoltApi.Shape(TaperedCapsuleShape value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<TaperedCapsuleShape, JoltApi.Shape>(value);
    }

    /// <summary>
    /// A default or zero-handle instance returns without a native call.
    /// </summary>
    public void Dispose()
    {
        if(IsNull()) { return; }
        // Pointer is not cleared, because the struct is readonly, so this copy still reports a
        // nonzero handle after Release.
        Release();
    }

    /// <summary>
    /// GetMaterial() with no id uses the ConvexShape view, while GetMaterial(subShapeID) further
    /// down uses the Shape view; both are overloads on this struct.
    /// </summary>
    public JoltApi.PhysicsMaterial GetMaterial()
    {
        return ((ConvexShape)this).GetMaterial();
    }

    public void SetMaterial(JoltApi.PhysicsMaterial material)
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

    public JoltApi.ShapeType GetShapeType()
    {
        return ((JoltApi.Shape)this).GetShapeType();
    }

    public JoltApi.ShapeSubType GetSubType()
    {
        return ((JoltApi.Shape)this).GetSubType();
    }

    public ulong GetUserData()
    {
        return ((JoltApi.Shape)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((JoltApi.Shape)this).SetUserData(userData);
    }

    public bool MustBeStatic()
    {
        return ((JoltApi.Shape)this).MustBeStatic();
    }

    public uint GetSubShapeIDBitsRecursive()
    {
        return ((JoltApi.Shape)this).GetSubShapeIDBitsRecursive();
    }

    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((JoltApi.Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Returns a Shape view, not a TaperedCapsuleShape; this struct declares no conversion from
    /// Shape back to itself.
    /// </summary>
    public JoltApi.Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((JoltApi.Shape)this).GetLeafShape(subShapeID, out remainder);
    }

    public JoltApi.PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((JoltApi.Shape)this).GetMaterial(subShapeID);
    }

    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((JoltApi.Shape)this).GetSubShapeUserData(subShapeID);
    }

    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return ((JoltApi.Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    /// <summary>
    /// Three results come back through out parameters, and baseOffset is an input even though it
    /// comes after them.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((JoltApi.Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((JoltApi.Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        ((JoltApi.Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Because hit is passed by ref, the caller's existing value is sent in as well as written
    /// back.
    /// </summary>
    public bool CastRay(in RayCast ray, JoltApi.SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((JoltApi.Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <summary>
    /// This overload writes into a caller-supplied span and returns a uint, with totalHits as a
    /// separate out value; shapeFilter is default(ShapeFilter) when omitted.
    /// </summary>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, JoltApi.SubShapeIDCreator subShapeIDCreator, System.Span<RayCastResult> results, out uint totalHits, JoltApi.ShapeFilter shapeFilter = default)
    {
        return ((JoltApi.Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, JoltApi.SubShapeIDCreator subShapeIDCreator, out RayCastResult result, JoltApi.ShapeFilter shapeFilter = default)
    {
        return ((JoltApi.Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    /// <summary>
    /// Same pattern as the span CastRay: caller storage in results, a returned count and totalHits
    /// as an out value.
    /// </summary>
    public uint CollidePoint(float3 point, JoltApi.SubShapeIDCreator subShapeIDCreator, System.Span<CollidePointResult> results, out uint totalHits, JoltApi.ShapeFilter shapeFilter = default)
    {
        return ((JoltApi.Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <summary>
    /// Returns a NativeHandleArray, so unlike the span overloads the caller supplies no storage.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, JoltApi.SubShapeIDCreator subShapeIDCreator, JoltApi.ShapeFilter shapeFilter)
    {
        return ((JoltApi.Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((JoltApi.Shape)this).TransformShape(in centerOfMassTransform);
    }

    public JoltApi.Shape ScaleShape(float3 scale)
    {
        return ((JoltApi.Shape)this).ScaleShape(scale);
    }

    /// <summary>
    /// Start and Next take the same GetTrianglesContext by ref, so the state Start writes is what
    /// Next reads; the one context from Start has to be passed on to every Next call.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((JoltApi.Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// maxTrianglesRequested and triangleVertices are passed through unchanged, so the caller sizes
    /// the vertex buffer; materials is default(Ptr&lt;PhysicsMaterial&gt;) when omitted.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ellatix.Pointers.Ptr<float3> triangleVertices, Ellatix.Pointers.Ptr<JoltApi.PhysicsMaterial> materials = default)
    {
        return ((JoltApi.Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <summary>
    /// The save methods return NativeArray values while the restore methods take ReadOnlySpan, so
    /// the caller bridges between the two forms.
    /// </summary>
    public NativeArray<JoltApi.PhysicsMaterial> SaveMaterialState()
    {
        return ((JoltApi.Shape)this).SaveMaterialState();
    }

    public void RestoreMaterialState(System.ReadOnlySpan<JoltApi.PhysicsMaterial> materials)
    {
        ((JoltApi.Shape)this).RestoreMaterialState(materials);
    }

    public NativeArray<JoltApi.Shape> SaveSubShapeState()
    {
        return ((JoltApi.Shape)this).SaveSubShapeState();
    }

    public void RestoreSubShapeState(System.ReadOnlySpan<JoltApi.Shape> subShapes)
    {
        ((JoltApi.Shape)this).RestoreSubShapeState(subShapes);
    }

    /// <summary>
    /// shapeMap and materialMap are passed along with the stream, so the caller chooses which maps
    /// the save uses.
    /// </summary>
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((JoltApi.Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }

    /// <summary>
    /// The property is required, so new must set it, but default(TaperedCapsuleShape) still holds a
    /// zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // Only a zero address counts as null.
        return Pointer.Value == 0;
    }

    /// <summary>Creates a <see cref="Ellatix.JoltApi.TaperedCapsuleShape"/> from pointer <paramref name="ptr"/>.</summary>
    /// <param name="ptr">The pointer to create from.</param>
    /// <returns>The created <see cref="Ellatix.JoltApi.TaperedCapsuleShape"/>.</returns>
    public static unsafe implicit operator TaperedCapsuleShape(void* ptr)
    {
        // A null void* gives a zero handle that IsNull reports; no native call is made.
        return new JoltApi.TaperedCapsuleShape() { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Equality, hashing and Deconstruct all look only at Value, the native address.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        public Handle(nint Value)
        {
            this.Value = Value;
        }
        public nint Value { readonly get; set; }
        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // For Value 0 the output is "Handle { Value = 0 }", with the space before the brace
            // added because PrintMembers returns true.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(nameof(TaperedCapsuleShape.Handle));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append(nameof(Value));
            builder.Append(" = ");
            builder.Append(Value.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(Handle left, Handle right)
        {
            // Defined through ==, which uses Equals(Handle), so the operators and Equals agree.
            return !(left == right);
        }

        /// <inheritdoc/>
        public static bool operator ==(Handle left, Handle right)
        {
            return left.Equals(right);
        }

        /// <inheritdoc/>
        public override readonly int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        /// <inheritdoc/>
        public override readonly bool Equals(object? obj)
        {
            return obj is Handle handle && Equals(handle);
        }

        /// <inheritdoc/>
        public readonly bool Equals(Handle other)
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.Equals(Value, other.Value);
        }

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
