/*
 * Generic attributes name types through their type arguments, so a marker carries up to three
 * types; GenerateNative and GenerateUsings are plain classes, not attributes.
 */
namespace Ellatix.Interop;

// Markers read by code generators; they have no behaviour of their own.

[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
public sealed class MarshalGeneratorAttribute<T> : Attribute
{
}

[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Method)]
public sealed class MarkAttribute<T1, T2, T3> : Attribute
{
    /// <summary>
    /// Set as a named argument, e.g. ExcludeBase = true; it is false unless given.
    /// </summary>
    public bool ExcludeBase { get; set; }
}

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
public sealed class MarkInheritedAttribute(InheritedUsing usage) : Attribute
{
}

public enum InheritedUsing
{
    All,
}

public sealed class GenerateNative
{
}

public sealed class GenerateUsings
{
}
