using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Valdetor;

public static class Randomflow
{
	/// <summary>
	/// Never assigned here, so every member that reads it needs it set before the first call.
	/// </summary>
	public static Random Shared;

	/// <summary>
	/// Generates a random float value with a shift, scale, and offset.
	/// </summary>
	/// <param name="vShiftScaleOffset">The shift, scale, and offset values as a <see cref="float3"/>.</param>
	/// <returns>A random float value.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float SingleBounded(float3 vShiftScaleOffset)
	{
		return SingleBounded(vShiftScaleOffset.X, vShiftScaleOffset.Y, vShiftScaleOffset.Z);
	}

	/// <summary>
	/// Generates a random single-precision floating-point number within a specified range.
	/// </summary>
	/// <param name="shift">The shift amount to apply to the random number.</param>
	/// <param name="scale">The scale amount to apply to the random number.</param>
	/// <param name="offset">The offset amount to apply to the random number.</param>
	/// <returns>The generated random single-precision floating-point number.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float SingleBounded(float shift, float scale, float offset)
	{
		// The result lies in [shift + offset, shift + offset + scale); for example shift 1, scale
		// 4, offset 0.5 gives values from 1.5 up to, but not including, 5.5.
		return shift + (Shared.NextSingle() * scale + offset);
	}

	/// <summary>
	/// Generates a random 3D vector around the Y-axis within the given radius shift, scale, and offset range.
	/// </summary>
	/// <param name="radiusShiftScaleOffset">The range of the random values for radius shift, scale, and offset.</param>
	/// <returns>The randomly generated 3D vector around the Y-axis.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 AroundYAxis(float3 radiusShiftScaleOffset)
	{
		float randomRadian = Shared.NextSingle() * 2 * MathF.PI;
		float rndDistance = SingleBounded(radiusShiftScaleOffset);
		// The heading is uniform over a full turn and the distance is drawn separately, so a
		// negative distance points the vector the opposite way.
		return floatQuat.CreateFromAxisAngle(float3.UnitY, randomRadian) * float3.UnitZ * rndDistance;
	}

	/// <summary>
	/// Calculates a random position along the specified axis within the given bounds.
	/// </summary>
	/// <param name="axis">The axis along which the position is calculated.</param>
	/// <param name="rndBounds">The bounds within which the random position is generated.</param>
	/// <returns>The calculated position along the specified axis.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 AlongAxis(float3 axis, float3 rndBounds)
	{
		float rndFactor = SingleBounded(rndBounds);
		return axis * rndFactor;
	}


	/// <summary>
	/// Generates a random rotation quaternion around a specified axis.
	/// </summary>
	/// <param name="rand">The random number generator used to generate the random angle.</param>
	/// <param name="axis">The axis around which the rotation is made.</param>
	/// <returns>A random rotation quaternion.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static doubleQuat RotationAbout(this Random rand, double3 axis)
	{
		// Axes shorter than 1e-6 fall back to the Y axis, so normalizing a zero or near-zero
		// vector never produces a degenerate quaternion.
		return doubleQuat.CreateFromAxisAngle(axis.Length() > 1e-6 ? axis.Normalized() : double3.UnitY,
			rand.NextDouble() * Math.PI * 2);
	}

	/// <summary>
	/// Generates a random rotation quaternion around a specified axis.
	/// </summary>
	/// <param name="rand">The random number generator used to generate the random angle.</param>
	/// <param name="axis">The axis around which the rotation is made.</param>
	/// <returns>A random rotation quaternion.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static floatQuat RotationAbout(this Random rand, float3 axis)
	{
		// Same fallback as the double overload: near-zero axes rotate about Y instead of being
		// normalized.
		return floatQuat.CreateFromAxisAngle(axis.Length() > 1e-6f ? axis.Normalized() : float3.UnitY,
			(float)(rand.NextDouble() * Math.PI * 2));
	}

	/// <summary>
	///     Returns a random point in a disc of a specific radius
	///     https://mathworld.wolfram.com/DiskPointPicking.html
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 PointInDisc(this Random rand, double radius)
	{
		double theta = rand.NextDouble() * 2 * Math.PI;
		// The square root of a uniform value spreads points evenly over the area; using the
		// uniform value directly would bunch points near the centre.
		double r = radius * Math.Sqrt(rand.NextDouble());

		return new double2(Math.Cos(theta) * r, Math.Sin(theta) * r);
	}

	/// <summary>
	///     Returns a random point in a disc of a specific radius
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 PointInDisc(this Random rand, float radius)
	{
		// Computed in double precision and narrowed to float only at the end.
		double2 xy = rand.PointInDisc((double)radius);
		return new float2((float)xy.X, (float)xy.Y);
	}

	public static float PlusMinus(this float v, float f)
	{
		// The offset is uniform in [-f, f), so 5 with f = 2 gives a value in [3, 7).
		return v + ((Shared.NextSingle() * 2.0f) - 1.0f) * f;
	}

	public static double PlusMinus(this double v, double f)
	{
		return v + ((Shared.NextDouble() * 2.0) - 1.0) * f;
	}

	public static float JitterFactor(this float v, float f)
	{
		// The jitter scales with the magnitude of v, so a zero v always comes back unchanged. For
		// example, v = 10 with f = 0.1 lands in [9, 11).
		return v + ((Shared.NextSingle() * 2.0f) - 1.0f) * f * Mathflow.Abs(v);
	}

	public static double JitterFactor(this double v, double f)
	{
		return v + ((Shared.NextDouble() * 2.0) - 1.0) * f * Mathflow.Abs(v);
	}

	public static T RandomElement<T>(this IList<T> set)
	{
		// Next's upper bound is exclusive, so the index stays within the list. An empty list makes
		// Next(0, 0) return 0, and the indexer then throws.
		return set[Shared.Next(0, set.Count)];
	}

	public static T RandomElement<T>(this IEnumerable<T> set)
	{
		T selected = default;
		int count = 0;

		foreach (T item in set)
		{
			// Reservoir sampling: the nth item replaces the current pick with chance 1/n, so each
			// item ends up chosen with equal probability in a single pass. An empty sequence
			// returns default(T).
			if (Shared.Next(0, ++count) == 0)
			{
				selected = item;
			}
		}

		return selected;
	}
}
