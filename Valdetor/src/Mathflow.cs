using System.Runtime.CompilerServices;

namespace Valdetor;

/// <summary>
/// Scalar helpers shared by the drawing, sampling and input code; callable as Mathflow.X(v) or
/// as v.X().
/// </summary>
public static class Mathflow
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool IsNearly(this float a, float b, float eps) => MathF.Abs(a - b) <= eps;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool IsNearly(this double a, double b, double eps = 1e-6) => Math.Abs(a - b) <= eps;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Abs(this float v) => MathF.Abs(v);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double Abs(this double v) => Math.Abs(v);

	/// <summary>-1, 0 or 1 as the same type, so v.Sign() can build vectors.</summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Sign(this float v) => MathF.Sign(v);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double Sign(this double v) => Math.Sign(v);

	/// <summary>The value, raised to min when it is below it.</summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ulong LBound(this ulong v, ulong min) => v < min ? min : v;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double LBound(this double v, double min) => v < min ? min : v;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float LBound(this float v, float min) => v < min ? min : v;

	/// <summary>Positive modulo: Wrap(-1, 4) is 3.</summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int Wrap(int i, int size)
	{
		var r = i % size;
		return r < 0 ? r + size : r;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Clamped01(this float v) => Math.Clamp(v, 0f, 1f);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Clamped(this float v, float min, float max) => Math.Clamp(v, min, max);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double Clamped(this double v, double min, double max) => Math.Clamp(v, min, max);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int Clamped(this int v, int min, int max) => Math.Clamp(v, min, max);
}
