/*
 * Holds a ray as an origin and a direction in single precision, mirroring doubleRay. PointAt
 * accepts float or double t, AsDoubleRay widens it, implicit conversions take tuples of float3 or
 * float4, and Deconstruct returns the two vectors.
 */
using System.Diagnostics;
using Ellatix.Numerics;

namespace Valdetor;

[DebuggerDisplay("{ToString(),nq}")]
public struct floatRay
{
	public floatRay(float3 origin, float3 direction)
	{
		Origin = origin;
		Direction = direction;
	}

	public float3 Origin { get; }
	public float3 Direction { get; }

	public float3 PointAt(float t)
	{
		// The direction is not normalized, so t counts in multiples of Direction's length.
		return Origin + (Direction * t);
	}

	public float3 PointAt(double t)
	{
		// t is narrowed to float before scaling, so large or very precise double values lose
		// precision.
		return Origin + (Direction * (float)t);
	}

	public doubleRay AsDoubleRay()
	{
		return new doubleRay(Origin.AsDouble3(), Direction.AsDouble3());
	}

	public override string ToString()
	{
		return $"[{Origin:.###} -> {Direction:.###}]";
	}

	public floatRay((float3 Origin, float3 Direction) value) : this(value.Origin, value.Direction)
	{
	}

	/// <summary>
	/// Only X, Y and Z of each float4 are kept, so W is dropped.
	/// </summary>
	public floatRay((float4 Origin, float4 Direction) value) : this(value.Origin.XYZ, value.Direction.XYZ)
	{
	}

	public static implicit operator floatRay((float3 Origin, float3 Direction) value)
	{
		return new floatRay(value);
	}

	public static implicit operator floatRay((float4 Origin, float4 Direction) value)
	{
		return new floatRay(value);
	}

	public void Deconstruct(out float3 ro, out float3 rd)
	{
		ro = Origin;
		rd = Direction;
	}
}
