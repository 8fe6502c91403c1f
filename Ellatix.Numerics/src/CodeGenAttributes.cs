namespace Ellatix.Numerics.CodeGen
{
    /// <summary>
    /// Marks a vector struct with its component count and the type of its comparison results.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class VectorAttribute(int count, Type boolType) : Attribute
    {
        public int Count { get; } = count;
        public Type BoolType { get; } = boolType;
    }
}

namespace Ellatix.Numerics
{
    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class Vec2Attribute : Attribute;

    [AttributeUsage(AttributeTargets.Struct)]
    public sealed class SwizzleBooleanAttribute : Attribute;
}
