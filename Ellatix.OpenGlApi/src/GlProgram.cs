/*
 * Wraps a GL program object id with calls that attach shaders, link, look up uniform locations,
 * read the info log and delete the program through OpenGl.Native. Attach and Link return the same
 * value, so calls can chain, and shaders must be attached before Link for them to take part. A
 * failed link raises LinkException, whose message is read from the program's info log while the
 * exception is built, so the program must not be deleted before that. Dispose deletes the program,
 * and because this is a value type, every copy holds the same id.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

public readonly partial record struct GlProgram(uint Id) : IDisposable
{
    public class LinkException : Exception
    {
        public LinkException(GlProgram program) : base(program.GetProgramInfoLog())
        {
        }
    }

    private enum Property : uint
    {
        /// <summary>
        /// These are the GL enumerants accepted by glGetProgramiv, kept private so queries go only
        /// through Get.
        /// </summary>
        DeleteStatus = 0x8B80u,
        LinkStatus = 0x8B82u,
        ValidateStatus = 0x8B83u,
        InfoLogLength = 0x8B84u,
        AttachedShaders = 0x8B85u,
        ActiveAtomicCounterBuffers = 0x92D9u,
        ActiveAttributes = 0x8B89u,
        ActiveAttributeMaxLength = 0x8B8Au,
        ActiveUniforms = 0x8B86u,
        ActiveUniformBlocks = 0x8A36u,
        ActiveUniformBlockMaxNameLength = 0x8A35u,
        ActiveUniformMaxLength = 0x8B87u,
        ComputeWorkGroupSize = 0x8267u,
        ProgramBinaryLength = 0x8741u,
        TransformFeedbackBufferMode = 0x8C7Fu,
        TransformFeedbackVaryings = 0x8C83u,
        TransformFeedbackVaryingMaxLength = 0x8C76u,
        GeometryVerticesOut = 0x8916u,
        GeometryInputType = 0x8917u,
        GeometryOutputType = 0x8918u,
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private unsafe int Get(Property property)
    {
        int value;
        // The enum is cast to its uint value so the raw enumerant reaches the native query.
        OpenGl.Native.glGetProgramiv(this, (uint)property, &value);
        return value;
    }

    public unsafe string GetProgramInfoLog()
    {
        // The reported length counts the terminating null, so a 10-character log reports 11 and
        // written, which leaves out the null, trims the string.
        var length = Get(Property.InfoLogLength);
        // Zero means no log exists, so no buffer is allocated and no native call is made.
        if (length <= 0) return string.Empty;
        var buffer = new byte[length];
        int written;
        fixed (byte* p = buffer)
            OpenGl.Native.glGetProgramInfoLog(this, length, &written, p);
        return System.Text.Encoding.UTF8.GetString(buffer, 0, written);
    }

    /// <summary>
    /// Attaches each shader in order; returns this program.
    /// </summary>
    public unsafe GlProgram Attach(ReadOnlySpan<GlShader> shaders)
    {
        foreach (var shader in shaders)
            OpenGl.Native.glAttachShader(this, shader);
        return this;
    }

    /// <summary>
    /// Links the attached shaders; throws <see cref="LinkException"/> with the info log if it fails.
    /// </summary>
    public unsafe GlProgram Link()
    {
        OpenGl.Native.glLinkProgram(this);
        // A link status of zero means failure, and checking right after linking makes the
        // exception carry this link's log.
        if (Get(Property.LinkStatus) == 0)
            throw new LinkException(this);
        return this;
    }

    public unsafe int GetUniformLocation(ReadOnlySpan<byte> name)
    {
        // The stack buffer is one byte longer than the name so that a null terminator fits after
        // the copied bytes.
        var terminated = OpenGl.NullTerminated(name, stackalloc byte[name.Length + 1]);
        // GL returns -1 here when the program has no active uniform of that name.
        fixed (byte* p = terminated)
            return OpenGl.Native.glGetUniformLocation(this, p);
    }

    public unsafe void Dispose() => OpenGl.Native.glDeleteProgram(this);
}
