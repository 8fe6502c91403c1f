/*
 * Wraps a native static compound shape pointer in a value-type handle and exposes the shape's
 * operations through it. Construction goes through the native create functions. Every other method
 * reinterprets the same handle bits as Shape or CompoundShape with Unsafe.BitCast and calls that
 * wrapper, so the struct holds no state beyond the pointer. Lifetime follows the native reference
 * count: AddRef and Release forward to Shape, and Dispose releases once unless the handle is zero.
 * The nested Handle holds the raw address with value equality, and Node fixes the byte layout of a
 * 64-byte record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// NativeMarshalling makes source-generated interop marshal this struct through
/// InteropHandleMarshaller, keyed on the nested Handle type, which is how the PInvoke methods both
/// take and return it.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StaticCompoundShape, Handle>))]
public readonly struct StaticCompoundShape : IDisposable, IInteropHandle<StaticCompoundShape.Handle, StaticCompoundShape>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.StaticCompoundShape_Create()"/>
    public static StaticCompoundShape Create()
    {
        // The native result is returned as is, without the null check the settings overload does,
        // so callers that need to detect a failed create must test IsNull.
        return Jolt.PInvoke.StaticCompoundShape_Create();
    }

    /// <inheritdoc cref="Jolt.PInvoke.StaticCompoundShape_Create_2(Ellatix.JoltApi.StaticCompoundShapeSettings,Ellatix.JoltApi.TempAllocator*)"/>
    public static StaticCompoundShape Create(StaticCompoundShapeSettings settings, TempAllocator tempAllocator)
    {
        // Neither the settings nor the allocator is checked here; both are marshalled as their
        // handles and passed straight to the native builder.
        var result = Jolt.PInvoke.StaticCompoundShape_Create_2(settings, tempAllocator);

        // A zero handle signals native failure, and the error recorded natively is raised as a
        // JoltException instead of returning a null wrapper.
        if (result.IsNull())
            throw JoltException.FromLastError();

        return result;
    }

    /// <inheritdoc cref="Shape.CastRay(in Ellatix.JoltApi.RayCast,Ellatix.JoltApi.SubShapeIDCreator*,Ellatix.JoltApi.RayCastResult&amp;)"/>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
        => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <inheritdoc cref="Shape.CastRay(in Ellatix.JoltApi.RayCast,Ellatix.JoltApi.RayCastSettings*,Ellatix.JoltApi.SubShapeIDCreator*,Ellatix.JoltApi.RayCastResult*,nuint,System.UInt32*,Ellatix.JoltApi.ShapeFilter)"/>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <inheritdoc cref="Shape.CastRayClosest(in Ellatix.JoltApi.RayCast,Ellatix.JoltApi.RayCastSettings*,Ellatix.JoltApi.SubShapeIDCreator*,Ellatix.JoltApi.RayCastResult&amp;,Ellatix.JoltApi.ShapeFilter)"/>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    /// <inheritdoc cref="Shape.CollidePoint(System.Single,System.Single,System.Single,Ellatix.JoltApi.SubShapeIDCreator*,Ellatix.JoltApi.CollidePointResult*,nuint,System.UInt64*,Ellatix.JoltApi.ShapeFilter)"/>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <inheritdoc cref="Shape.CollectTransformedShapes(in Ellatix.JoltApi.AABox,System.Single,System.Single,System.Single,System.Single,System.Single,System.Single,System.Single,System.Single,System.Single,System.Single,Ellatix.JoltApi.SubShapeIDCreator*,Ellatix.JoltApi.ShapeFilter)"/>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
        => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    /// <inheritdoc cref="CompoundShape.GetIntersectingSubShapes(in Ellatix.JoltApi.AABox,System.UInt32*,System.Int32)" />
    public int GetIntersectingSubShapes(in AABox box, Span<uint> subShapeIndices)
        => ((CompoundShape)this).GetIntersectingSubShapes(in box, subShapeIndices);

    /// <inheritdoc cref="CompoundShape.GetIntersectingSubShapes(in Ellatix.JoltApi.OrientedBox,System.UInt32*,System.Int32)" />
    public int GetIntersectingSubShapes(OrientedBox box, Span<uint> subShapeIndices)
        => ((CompoundShape)this).GetIntersectingSubShapes(box, subShapeIndices);

    /// <inheritdoc cref="Shape.SaveBinaryState(Ellatix.JoltApi.StreamOut*)"/>
    public void SaveBinaryState(StreamOut stream)
        => ((Shape)this).SaveBinaryState(stream);

    /// <inheritdoc cref="Shape.GetStats()"/>
    public Shape.Stats GetStats()
        => ((Shape)this).GetStats();

    /// <inheritdoc cref="Jolt.PInvoke.StaticCompoundShape_Register()" />
    public static void Register() => Jolt.PInvoke.StaticCompoundShape_Register();

    /// <summary>
    ///     Converts to <see cref="CompoundShape"/>.
    /// </summary>
    public static implicit operator CompoundShape(StaticCompoundShape value) => Unsafe.BitCast<StaticCompoundShape, CompoundShape>(value);

    /// <summary>
    ///     Converts to <see cref="Shape"/>.
    /// </summary>
    public static implicit operator Shape(StaticCompoundShape value) => Unsafe.BitCast<StaticCompoundShape, Shape>(value);

    /// <inheritdoc/>
    public void Dispose()
    {
        // Disposing a null handle does nothing, so default or failed instances can be disposed.
        // The handle is not cleared afterwards because the struct is readonly and copied by value,
        // so each Dispose on a non-null copy releases one more reference; dispose one copy per
        // reference held.
        if (IsNull())
            return;

        Release();
    }

#pragma warning disable CS1591 // forward members to shape
    /// <summary>
    /// Reference counting goes through the Shape wrapper on the same native object, so every AddRef
    /// needs a matching Release or Dispose to keep the count balanced.
    /// </summary>
    public new void AddRef() => ((Shape)this).AddRef();
    public new void Release() => ((Shape)this).Release();
    public new uint GetRefCount() => ((Shape)this).GetRefCount();

    /// <summary>
    /// From here on the members add no logic of their own: each reinterprets this handle as Shape
    /// and forwards, so results, errors and argument rules are exactly those of Shape.
    /// </summary>
    public new uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();
    /// <summary>
    /// The two overloads differ only in the precision of the center-of-mass transform (float4x4 or
    /// double4x4); both take the matrix by in reference, so it is not copied on the way through.
    /// </summary>
    public new AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    public new AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    public new float GetInnerRadius() => ((Shape)this).GetInnerRadius();
    public new MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();
    public new Shape GetLeafShape(uint subShapeID, out uint remainder) => ((Shape)this).GetLeafShape(subShapeID, out remainder);
    public new PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);
    public new float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    public new void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices) => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    public new ulong GetSubShapeUserData(uint subShapeID) => ((Shape)this).GetSubShapeUserData(subShapeID);
    public new TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder) => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    public new void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset) => ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    public new void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe) => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    public new void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection) => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    public new void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale) => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    public new void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex) => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    public new NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform) => ((Shape)this).TransformShape(in centerOfMassTransform);
    public new Shape ScaleShape(float3 scale) => ((Shape)this).ScaleShape(scale);
    /// <summary>
    /// GetTrianglesStart and GetTrianglesNext take the same context by ref, so the state Start
    /// writes into it is what Next continues from; each call to Next must receive the context that
    /// Start prepared.
    /// </summary>
    public new void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale) => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    /// <summary>
    /// materials defaults to default(Ptr&lt;PhysicsMaterial&gt;), so callers that only want
    /// vertices can leave it out.
    /// </summary>
    public new int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default) => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    public new NativeArray<PhysicsMaterial> SaveMaterialState() => ((Shape)this).SaveMaterialState();
    public new void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials) => ((Shape)this).RestoreMaterialState(materials);
    public new NativeArray<Shape> SaveSubShapeState() => ((Shape)this).SaveSubShapeState();
    public new void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes) => ((Shape)this).RestoreSubShapeState(subShapes);
    public new void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap) => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    public new float GetVolume() => ((Shape)this).GetVolume();
    public new bool IsValidScale(float3 scale) => ((Shape)this).IsValidScale(scale);
    public new float3 MakeScaleValid(float3 scale) => ((Shape)this).MakeScaleValid(scale);
#pragma warning restore CS1591


    /// <inheritdoc cref="CompoundShape.GetSubShapes()"/>
    [return: Fixed]
    public new ReadOnlySpan<CompoundShape.SubShape> GetSubShapes() => ((CompoundShape)this).GetSubShapes();

    /// <inheritdoc cref="CompoundShape.GetNumSubShapes()"/>
    public new uint GetNumSubShapes() => ((CompoundShape)this).GetNumSubShapes();

    /// <inheritdoc cref="CompoundShape.GetSubShape(uint)"/>
    public new CompoundShape.SubShape GetSubShape(uint idx) => ((CompoundShape)this).GetSubShape(idx);

    /// <inheritdoc cref="CompoundShape.GetCompoundUserData(uint)"/>
    public new uint GetCompoundUserData(uint idx) => ((CompoundShape)this).GetCompoundUserData(idx);

    /// <inheritdoc cref="CompoundShape.SetCompoundUserData(uint,uint)"/>
    public new void SetCompoundUserData(uint idx, uint userData) => ((CompoundShape)this).SetCompoundUserData(idx, userData);

    /// <inheritdoc cref="CompoundShape.IsSubShapeIDValid(uint)"/>
    public new bool IsSubShapeIDValid(uint subShapeID) => ((CompoundShape)this).IsSubShapeIDValid(subShapeID);

    /// <inheritdoc cref="CompoundShape.GetSubShapeIndexFromID(uint,uint*)"/>
    public new uint GetSubShapeIndexFromID(uint subShapeID, out uint remainder) => ((CompoundShape)this).GetSubShapeIndexFromID(subShapeID, out remainder);

    /// <inheritdoc cref="CompoundShape.GetSubShapeIDFromIndex(int,Ellatix.JoltApi.SubShapeIDCreator*)"/>
    public new SubShapeIDCreator GetSubShapeIDFromIndex(int idx, SubShapeIDCreator parentSubShapeID) => ((CompoundShape)this).GetSubShapeIDFromIndex(idx, parentSubShapeID);

    /// <inheritdoc cref="Shape.GetShapeType()"/>
    public new ShapeType GetShapeType() => ((Shape)this).GetShapeType();

    /// <inheritdoc cref="Shape.GetSubType()"/>
    public new ShapeSubType GetSubType() => ((Shape)this).GetSubType();

    /// <inheritdoc cref="Shape.GetUserData()"/>
    public new ulong GetUserData() => ((Shape)this).GetUserData();

    /// <inheritdoc cref="Shape.SetUserData(ulong)"/>
    public new void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

    /// <inheritdoc cref="Shape.MustBeStatic()"/>
    public new bool MustBeStatic() => ((Shape)this).MustBeStatic();

    /// <inheritdoc cref="Shape.GetCenterOfMass()"/>
    public new float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

    /// <inheritdoc cref="Shape.GetLocalBounds()"/>
    public new AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

    /// <summary>
    /// This required, init-only handle is the only instance state, so each wrapper is created with
    /// an explicit pointer, as the void* conversion does. IsNull treats address zero as null, which
    /// is also what default(StaticCompoundShape) holds.
    /// </summary>
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    ///     Wraps a native pointer as a <see cref="StaticCompoundShape"/>.
    /// </summary>
    public static unsafe implicit operator StaticCompoundShape(void* ptr) => new StaticCompoundShape { Pointer = new Handle((nint)ptr) };

    /// <summary>
    ///     A pointer wrapper for <see cref="StaticCompoundShape"/>.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        /// <inheritdoc cref="StaticCompoundShape"/>
        public nint Value { readonly get; set; } = Value;

        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // Builds record-style text by appending "Handle", " { ", the members, a space and "}";
            // for an address of 4096 this traces to "Handle { Value = 4096 }", with the address
            // printed in decimal by nint.ToString.
            var builder = new System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns true unconditionally, so ToString always writes the space before the closing
        /// brace.
        /// </summary>
        private readonly bool PrintMembers(System.Text.StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        /// <inheritdoc/>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <inheritdoc/>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        /// <inheritdoc/>
        public override readonly int GetHashCode() => System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);

        /// <inheritdoc/>
        public override readonly bool Equals(object? obj) => obj is Handle h && Equals(h);

        /// <inheritdoc/>
        public readonly bool Equals(Handle other) => System.Collections.Generic.EqualityComparer<nint>.Default.Equals(Value, other.Value);

        /// <inheritdoc cref="Handle(nint)"/>
        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    /// <summary>
    /// The size is 4*4*4 = 64 bytes. The six bounds fields step by 4*2 = 8 bytes, at offsets 0, 8,
    /// 16, 24, 32 and 40, and NodeProperties starts at 4*2*6 = 48, leaving 16 bytes to the end. Any
    /// change to a field type or offset must keep this arithmetic consistent with the declared
    /// size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4 * 4 * 4)]
    public unsafe struct Node
    {
        /// <summary>
        /// With explicit layout the order in memory comes from the offsets, not from the
        /// declaration order: minimum X, Y, Z first, then maximum X, Y, Z.
        /// </summary>
        [FieldOffset(0)]
        public ushort_4 BoundsMinX;

        [FieldOffset(4 * 2 * 1)]
        public ushort_4 BoundsMinY;

        [FieldOffset(4 * 2 * 2)]
        public ushort_4 BoundsMinZ;

        [FieldOffset(4 * 2 * 3)]
        public ushort_4 BoundsMaxX;

        [FieldOffset(4 * 2 * 4)]
        public ushort_4 BoundsMaxY;

        [FieldOffset(4 * 2 * 5)]
        public ushort_4 BoundsMaxZ;

        /// <summary>
        /// NodeProperties fills the remaining 16 bytes of the 64, from byte 48 up to byte 63.
        /// </summary>
        [FieldOffset(4 * 2 * 6)]
        public uint_4 NodeProperties;
    }
}
