using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Ellatix.ShaderCApi;

/// <summary>
/// Receives each include the default callbacks resolve: the including file and the file found.
/// </summary>
public delegate void IncludeResolvedHandler(ReadOnlySpan<byte> requestingSource, ReadOnlySpan<byte> resolvedPath);

/// <summary>
/// A set of shaderc compile options, passed to <see cref="Compiler.CompileIntoSpv"/>.
/// </summary>
public sealed unsafe class CompileOptions : IDisposable
{
    /// <summary>
    /// Include roots searched after the including file's own folder: the game's shader folder,
    /// relative to the working directory.
    /// </summary>
    private static readonly string[] IncludeRoots = ["Content/Shaders"];

    private nint _handle;
    private GCHandle _self;
    private IncludeResolvedHandler? _onIncludeResolved;

    internal CompileOptions(nint handle) => _handle = handle;

    ~CompileOptions() => Release();

    internal nint Handle => _handle;

    /// <summary>
    /// Version 0 keeps shaderc's default version for the environment.
    /// </summary>
    public void SetTargetEnv(TargetEnv targetEnv, uint targetEnvVersion)
        => ShaderC.PInvoke.shaderc_compile_options_set_target_env(_handle, targetEnv, targetEnvVersion);

    /// <summary>
    /// Resolves #include from files on disk: "name" against the including file's folder first, then
    /// (like &lt;name&gt;) against the include roots. An optional handler hears of each include found.
    /// </summary>
    public void SetDefaultIncludeCallbacks(IncludeResolvedHandler? onIncludeResolved = null)
    {
        _onIncludeResolved = onIncludeResolved;
        if (!_self.IsAllocated)
            _self = GCHandle.Alloc(this, GCHandleType.Weak);

        ShaderC.PInvoke.shaderc_compile_options_set_include_callbacks(
            _handle, &ResolveInclude, &ReleaseInclude, (void*)GCHandle.ToIntPtr(_self));
    }

    private string? FindInclude(string requested, int type, string requesting)
    {
        // type 0 is shaderc_include_type_relative ("name"), 1 is standard (<name>).
        if (type == 0)
        {
            string candidate = Path.Combine(Path.GetDirectoryName(requesting) ?? string.Empty, requested);
            if (File.Exists(candidate))
                return candidate;
        }

        foreach (string root in IncludeRoots)
        {
            string candidate = Path.Combine(root, requested);
            if (File.Exists(candidate))
                return candidate;
        }

        return null;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static ShaderC.IncludeResult* ResolveInclude(void* userData, byte* requestedSource, int type, byte* requestingSource, nuint includeDepth)
    {
        string requested = Marshal.PtrToStringUTF8((nint)requestedSource) ?? string.Empty;
        string requesting = Marshal.PtrToStringUTF8((nint)requestingSource) ?? string.Empty;

        byte[] name;
        byte[] content;
        try
        {
            var options = (CompileOptions?)GCHandle.FromIntPtr((nint)userData).Target;
            string? path = options?.FindInclude(requested, type, requesting);
            if (path is null)
            {
                // An empty source name tells shaderc the include failed; the content is the message.
                name = [];
                content = Encoding.UTF8.GetBytes($"Cannot find include file '{requested}' (from '{requesting}').");
            }
            else
            {
                name = Encoding.UTF8.GetBytes(path);
                content = File.ReadAllBytes(path);
                options!._onIncludeResolved?.Invoke(new ReadOnlySpan<byte>(requestingSource, MemoryMarshal.CreateReadOnlySpanFromNullTerminated(requestingSource).Length), name);
            }
        }
        catch (Exception exception)
        {
            name = [];
            content = Encoding.UTF8.GetBytes($"Error while including '{requested}': {exception.Message}");
        }

        // The result and its strings live in native memory until shaderc hands them back to
        // ReleaseInclude.
        var result = (ShaderC.IncludeResult*)NativeMemory.AllocZeroed((nuint)sizeof(ShaderC.IncludeResult));
        result->SourceName = CopyToNative(name);
        result->SourceNameLength = (nuint)name.Length;
        result->Content = CopyToNative(content);
        result->ContentLength = (nuint)content.Length;
        return result;
    }

    private static byte* CopyToNative(byte[] bytes)
    {
        var memory = (byte*)NativeMemory.Alloc((nuint)bytes.Length + 1);
        bytes.CopyTo(new Span<byte>(memory, bytes.Length));
        memory[bytes.Length] = 0;
        return memory;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ReleaseInclude(void* userData, ShaderC.IncludeResult* result)
    {
        NativeMemory.Free(result->SourceName);
        NativeMemory.Free(result->Content);
        NativeMemory.Free(result);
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
            ShaderC.PInvoke.shaderc_compile_options_release(handle);
        if (_self.IsAllocated)
            _self.Free();
    }
}
