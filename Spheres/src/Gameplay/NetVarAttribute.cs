namespace Spheres.Gameplay;

/// <summary>
/// Marks an event parameter as part of what goes over the wire. A marker for the reader only:
/// <see cref="NetSerializer"/> sends every constructor parameter of an event, marked or not.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
public sealed class NetVarAttribute : Attribute
{
}
