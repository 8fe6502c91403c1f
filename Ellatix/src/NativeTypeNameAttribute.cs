namespace Ellatix;

/// <summary>
/// The C type a field or parameter had in the native header it was generated from.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = true)]
public sealed class NativeTypeNameAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
