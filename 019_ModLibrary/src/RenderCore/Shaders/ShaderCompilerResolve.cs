namespace RenderCore.Shaders;

public static class ShaderCompilerResolve
{
    /// <summary>
    /// Each thread has its own callback, so it must be set on the thread that does the compiling.
    /// </summary>
    [ThreadStatic]
    public static IncludeResolvedCallback? OnIncludeResolved;

    public delegate void IncludeResolvedCallback(ReadOnlySpan<byte> sourcePath, ReadOnlySpan<byte> includePath);
}
