// ReSharper disable once CheckNamespace

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Both attributes apply only to fields and store their single constructor argument in a public
/// field that can still be reassigned after construction.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class FixedPointConversionAttribute : Attribute
{
    public Behavior Mode;

    public FixedPointConversionAttribute(Behavior mode)
    {
        Mode = mode;
    }
}

[AttributeUsage(AttributeTargets.Field)]
public class VertexFormatAttribute : Attribute
{
    public VkFormat Format;

    public VertexFormatAttribute(VkFormat format)
    {
        Format = format;
    }
}
