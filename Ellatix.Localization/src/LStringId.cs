/*
 * Wraps a non-empty string as an identifier with ordinal, case-sensitive equality and hashing over
 * that string.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace Ellatix.Localization;

public readonly partial struct LStringId : IEquatable<LStringId>
{
    private readonly string _value;

    public static LStringId From(string id) => new(id);

    /// <summary>
    /// Copies the characters into a new string; an empty span throws.
    /// </summary>
    public LStringId(ReadOnlySpan<char> id)
    {
        if (id.IsEmpty)
            throw new ArgumentException($"Invalid LStringId '{id}'", nameof(id));

        _value = id.ToString();
    }

    /// <summary>
    /// Null or empty throws; unlike the span constructor, no parameter name is set on the
    /// exception.
    /// </summary>
    public LStringId(string id)
    {
        if (string.IsNullOrEmpty(id))
            throw new ArgumentException("Invalid LStringId '" + id + "'");

        _value = id;
    }

    /// <summary>
    /// A default instance holds a null value, so this returns null for it.
    /// </summary>
    public override string ToString() => _value!;
}

public readonly partial struct LStringId // Utility
{
    public static bool operator !=(LStringId left, LStringId right) => !(left == right);
    public static bool operator ==(LStringId left, LStringId right) => left.Equals(right);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override int GetHashCode() => EqualityComparer<string>.Default.GetHashCode(_value!);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override bool Equals(object? obj) => obj is LStringId id && Equals(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool Equals(LStringId other) => EqualityComparer<string>.Default.Equals(_value, other._value);

    private bool PrintMembers(StringBuilder builder) => false;
}
