using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

public readonly partial record struct GlShader(uint Id) : IDisposable
{
    /// <summary>
    /// The message is read from the shader's info log, so build this before the shader is deleted.
    /// </summary>
    public class CompileException : Exception
    {
        public CompileException(GlShader shader) : base(shader.GetInfoLog())
        {
        }
    }

    /// <summary>
    /// Values must equal the OpenGL constants because they go straight to the native query.
    /// </summary>
    private enum Property : uint
    {
        ShaderType = 0x8B4Fu,
        DeleteStatus = 0x8B80u,
        CompileStatus = 0x8B81u,
        InfoLogLength = 0x8B84u,
        ShaderSourceLength = 0x8B88u,
    }

    /// <summary>
    /// Any nonzero status counts as flagged for deletion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsDeleted() => Get(Property.DeleteStatus) != 0;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int GetShaderType() => Get(Property.ShaderType);
}
