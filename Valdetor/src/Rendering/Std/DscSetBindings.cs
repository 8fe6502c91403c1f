namespace Valdetor.Rendering.Std;

/// <summary>
/// The descriptor set numbers of the StdMkII render pipelines, in their layout order.
/// </summary>
public enum DscSetBindings
{
    Camera = 0,
    Texture,
    Materials,
    Lights,
    Shadow,
    Std,
}
