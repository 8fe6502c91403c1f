/*
 * Wraps a native tapered capsule shape settings object behind a pointer-sized handle. The
 * dimension accessors, IsValid and IsSphere make their own P/Invoke calls. Material, density, user
 * data and reference counting reinterpret the handle as a ConvexShapeSettings or ShapeSettings
 * view and forward to it. A shape can be produced either by CreateShape here or by passing the
 * settings to TaperedCapsuleShape.Create(settings).
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// The marshaller lets the P/Invoke calls below take this struct and pass only its Handle.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TaperedCapsuleShapeSettings, TaperedCapsuleShapeSettings.Handle>))]
public readonly struct TaperedCapsuleShapeSettings : IDisposable, IInteropHandle<TaperedCapsuleShapeSettings.Handle, TaperedCapsuleShapeSettings>, INullable
{
    /// <summary>
    /// No zero check is made on the returned handle.
    /// </summary>
    public static TaperedCapsuleShapeSettings Create()
    {
        return Jolt.PInvoke.TaperedCapsuleShapeSettings_Create();
    }

    /// <summary>
    /// material is default(PhysicsMaterial) when omitted, and the arguments go to the native
    /// constructor unchecked, so IsValid is the way to test them afterwards.
    /// </summary>
    public static TaperedCapsuleShapeSettings Create(float halfHeightOfTaperedCylinder, float topRadius, float bottomRadius, PhysicsMaterial material = default)
    {
        return Jolt.PInvoke.TaperedCapsuleShapeSettings_Create_2(halfHeightOfTaperedCylinder, topRadius, bottomRadius, material);
    }

    public RTTI GetRTTI()
    {
        return ((ShapeSettings)this).GetRTTI();
    }

    public Ellatix.Pointers.Ptr CastTo(RTTI rtti)
    {
        return ((ShapeSettings)this).CastTo(rtti);
    }

    public bool IsValid()
    {
        return (bool)Jolt.PInvoke.TaperedCapsuleShapeSettings_IsValid(this);
    }

    public bool IsSphere()
    {
        return (bool)Jolt.PInvoke.TaperedCapsuleShapeSettings_IsSphere(this);
    }

    /// <summary>
    /// Returns a general Shape through the ShapeSettings view, while
    /// TaperedCapsuleShape.Create(settings) returns the typed wrapper and throws on a zero handle.
    /// </summary>
    public Shape CreateShape()
    {
        return ((ShapeSettings)this).CreateShape();
    }

    /// <summary>
    /// Each dimension getter and setter is one native call, and no value is cached on the managed
    /// side.
    /// </summary>
    public float GetHalfHeightOfTaperedCylinder()
    {
        return Jolt.PInvoke.TaperedCapsuleShapeSettings_GetHalfHeightOfTaperedCylinder(this);
    }

    public void SetHalfHeightOfTaperedCylinder(float value)
    {
        Jolt.PInvoke.TaperedCapsuleShapeSettings_SetHalfHeightOfTaperedCylinder(this, value);
    }

    public float GetTopRadius()
    {
        return Jolt.PInvoke.TaperedCapsuleShapeSettings_GetTopRadius(this);
    }

    public void SetTopRadius(float value)
    {
        Jolt.PInvoke.TaperedCapsuleShapeSettings_SetTopRadius(this, value);
    }

    public float GetBottomRadius()
    {
        return Jolt.PInvoke.TaperedCapsuleShapeSettings_GetBottomRadius(this);
    }

    public void SetBottomRadius(float value)
    {
        Jolt.PInvoke.TaperedCapsuleShapeSettings_SetBottomRadius(this, value);
    }

    /// <summary>
    /// AddRef, Release and GetRefCount forward through the ShapeSettings view of the same pointer.
    /// </summary>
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
    /// BitCast reinterprets the handle's bits and throws NotSupportedException if the two struct
    /// sizes ever differ.
    /// </summary>
    public static implicit operator ConvexShapeSettings(TaperedCapsuleShapeSettings value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<TaperedCapsuleShapeSettings, ConvexShapeSettings>(value);
    }

    public static implicit operator JoltApi.ShapeSettings(TaperedCapsuleShapeSettings value)
    {
        return System.Runtime.CompilerServices.Unsafe.BitCast<TaperedCapsuleShapeSettings, ShapeSettings>(value);
    }

    /// <summary>
    /// A zero handle returns early; otherwise Release is forwarded once, and Pointer stays
    /// unchanged on this readonly copy.
    /// </summary>
    public void Dispose()
    {
        if(IsNull()) { return; }
        Release();
    }

    /// <summary>
    /// Density and material go through the ConvexShapeSettings view, while user data and
    /// ClearCachedResult use the ShapeSettings view.
    /// </summary>
    public void SetDensity(float density)
    {
        ((ConvexShapeSettings)this).SetDensity(density);
    }

    public JoltApi.PhysicsMaterial GetMaterial()
    {
        return ((ConvexShapeSettings)this).GetMaterial();
    }

    public void SetMaterial(JoltApi.PhysicsMaterial value)
    {
        ((ConvexShapeSettings)this).SetMaterial(value);
    }

    public float GetDensity()
    {
        return ((ConvexShapeSettings)this).GetDensity();
    }

    public void ClearCachedResult()
    {
        ((JoltApi.ShapeSettings)this).ClearCachedResult();
    }

    public ulong GetUserData()
    {
        return ((JoltApi.ShapeSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((JoltApi.ShapeSettings)this).SetUserData(value);
    }

    /// <summary>
    /// The property is required, so new must set it, but default(TaperedCapsuleShapeSettings) still
    /// holds a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>Creates a <see cref="Ellatix.JoltApi.TaperedCapsuleShapeSettings"/> from pointer <paramref name="ptr"/>.</summary>
    /// <param name="ptr">The pointer to create from.</param>
    /// <returns>The created <see cref="Ellatix.JoltApi.TaperedCapsuleShapeSettings"/>.</returns>
    public static unsafe implicit operator TaperedCapsuleShapeSettings(void* ptr)
    {
        // A null void* gives a zero handle that IsNull reports.
        return new JoltApi.TaperedCapsuleShapeSettings() { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Equality and hashing compare only the native address in Value.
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
            // For Value 16 the text is "Handle { Value = 16 }".
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(nameof(TaperedCapsuleShapeSettings.Handle));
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
