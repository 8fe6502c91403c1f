/*
 * Wraps a native static compound shape settings pointer as a value-type handle that collects
 * sub-shapes before a shape is built. Sub-shapes are added with AddShape, and CreateShape then
 * turns the settings into a Shape. Every forwarded member reinterprets the same handle as
 * ShapeSettings or CompoundShapeSettings with Unsafe.BitCast. Lifetime follows the native
 * reference count through AddRef and Release, and Dispose releases once for a non-null handle.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<StaticCompoundShapeSettings, Handle>))]
public readonly struct StaticCompoundShapeSettings : IDisposable, IInteropHandle<StaticCompoundShapeSettings.Handle, StaticCompoundShapeSettings>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.StaticCompoundShapeSettings_Create()"/>
    public static StaticCompoundShapeSettings Create()
    {
        // Returned without a null check, unlike CreateShape with an allocator, so test IsNull to
        // detect a failed create.
        return Jolt.PInvoke.StaticCompoundShapeSettings_Create();
    }

#pragma warning disable CS1591 // forward members to shape settings
    /// <summary>
    /// These forward to ShapeSettings on the same handle. The parameterless CreateShape does no
    /// null check of its own, unlike the allocator overload below, which throws.
    /// </summary>
    public new RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();
    public new Ellatix.Pointers.Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);
    public new Shape CreateShape() => ((ShapeSettings)this).CreateShape();
#pragma warning restore CS1591

    /// <inheritdoc cref="Jolt.PInvoke.StaticCompoundShapeSettings_CreateShape(Ellatix.JoltApi.StaticCompoundShapeSettings,Ellatix.JoltApi.TempAllocator*)"/>
    public Shape CreateShape(TempAllocator tempAllocator)
    {
        // Passes this settings handle and the allocator to the native builder. A zero result is
        // turned into a JoltException built from the last native error instead of being returned.
        var result = Jolt.PInvoke.StaticCompoundShapeSettings_CreateShape(this, tempAllocator);

        if (result.IsNull())
            throw JoltException.FromLastError();

        return result;
    }

    /// <summary>
    ///     Converts to <see cref="CompoundShapeSettings"/>.
    /// </summary>
    public static implicit operator CompoundShapeSettings(StaticCompoundShapeSettings value) => Unsafe.BitCast<StaticCompoundShapeSettings, CompoundShapeSettings>(value);

    /// <summary>
    ///     Converts to <see cref="ShapeSettings"/>.
    /// </summary>
    public static implicit operator ShapeSettings(StaticCompoundShapeSettings value) => Unsafe.BitCast<StaticCompoundShapeSettings, ShapeSettings>(value);

#pragma warning disable CS1591 // forward members to shape settings
    /// <summary>
    /// These use the ShapeSettings reference count on the same native object, so AddRef and
    /// Release, or Dispose, must stay balanced.
    /// </summary>
    public new void AddRef() => ((ShapeSettings)this).AddRef();
    public new void Release() => ((ShapeSettings)this).Release();
    public new uint GetRefCount() => ((ShapeSettings)this).GetRefCount();
#pragma warning restore CS1591

    /// <inheritdoc/>
    public void Dispose()
    {
        // Null handles are skipped. The handle is not zeroed afterwards, so each call on a
        // non-null copy releases another reference.
        if (IsNull())
            return;

        Release();
    }

    /// <inheritdoc cref="CompoundShapeSettings.AddShape(float,float,float,float,float,float,float,Ellatix.JoltApi.ShapeSettings*,System.UInt16)"/>
    public void AddShape(float3 position, floatQuat rotation, ShapeSettings shape, uint userData = 0)
        => ((CompoundShapeSettings)this).AddShape(position, rotation, shape, userData);

    /// <summary>
    ///     Adds a shape.
    /// </summary>
    /// <param name="position">Local position of the sub shape.</param>
    /// <param name="rotation">Local orientation of the sub shape.</param>
    /// <param name="shape">Sub shape to add.</param>
    /// <param name="userData">User data of the sub shape.</param>
    public void AddShape(float3 position, floatQuat rotation, Shape shape, uint userData = 0)
        => ((CompoundShapeSettings)this).AddShape(position, rotation, shape, userData);

    /// <inheritdoc cref="CompoundShapeSettings.GetSubShapes()" />
    [return: Fixed]
    public new ReadOnlySpan<CompoundShapeSettings.SubShapeSettings> GetSubShapes() => ((CompoundShapeSettings)this).GetSubShapes();

    /// <inheritdoc cref="ShapeSettings.ClearCachedResult()" />
    public new void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

    /// <inheritdoc cref="ShapeSettings.GetUserData()" />
    public new ulong GetUserData() => ((ShapeSettings)this).GetUserData();

    /// <inheritdoc cref="ShapeSettings.SetUserData(ulong)" />
    public new void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

    /// <summary>
    /// Required and init-only; address zero means null, which is also the state of
    /// default(StaticCompoundShapeSettings).
    /// </summary>
    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    ///     Wraps a native pointer as a <see cref="StaticCompoundShapeSettings"/>.
    /// </summary>
    public static unsafe implicit operator StaticCompoundShapeSettings(void* ptr) => new StaticCompoundShapeSettings { Pointer = new Handle((nint)ptr) };

    /// <summary>
    ///     A pointer wrapper for <see cref="StaticCompoundShapeSettings"/>.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        /// <inheritdoc cref="StaticCompoundShapeSettings"/>
        public nint Value { readonly get; set; } = Value;

        /// <inheritdoc/>
        public override readonly string ToString()
        {
            // Produces "Handle { Value = <address> }" with the address in decimal; an address of
            // 4096 gives "Handle { Value = 4096 }".
            var builder = new System.Text.StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Always returns true, so the separating space before "}" is always written.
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
}
