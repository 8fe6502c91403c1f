/*
 * Holds a ray as an origin and a direction in double precision. PointAt evaluates points along it,
 * AsFloatRay narrows it to floatRay, implicit conversions build it from tuples, and Deconstruct
 * splits it back into origin and direction.
 */
using System.Diagnostics;
using Ellatix.Numerics;

namespace Valdetor;

[DebuggerDisplay("{ToString(),nq}")]
public struct doubleRay
{
	public doubleRay(double3 origin, double3 direction)
	{
		Origin = origin;
		Direction = direction;
	}

	public double3 Origin { get; }
	public double3 Direction { get; }

	public double3 PointAt(double t)
	{
		// Direction is used as stored, not normalized, so t counts in multiples of its length:
		// origin (1,0,0), direction (0,2,0) and t = 3 give (1,6,0).
		return Origin + (Direction * t);
	}

	public floatRay AsFloatRay()
	{
		return new floatRay(Origin.AsFloat3(), Direction.AsFloat3());
	}

	public override string ToString()
	{
		return $"[{Origin:.###} -> {Direction:.###}]";
	}

	public doubleRay((double3 Origin, double3 Direction) value) : this(value.Origin, value.Direction)
	{
	}

	/// <summary>
	/// Only X, Y and Z of each double4 are kept, so W is dropped.
	/// </summary>
	public doubleRay((double4 Origin, double4 Direction) value) : this(value.Origin.XYZ, value.Direction.XYZ)
	{
	}

	public static implicit operator doubleRay((double3 Origin, double3 Direction) value)
	{
		return new doubleRay(value);
	}

	public static implicit operator doubleRay((double4 Origin, double4 Direction) value)
	{
		return new doubleRay(value);
	}

	public void Deconstruct(out double3 ro, out double3 rd)
	{
		ro = Origin;
		rd = Direction;
	}
}
