/*
 * Wraps a GL shader object id with calls that set its source, compile it, query its type and
 * deletion flag, read its info log and delete it. SetSource comes before Compile, and both return
 * the same value so the calls can chain. A failed compile raises CompileException, whose message
 * is the info log read while the exception is built.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

public readonly partial record struct GlShader(uint Id) : IDisposable
{
    public class CompileException : Exception
    {
        public CompileException(GlShader shader) : base(shader.GetInfoLog())
        {
        }
    }

    private enum Property : uint
    {
        ShaderType = 0x8B4Fu,
        DeleteStatus = 0x8B80u,
        CompileStatus = 0x8B81u,
        InfoLogLength = 0x8B84u,
        ShaderSourceLength = 0x8B88u,
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsDeleted() => Get(Property.DeleteStatus) != 0;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int GetShaderType() => Get(Property.ShaderType);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private unsafe int Get(Property property)
    {
        int value;
        OpenGl.Native.glGetShaderiv(this, (uint)property, &value);
        return value;
    }

    public unsafe string GetInfoLog()
    {
        var length = Get(Property.InfoLogLength);
        // A zero length means there is no log, so the method skips the allocation and the native
        // read.
        if (length <= 0) return string.Empty;
        var buffer = new byte[length];
        int written;
        fixed (byte* p = buffer)
            OpenGl.Native.glGetShaderInfoLog(this, length, &written, p);
        // The decode stops at written, so the trailing null that GL counts in the length is
        // dropped.
        return System.Text.Encoding.UTF8.GetString(buffer, 0, written);
    }

    /// <summary>
    /// Replaces the shader's source with the UTF-8 text of source; returns this shader.
    /// </summary>
    public unsafe GlShader SetSource(string source)
    {
        var bytes = System.Text.Encoding.UTF8.GetBytes(source);
        var length = bytes.Length;
        fixed (byte* p = bytes)
        {
            var strings = p;
            // glShaderSource takes arrays of string pointers and lengths, so one pointer with an
            // explicit byte count passes the whole text without a null terminator.
            OpenGl.Native.glShaderSource(this, 1, &strings, &length);
        }
        return this;
    }

    /// <summary>
    /// Compiles the source; throws <see cref="CompileException"/> with the info log if it fails.
    /// </summary>
    public unsafe GlShader Compile()
    {
        OpenGl.Native.glCompileShader(this);
        if (Get(Property.CompileStatus) == 0)
            throw new CompileException(this);
        return this;
    }

    public unsafe void Dispose() => OpenGl.Native.glDeleteShader(this);
}
