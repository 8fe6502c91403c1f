using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.Interop;

/// <summary>
/// Marks a struct that wraps one native pointer (a handle) and is passed to native code as that
/// pointer.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
public sealed class InteropHandle : Attribute
{
}

/// <summary>
/// Marks a handle struct and names the type that holds its native pointer.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
public sealed class InteropHandleAttribute<THandle> : Attribute
{
}

/// <summary>
/// A struct that is nothing but its native handle.
/// </summary>
public interface IInteropHandle<THandle, TSelf>
    where THandle : unmanaged
    where TSelf : unmanaged, IInteropHandle<THandle, TSelf>
{
    THandle Pointer { get; init; }
}

/// <summary>
/// Passes a handle struct to native code as its pointer and back. The struct must be exactly one
/// pointer wide.
/// </summary>
[CustomMarshaller(typeof(CustomMarshallerAttribute.GenericPlaceholder), MarshalMode.Default, typeof(InteropHandleMarshaller<,>))]
public static class InteropHandleMarshaller<TSelf, THandle>
    where TSelf : unmanaged
    where THandle : unmanaged
{
    public static nint ConvertToUnmanaged(TSelf managed)
        => Unsafe.BitCast<TSelf, nint>(managed);

    public static TSelf ConvertToManaged(nint unmanaged)
        => Unsafe.BitCast<nint, TSelf>(unmanaged);
}
