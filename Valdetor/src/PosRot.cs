/*
 * Holds a double-precision position and quaternion rotation as a value type with field-wise
 * equality, and lets a 4x4 matrix map both parts at once. Equality, hashing and ToString all read
 * only the two backing fields.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Ellatix.Numerics;

namespace Valdetor;

public struct PosRot : IEquatable<PosRot>
{
    private double3 _position;
    public double3 position
    {
        readonly get => _position;
        set => _position = value;
    }
    private doubleQuat _rotation;
    public doubleQuat rotation
    {
        readonly get => _rotation;
        set => _rotation = value;
    }
    public PosRot(double3 Position, doubleQuat Rotation)
    {
        position = Position;
        rotation = Rotation;
    }

    public void Deconstruct(out double3 position, out doubleQuat rotation)
    {
        position = this.position;
        rotation = this.rotation;
    }
    /// <summary>
    /// Produces text such as "PosRot { position = …, rotation = … }"; PrintMembers always returns
    /// true, so the space before the closing brace is always added.
    /// </summary>
    public override readonly string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("PosRot");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    private readonly bool PrintMembers(StringBuilder builder)
    {
        builder.Append("position = ");
        builder.Append(position.ToString());
        builder.Append(", rotation = ");
        builder.Append(rotation.ToString());
        return true;
    }

    public static bool operator !=(PosRot left, PosRot right)
    {
        return !(left == right);
    }

    public static bool operator ==(PosRot left, PosRot right)
    {
        return left.Equals(right);
    }

    /// <summary>
    /// Built from the same two fields that Equals compares, so equal values always hash alike.
    /// </summary>
    public override readonly int GetHashCode()
    {
        return (EqualityComparer<double3>.Default.GetHashCode(_position) * -1521134295 + EqualityComparer<doubleQuat>.Default.GetHashCode(_rotation));
    }

    public override readonly bool Equals(object obj)
    {
        return obj is PosRot other && Equals(other);
    }

    /// <summary>
    /// Position is compared first; rotation is checked only when the positions match.
    /// </summary>
    public readonly bool Equals(PosRot other)
    {
        if (EqualityComparer<double3>.Default.Equals(_position, other._position))
        {
            return EqualityComparer<doubleQuat>.Default.Equals(_rotation, other._rotation);
        }
        return false;
    }
}

public static class PosRotExtensions
{
    /// <summary>
    /// pr arrives as a copy, so the caller's PosRot is left unchanged and the transformed copy is
    /// returned; position is mapped as a point and rotation goes through MultiplyRotation.
    /// </summary>
    public static PosRot MultiplyPosRot(this double4x4 mx, PosRot pr)
    {
        pr.position = mx.MultiplyPoint(pr.position);
        pr.rotation = mx.MultiplyRotation(pr.rotation);
        return pr;
    }
}
