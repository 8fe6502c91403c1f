using Ellatix.ShaderCApi;

namespace RenderCore.Shaders;

public static class ShaderCompilerResolve
{
    /// <summary>
    /// Each thread has its own callback, so it must be set on the thread that does the compiling.
    /// </summary>
    [ThreadStatic]
    public static IncludeResolvedCallback? OnIncludeResolved;

    public delegate void IncludeResolvedCallback(ReadOnlySpan<byte> sourcePath, ReadOnlySpan<byte> includePath);

    /// <summary>
    /// One shared option set for Vulkan; its include callback reports to the compiling thread's
    /// <see cref="OnIncludeResolved"/>.
    /// </summary>
    private static readonly Lazy<CompileOptions> _compileOptionsWithIncludeCallback = new(() =>
    {
        var options = ShaderC.CreateCompilerOptions();
        options.SetTargetEnv(TargetEnv.Vulkan, 0);
        options.SetDefaultIncludeCallbacks((s, i) => OnIncludeResolved?.Invoke(s, i));
        return options;
    });

    public static CompileOptions GetCompileOptionsWithIncludeCallback() => _compileOptionsWithIncludeCallback.Value;
}
