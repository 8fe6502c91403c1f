using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Wraps a native guard that flushes denormal floats to zero; copies of the struct share one native
/// object, so dispose only one of them.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<FPFlushDenormals, FPFlushDenormals.Handle>))]
public readonly unsafe struct FPFlushDenormals : IDisposable, IInteropHandle<FPFlushDenormals.Handle, FPFlushDenormals>, INullable
{
    /// <summary>
    /// Each call allocates a new native guard; pair it with exactly one Dispose.
    /// </summary>
    public static FPFlushDenormals Create()
    {
        return Jolt.PInvoke.FPFlushDenormals_Create();
    }

    /// <summary>
    /// Destroys and deallocates an instance.
    /// </summary>
    public void Dispose()
    {
        // No null check guards this call, so disposing a default or already destroyed handle still
        // reaches native code.
        Jolt.PInvoke.FPFlushDenormals_Destroy(this);
    }

    /// <summary>
    /// Represents a pointer value. May either be a handle to something unmanaged, or a C# handle to managed data (GCHandle)
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer means no native object is attached.
    /// </summary>
    public bool IsNull() => Pointer.Value is 0;
    
    /// <summary>
    /// Equality and hashing use only the raw pointer value.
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
    public static implicit operator FPFlushDenormals(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };
}
