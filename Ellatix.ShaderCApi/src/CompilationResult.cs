using System.Runtime.InteropServices;

namespace Ellatix.ShaderCApi;

/// <summary>
/// The outcome of one compile: SPIR-V bytes on success, the compiler's messages otherwise. The
/// bytes live in native memory owned by this object until Dispose.
/// </summary>
public sealed unsafe class CompilationResult : IDisposable
{
    private nint _handle;

    internal CompilationResult(nint handle) => _handle = handle;

    ~CompilationResult() => Release();

    public CompilationStatus Status => ShaderC.PInvoke.shaderc_result_get_compilation_status(_handle);

    /// <summary>
    /// Throws <see cref="ShaderCompilationException"/> with the compiler's messages (file:line: error: ...)
    /// unless the compile succeeded; returns this result so calls can be chained.
    /// </summary>
    public CompilationResult ThrowIfFailed()
    {
        CompilationStatus status = Status;
        if (status != CompilationStatus.Success)
            throw new ShaderCompilationException(status, GetErrorMessage());
        return this;
    }

    public string GetErrorMessage()
    {
        byte* message = ShaderC.PInvoke.shaderc_result_get_error_message(_handle);
        return message == null ? string.Empty : Marshal.PtrToStringUTF8((nint)message) ?? string.Empty;
    }

    /// <summary>
    /// The first byte of the compiled SPIR-V.
    /// </summary>
    public byte* GetBytes() => ShaderC.PInvoke.shaderc_result_get_bytes(_handle);

    /// <summary>
    /// The SPIR-V size in bytes.
    /// </summary>
    public int GetLength() => checked((int)ShaderC.PInvoke.shaderc_result_get_length(_handle));

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }

    private void Release()
    {
        nint handle = Interlocked.Exchange(ref _handle, 0);
        if (handle != 0)
            ShaderC.PInvoke.shaderc_result_release(handle);
    }
}

public sealed class ShaderCompilationException(CompilationStatus status, string message)
    : Exception($"Shader compilation failed ({status}): {message}")
{
    public CompilationStatus Status { get; } = status;
}
