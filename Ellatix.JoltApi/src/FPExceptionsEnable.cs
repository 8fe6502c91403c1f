using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Wraps a native guard that switches floating-point exceptions on; the struct only holds its
/// pointer, so copies share one native object and only one copy may be disposed.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FPExceptionsEnable, FPExceptionsEnable.Handle>))]
public readonly unsafe struct FPExceptionsEnable : IDisposable, IInteropHandle<FPExceptionsEnable.Handle, FPExceptionsEnable>, INullable
{
    /// <summary>
    /// Each Create allocates a new native guard that must be passed to Dispose exactly once.
    /// </summary>
    public static FPExceptionsEnable Create()
    {
        return Jolt.PInvoke.FPExceptionsEnable_Create();
    }

    /// <summary>
    /// Destroys and deallocates and instance.
    /// </summary>
    public void Dispose()
    {
        // Unlike the ref-counted wrappers there is no null check here, so the native destroy is
        // called even for a null handle.
        Jolt.PInvoke.FPExceptionsEnable_Destroy(this);
    }

    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A default-constructed struct has a zero pointer and reports null.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Equality and hashing compare only the raw pointer value, so two wrappers of one native
    /// object are equal.
    /// </summary>
    public struct Handle(nint Value) : IEquatable<Handle>
    {
        public nint Value { get; set; } = Value;
        
        public override string ToString() =>
            $"{nameof(Handle)} {{ {nameof(Value)} = {Value.ToString()} }}";
        
        /// <summary>
        /// Compares two values to determine inequality.
        /// </summary>
        public static bool operator !=(Handle left, Handle right) => !(left == right);

        /// <summary>
        /// Compares two values to determine equality.
        /// </summary>
        public static bool operator ==(Handle left, Handle right) => left.Equals(right);
        
        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<nint>.Default.GetHashCode(Value);
        }

        public override bool Equals(object? obj)
        {
            return obj is Handle other && Equals(other);
        }

        public bool Equals(Handle other)
        {
            return Value == other.Value;
        }
        
        /// <summary>
        /// Deconstructs the handle into its raw pointer value.
        /// </summary>
        public void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }

    /// <summary>
    /// Implicit conversion from a raw pointer.
    /// </summary>
    public static implicit operator FPExceptionsEnable(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
