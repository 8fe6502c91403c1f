namespace Valdetor;

/// <summary>
/// View bits passed as instFlags when an instance is added to a renderer.
/// </summary>
public static class ObjectView
{
    public const uint Mesh = 1u;
}
