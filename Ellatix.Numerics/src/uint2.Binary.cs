using System.Numerics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

// IBinaryInteger, IBinaryNumber
public partial struct uint2
{
	/// <summary>
	/// Indicates whether all components are a positive power of two.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool IBinaryNumber<uint2>.IsPow2(uint2 value) => uint.IsPow2(value.X) && uint.IsPow2(value.Y);

	/// <summary>
	/// Computes the floor of the base-2 logarithm of each component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Log2(uint2 value) =>
		new(
			uint.Log2(value.X),
			uint.Log2(value.Y)
		);

	/// <summary>
	/// Performs a component-wise bitwise AND operation on the specified vectors and returns the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator &(uint2 a, uint2 b) =>
		new(
			a.X & b.X,
			a.Y & b.Y
		);

	/// <summary>
	/// Performs a component-wise bitwise OR operation on the specified vectors and returns the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator |(uint2 a, uint2 b) =>
		new(
			a.X | b.X,
			a.Y | b.Y
		);
	
	/// <summary>
	/// Performs a component-wise bitwise XOR operation on the specified vectors and returns the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator ^(uint2 a, uint2 b) =>
		new(
			a.X ^ b.X,
			a.Y ^ b.Y
		);

	/// <summary>
	/// Performs a component-wise bitwise ones-complement operation on a vector value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator ~(uint2 value) => 
		new(
			~value.X,
			~value.Y
		);
	
    /// <summary>
    /// Indicates, per component, whether the component is a power of two.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 IsPow2(uint2 value) =>
        new(
            uint.IsPow2(value.X),
            uint.IsPow2(value.Y)
        );

    /// <summary>
    /// Counts the number of set bits in each component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 PopCount(uint2 value) =>
        new(
            uint.PopCount(value.X),
            uint.PopCount(value.Y)
        );

    /// <summary>
    /// Counts the leading zero bits in each component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 LeadingZeroCount(uint2 value) =>
        new(
            uint.LeadingZeroCount(value.X),
            uint.LeadingZeroCount(value.Y)
        );

    /// <summary>
    /// Counts the trailing zero bits in each component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 TrailingZeroCount(uint2 value) =>
        new(
            uint.TrailingZeroCount(value.X),
            uint.TrailingZeroCount(value.Y)
        );

    /// <summary>
    /// Rotates the bits in each component to the left.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 RotateLeft(uint2 value, int rotateAmount) =>
        new(
            uint.RotateLeft(value.X, rotateAmount),
            uint.RotateLeft(value.Y, rotateAmount)
        );

    /// <summary>
    /// Rotates the bits in each component to the right.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 RotateRight(uint2 value, int rotateAmount) =>
        new(
            uint.RotateRight(value.X, rotateAmount),
            uint.RotateRight(value.Y, rotateAmount)
        );
}
