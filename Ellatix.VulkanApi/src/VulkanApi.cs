using Ellatix.Dev;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Represents a wrapper around a vulkan handle.
/// </summary>
/// <typeparam name="THandleType">The type of the wrapped handle.</typeparam>
/// <typeparam name="TFunctionTable">The type of function pointers.</typeparam>
public interface VulkanHandleWrapper<THandleType, TFunctionTable> : IVulkanHandle, INullable
    where THandleType : unmanaged, IVulkanHandle
    where TFunctionTable : unmanaged
{
    /// <summary>
    /// The handle is internal, so it can only be read or set from this assembly. With init, it can
    /// only be set while the wrapper is being created.
    /// </summary>
    public THandleType Handle { get; init; }

    /// <summary>
    /// This returns a ref, so callers reach the function table without copying it. Because it is
    /// unmanaged, the table holds only raw function pointers or values.
    /// </summary>
    ref TFunctionTable PInvoke { get; }
}

/// <summary>
/// An inline array of 8 short values.
/// </summary>
[InlineArray(8)]
public struct short_8
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public short Items;
}

/// <summary>
/// An inline array of 8 short_8 values.
/// </summary>
[InlineArray(8)]
public struct short_8_8
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public short_8 Items;
}

/// <summary>
/// An inline array of 64 byte values.
/// </summary>
[InlineArray(64)]
public struct byte_64
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte Items;
}

/// <summary>
/// An inline array of 6 byte_64 values.
/// </summary>
[InlineArray(6)]
public struct byte_64_6
{
    
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte_64 Items;
}

/// <summary>
/// An inline array of 6 int values.
/// </summary>
[InlineArray(6)]
public struct int_6
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public int Items;
}

/// <summary>
/// An inline array of 8 int_6 values.
/// </summary>
[InlineArray(8)]
public struct int_6_8
{
    
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public int_6 Items;
}

/// <summary>
/// An inline array of 16 byte values.
/// </summary>
[InlineArray(16)]
public struct byte_16
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte Items;
}

/// <summary>
/// An inline array of 6 byte_16 values.
/// </summary>
[InlineArray(6)]
public struct byte_16_6
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte_16 Items;
}

/// <summary>
/// An inline array of 2 byte values.
/// </summary>
[InlineArray(2)]
public struct byte_2
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte Items;
}

/// <summary>
/// An inline array of 15 byte_2 values.
/// </summary>
[InlineArray(15)]
public struct byte_2_15
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte_2 Items;
}

/// <summary>
/// An inline array of 32 byte_2 values.
/// </summary>
[InlineArray(32)]
public struct byte_2_32
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte_2 Items;
}

/// <summary>
/// An inline array of 2 byte_64 values.
/// </summary>
[InlineArray(2)]
public struct byte_64_2
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public byte_64 Items;
}

/// <summary>
/// An inline array of 4 short values.
/// </summary>
[InlineArray(4)]
public struct short_4
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public short Items;
}

/// <summary>
/// An inline array of 8 short_4 values.
/// </summary>
[InlineArray(8)]
public struct short_4_8
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public short_4 Items;
}

/// <summary>
/// An inline array of 128 ushort values.
/// </summary>
[InlineArray(128)]
public struct ushort_128
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public ushort Items;
}
/// <summary>
/// An inline array of 3 ushort_128 values.
/// </summary>
[InlineArray(3)]
public struct ushort_128_3
{
    /// <summary>
    /// The first element of the array.
    /// </summary>
    public ushort_128 Items;
}
