using Ellatix.Strings;

namespace Ellatix.ShaderCApi;

/// <summary>
/// A shaderc compiler instance. One instance may be shared; shaderc allows concurrent compiles on it.
/// </summary>
public sealed unsafe class Compiler : IDisposable
{
    private nint _handle;

    internal Compiler(nint handle) => _handle = handle;

    ~Compiler() => Release();

    /// <summary>
    /// Compiles GLSL source to SPIR-V. The file name is used in messages and as the base of
    /// relative includes. Failure does not throw here; check the result (ThrowIfFailed).
    /// </summary>
    public CompilationResult CompileIntoSpv(ReadOnlySpan<byte> source, ShaderKind kind, RefString8 inputFileName, RefString8 entryPointName, CompileOptions? options)
    {
        // shaderc reads the names as C strings, so they are copied with a terminator.
        byte[] fileName = NulTerminated(inputFileName.AsSpan());
        byte[] entryPoint = NulTerminated(entryPointName.AsSpan());

        fixed (byte* sourcePtr = source)
        fixed (byte* fileNamePtr = fileName)
        fixed (byte* entryPointPtr = entryPoint)
        {
            nint result = ShaderC.PInvoke.shaderc_compile_into_spv(
                _handle, sourcePtr, (nuint)source.Length, kind,
                fileNamePtr, entryPointPtr, options?.Handle ?? 0);
            GC.KeepAlive(options);
            return new CompilationResult(result);
        }
    }

    internal static byte[] NulTerminated(ReadOnlySpan<byte> text)
    {
        int length = text.IndexOf((byte)0);
        if (length >= 0)
            text = text[..length];

        byte[] bytes = new byte[text.Length + 1];
        text.CopyTo(bytes);
        return bytes;
    }

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }

    private void Release()
    {
        nint handle = Interlocked.Exchange(ref _handle, 0);
        if (handle != 0)
            ShaderC.PInvoke.shaderc_compiler_release(handle);
    }
}
