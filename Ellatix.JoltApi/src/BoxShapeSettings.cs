/*
 * Wraps a native box shape settings object in a value struct that holds only one handle, so it can
 * be passed directly to the PInvoke layer. The constructors and the box-specific half extent and
 * convex radius go to their own native calls. Every other member reinterprets the same handle as
 * ConvexShapeSettings or ShapeSettings and calls that wrapper. Copies of the struct all name one
 * native object, whose lifetime is tied to the AddRef and Release calls forwarded to
 * ShapeSettings.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BoxShapeSettings, BoxShapeSettings.Handle>))]
public readonly struct BoxShapeSettings : IDisposable, IInteropHandle<BoxShapeSettings.Handle, BoxShapeSettings>, INullable
{
    public static BoxShapeSettings Create()
    {
        return Jolt.PInvoke.BoxShapeSettings_Create();
    }

    /// <summary>
    /// When omitted, convexRadius is 0.05 and material is the default PhysicsMaterial value; all
    /// three go unchanged to the native constructor.
    /// </summary>
    public static BoxShapeSettings Create(float3 halfExtent, float convexRadius = 0.05f, PhysicsMaterial material = default)
    {
        return Jolt.PInvoke.BoxShapeSettings_Create_2(halfExtent, convexRadius, material);
    }

    public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();

    public Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);

    public Shape CreateShape() => ((ShapeSettings)this).CreateShape();

    public float3 GetHalfExtent() => Jolt.PInvoke.BoxShapeSettings_GetHalfExtent(this);

    public void SetHalfExtent(float3 value) => Jolt.PInvoke.BoxShapeSettings_SetHalfExtent(this, value);

    public float GetConvexRadius() => Jolt.PInvoke.BoxShapeSettings_GetConvexRadius(this);

    public void SetConvexRadius(float value) => Jolt.PInvoke.BoxShapeSettings_SetConvexRadius(this, value);

    public void AddRef() => ((ShapeSettings)this).AddRef();

    public void Release() => ((ShapeSettings)this).Release();

    public uint GetRefCount() => ((ShapeSettings)this).GetRefCount();

    /// <summary>
    /// Unsafe.BitCast reinterprets this struct's bits as the target wrapper without any native
    /// call, carrying the handle value over unchanged; every forwarding member in this struct
    /// relies on these two conversions.
    /// </summary>
    public static implicit operator ConvexShapeSettings(BoxShapeSettings value) => Unsafe.BitCast<BoxShapeSettings, ConvexShapeSettings>(value);

    public static implicit operator ShapeSettings(BoxShapeSettings value) => Unsafe.BitCast<BoxShapeSettings, ShapeSettings>(value);

    /// <summary>
    /// A null handle returns early, so disposing a default or zero-pointer instance makes no native
    /// call; otherwise Release runs once. Because every copy shares the handle, each Dispose on a
    /// copy releases again, so dispose once per reference actually held.
    /// </summary>
    public readonly void Dispose()
    {
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public void SetDensity(float density) => ((ConvexShapeSettings)this).SetDensity(density);

    public PhysicsMaterial GetMaterial() => ((ConvexShapeSettings)this).GetMaterial();

    public void SetMaterial(PhysicsMaterial value) => ((ConvexShapeSettings)this).SetMaterial(value);

    public float GetDensity() => ((ConvexShapeSettings)this).GetDensity();

    public void ClearCachedResult() => ((ShapeSettings)this).ClearCachedResult();

    public ulong GetUserData() => ((ShapeSettings)this).GetUserData();

    public void SetUserData(ulong value) => ((ShapeSettings)this).SetUserData(value);

    /// <summary>
    /// The required modifier makes object initializers set the handle, but
    /// default(BoxShapeSettings) still holds 0, which IsNull reports as null.
    /// </summary>
    public required Handle Pointer { get; init; }

    public readonly bool IsNull() => Pointer.Value is 0;

    /// <summary>
    /// Wraps any raw pointer without checks; a null pointer becomes a handle of 0.
    /// </summary>
    public static unsafe implicit operator BoxShapeSettings(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };

    /// <summary>
    /// Holds only the raw pointer value; equality, hashing and ToString all look at Value alone.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        public nint Value { get; set; }

        public Handle(nint Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Builds text such as "Handle { Value = 4096 }"; PrintMembers always returns true, so the
        /// space before the closing brace is always appended.
        /// </summary>
        public override readonly string ToString()
        {
            StringBuilder builder = new();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator !=(Handle left, Handle right) => !left.Equals(right);

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public override readonly int GetHashCode() => EqualityComparer<nint>.Default.GetHashCode(Value);

        public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is Handle other && Equals(other);

        public readonly bool Equals(Handle other) => EqualityComparer<nint>.Default.Equals(Value, other.Value);

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
