namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Something with a size in elements.
/// </summary>
public interface ISize
{
    int Size { get; }
}

/// <summary>
/// Something with a width and a height.
/// </summary>
public interface ISize2D
{
    int Width { get; }
    int Height { get; }
}
