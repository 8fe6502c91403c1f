using System.Diagnostics.CodeAnalysis;

namespace Ellatix.Collections;

/// <summary>
/// Names are strings that are interned in a namespace.
/// Two names are equal only if they are a case-sensitive match.
/// </summary>
/// <typeparam name="T">
/// Phantom type of the name, provides namespace isolation.
/// Cross-type comparison is not allowed.
/// </typeparam>
public readonly struct Name<T> : IEquatable<Name<T>>
{
    /// <summary>
    /// The interned instance from the namespace. Equality relies on this reference, not on the
    /// text.
    /// </summary>
    public readonly string Value;

    /// <summary>
    /// Create a name in the shared namespace.
    /// </summary>
    public Name(string id) : this(id, Namespace<T>.Shared)
    {
    }

    /// <summary>
    /// Create or get a name from a namespace.
    /// </summary>
    /// <param name="id">The string to use for the name</param>
    /// <param name="pool">The namespace that the name belongs to</param>
    public Name(string id, Namespace<T> pool)
    {
        Value = pool.GetOrAdd(id);
    }

    /// <summary>
    /// Names are equal only if they are from the same namespace
    /// and they are a case-sensitive match.
    /// </summary>
    public bool Equals(Name<T> other)
    {
        return ReferenceEquals(Value, other.Value);
    }

    public override bool Equals([NotNullWhen(true)] object? obj)
    {
        return obj is Name<T> name && Equals(name);
    }

    /// <summary>
    /// Identity hash, consistent with the reference-based Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(Value);
    }

    public static bool operator ==(Name<T> left, Name<T> right) => left.Equals(right);

    public static bool operator !=(Name<T> left, Name<T> right) => !left.Equals(right);

    /// <summary>
    /// Comparison against a plain string is by text only and ignores which namespace the name came
    /// from.
    /// </summary>
    public static bool operator ==(Name<T> left, string right) => left.Value == right;

    public static bool operator !=(Name<T> left, string right) => left.Value != right;

    public static bool operator ==(string left, Name<T> right) => left == right.Value;

    public static bool operator !=(string left, Name<T> right) => left != right.Value;

    /// <summary>
    /// Implicit conversion always interns into the Shared namespace of T.
    /// </summary>
    public static implicit operator Name<T>(string id) => new(id);

    /// <summary>Get the string value of the string.</summary>
    public override string ToString() => Value;
}
