namespace Ellatix.Attributes;

/// <summary>
/// Marks a property or field as something that does't have a backup memory allocation and will throw if you attempt to reassign it's memory buffer.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
public sealed class FixedAttribute : Attribute
{
        public FixedAttribute()
        {
        }

        /// <summary>
        /// The number notes the size of the fixed memory for the reader; nothing reads it.
        /// </summary>
        public FixedAttribute(int size)
        {
        }
}

/// <summary>
/// Marks a property or field as something that only supports a given type with [Fixed] / [FixedWhen] meaning that type cannot be reallocated.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
public sealed class FixedWhenAttribute : Attribute
{
        /// <summary>
        /// Only one of TypeName and Type is set, depending on the constructor, so readers must
        /// check both for null.
        /// </summary>
        public FixedWhenAttribute(string typeName) => TypeName = typeName;
        public FixedWhenAttribute(Type type) => Type = type;

        public string? TypeName { get; }
        public Type? Type { get; }
}
