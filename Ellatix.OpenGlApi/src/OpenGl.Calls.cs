/*
 * Thin typed wrappers over the Native function table, each converting managed arguments into what
 * the native signature takes. They retype enums and GlEnum ids, pin spans with fixed for the
 * length of one call, and turn byte offsets into pointers. Object names are created into caller
 * storage or a stack local, and span lengths become the counts the driver reads. VertexAttribute
 * chooses among three attribute-pointer calls by GlScaling, and the GetVertexAttribute overloads
 * read an attribute's current value into a stack vector before copying it out.
 */
using Ellatix.Numerics;

namespace Ellatix.OpenGlApi;

/// <summary>
/// Typed calls through the <see cref="Native"/> table; the table must have been loaded with
/// <see cref="Glad.Initialize"/> on a thread whose GL context is current.
/// </summary>
public static unsafe partial class OpenGl
{
    /// <summary>
    /// The Id is only retyped to GlCapability, so the number reaching the driver is unchanged;
    /// Disable and PolygonMode convert their ids the same way.
    /// </summary>
    public static void Enable(GlEnum capability) => Native.glEnable((GlCapability)capability.Id);

    public static void Disable(GlEnum capability) => Native.glDisable((GlCapability)capability.Id);

    public static bool IsEnabled(GlEnum capability) => Native.glIsEnabled(capability);

    public static void GetIntegerv(GlEnum name, Span<int> values)
    {
        // values must be long enough for every int the driver writes for name, and an empty span
        // pins to a null pointer.
        fixed (int* p = values)
            Native.glGetIntegerv(name, p);
    }

    public static void Viewport(int x, int y, int width, int height) => Native.glViewport(x, y, width, height);

    public static void Scissor(int x, int y, int width, int height) => Native.glScissor(x, y, width, height);

    /// <summary>
    /// X, Y, Z and W become red, green, blue and alpha.
    /// </summary>
    public static void ClearColor(float4 color) => Native.glClearColor(color.X, color.Y, color.Z, color.W);

    public static void Clear(GlClearBit bits) => Native.glClear((uint)bits);

    public static void PolygonMode(GlEnum face, GlEnum mode) => Native.glPolygonMode((GlFace)face.Id, mode);

    public static void BlendEquation(GlEnum mode) => Native.glBlendEquation(mode);

    public static void BlendEquationSeparate(GlEnum modeRgb, GlEnum modeAlpha) => Native.glBlendEquationSeparate(modeRgb, modeAlpha);

    public static void BlendFuncSeparate(GlEnum srcRgb, GlEnum dstRgb, GlEnum srcAlpha, GlEnum dstAlpha) =>
        Native.glBlendFuncSeparate(srcRgb, dstRgb, srcAlpha, dstAlpha);

    public static void PixelStorei(GlEnum name, int value) => Native.glPixelStorei(name, value);

    public static GlTexture GenTexture()
    {
        GlTexture texture;
        // Asks for exactly one name, written straight into the stack local.
        Native.glGenTextures(1, &texture);
        return texture;
    }

    public static void DeleteTextures(ReadOnlySpan<GlTexture> textures)
    {
        // The span length is the count, so an empty span deletes nothing.
        fixed (GlTexture* p = textures)
            Native.glDeleteTextures(textures.Length, p);
    }

    public static void ActiveTexture(GlEnum unit) => Native.glActiveTexture(unit);

    public static void BindTexture(GlEnum target, uint texture) => Native.glBindTexture(target, texture);

    public static void TexParameteri(GlEnum target, GlEnum name, int value) => Native.glTexParameteri(target, name, value);

    public static void TexImage2D(GlEnum target, int level, int internalFormat, int width, int height, int border,
        GlEnum format, GlEnum type, void* pixels) =>
        Native.glTexImage2D(target, level, internalFormat, width, height, border, format, type, pixels);

    public static void BindSampler(uint unit, uint sampler) => Native.glBindSampler(unit, new GlSampler(sampler));

    public static void GenBuffers(Span<GlBuffer> buffers)
    {
        fixed (GlBuffer* p = buffers)
            Native.glGenBuffers(buffers.Length, p);
    }

    public static void DeleteBuffers(ReadOnlySpan<GlBuffer> buffers)
    {
        fixed (GlBuffer* p = buffers)
            Native.glDeleteBuffers(buffers.Length, p);
    }

    public static void BindBuffer(GlBindTarget target, GlBuffer buffer) => Native.glBindBuffer((uint)target, buffer);

    /// <summary>
    /// Replaces the whole store of the buffer bound to target with a copy of data.
    /// </summary>
    public static void BufferData<T>(GlBindTarget target, ReadOnlySpan<T> data, GlBufferUsage usage) where T : unmanaged
    {
        // The byte size is computed in nint so it cannot overflow int on 64-bit: 600 vertices of a
        // 12-byte struct give 7200 bytes, and an empty span passes size 0.
        fixed (T* p = data)
            Native.glBufferData((uint)target, (nint)data.Length * sizeof(T), p, (uint)usage);
    }

    public static void GenVertexArrays(Span<GlVertexArray> arrays)
    {
        fixed (GlVertexArray* p = arrays)
            Native.glGenVertexArrays(arrays.Length, p);
    }

    public static void DeleteVertexArrays(ReadOnlySpan<GlVertexArray> arrays)
    {
        fixed (GlVertexArray* p = arrays)
            Native.glDeleteVertexArrays(arrays.Length, p);
    }

    public static void BindVertexArray(GlVertexArray array) => Native.glBindVertexArray(array);

    public static void EnableVertexAttribArray(uint index) => Native.glEnableVertexAttribArray(index);

    /// <param name="offset">Byte offset into the bound array buffer.</param>
    public static void VertexAttribPointer(uint index, int size, GlEnum type, bool normalized, int stride, int offset) =>
        Native.glVertexAttribPointer(index, size, type, normalized, stride, (void*)offset);

    /// <summary>
    /// Sets the layout of one attribute: integer and double attributes keep their type, the others
    /// are converted to float, normalized or not.
    /// </summary>
    public static void VertexAttribute(GlAttribute attribute)
    {
        // The attribute deconstructs in order into location, component count, type, scaling,
        // stride and byte offset.
        var (location, count, type, behavior, stride, offset) = attribute;
        // Only Integer and Double leave the float path; None, Normalized and any other value reach
        // the default branch, which normalizes only for Normalized.
        switch (behavior)
        {
            case GlScaling.Integer:
                // offset is turned into a pointer because, with an array buffer bound, GL reads
                // that argument as a byte offset into it.
                Native.glVertexAttribIPointer(location, count, type, stride, (void*)offset);
                break;
            case GlScaling.Double:
                Native.glVertexAttribLPointer(location, count, type, stride, (void*)offset);
                break;
            default:
                Native.glVertexAttribPointer(location, count, type, behavior == GlScaling.Normalized, stride, (void*)offset);
                break;
        }
    }

    /// <summary>
    /// The current generic value of the attribute, read as doubles.
    /// </summary>
    public static void GetVertexAttributeFloat(uint index, out double4 value)
    {
        double4 v;
        // The driver writes into the local v, whose address is passed as a double pointer, and v
        // is then copied to the out parameter.
        Native.glGetVertexAttribdv(index, GlEnum.CurrentVertexAttrib, (double*)&v);
        value = v;
    }

    public static void GetVertexAttributeFloat(uint index, out float4 value)
    {
        float4 v;
        Native.glGetVertexAttribfv(index, GlEnum.CurrentVertexAttrib, (float*)&v);
        value = v;
    }

    /// <summary>
    /// This overload reads through glGetVertexAttribiv, so the current value comes back as ints.
    /// </summary>
    public static void GetVertexAttributeFloat(uint index, out int4 value)
    {
        int4 v;
        Native.glGetVertexAttribiv(index, GlEnum.CurrentVertexAttrib, (int*)&v);
        value = v;
    }

    public static void GetVertexAttributeDouble(uint index, out double4 value)
    {
        double4 v;
        // The L query pairs with attributes laid out through the Double branch of VertexAttribute.
        Native.glGetVertexAttribLdv(index, GlEnum.CurrentVertexAttrib, (double*)&v);
        value = v;
    }

    public static void GetVertexAttributeInt(uint index, out int4 value)
    {
        int4 v;
        Native.glGetVertexAttribIiv(index, GlEnum.CurrentVertexAttrib, (int*)&v);
        value = v;
    }

    public static void GetVertexAttributeUInt(uint index, out uint4 value)
    {
        uint4 v;
        Native.glGetVertexAttribIuiv(index, GlEnum.CurrentVertexAttrib, (uint*)&v);
        value = v;
    }

    /// <summary>
    /// indexByteOffset is a byte offset into the bound element buffer, so starting at index 30 with
    /// 16-bit indices means passing 60; indexCount and indexType swap places in the native call.
    /// </summary>
    public static void DrawIndexed(GlTopology topology, GlIndexType indexType, int indexCount, int instanceCount,
        int indexByteOffset, int baseVertex, int baseInstance) =>
        Native.glDrawElementsInstancedBaseVertexBaseInstance((uint)topology, indexCount, (uint)indexType,
            (void*)indexByteOffset, instanceCount, baseVertex, (uint)baseInstance);

    public static GlShader CreateShader(GlShaderType type) => Native.glCreateShader(type);

    public static GlProgram CreateProgram() => Native.glCreateProgram();

    public static void DetachShader(GlProgram program, GlShader shader) => Native.glDetachShader(program, shader);

    public static void UseProgram(GlProgram program) => Native.glUseProgram(program);

    public static int GetAttribLocation(GlProgram program, ReadOnlySpan<byte> name)
    {
        // GL needs a null-terminated name, so it is copied into a stack buffer one byte longer:
        // "pos" becomes the four bytes p, o, s, 0.
        var terminated = NullTerminated(name, stackalloc byte[name.Length + 1]);
        fixed (byte* p = terminated)
            return Native.glGetAttribLocation(program, p);
    }

    public static void Uniform1i(int location, int value) => Native.glUniform1i(location, value);

    /// <param name="value">count column-major 4x4 matrices.</param>
    public static void UniformMatrix4fv(int location, int count, bool transpose, ReadOnlySpan<float> value)
    {
        // value should hold count times 16 floats, and fixed pins it only for this call.
        fixed (float* p = value)
            Native.glUniformMatrix4fv(location, count, transpose, p);
    }

    /// <summary>
    /// buffer must be at least one byte longer than name, or CopyTo or the terminator write throws;
    /// the whole buffer is returned, terminator included.
    /// </summary>
    internal static Span<byte> NullTerminated(ReadOnlySpan<byte> name, Span<byte> buffer)
    {
        name.CopyTo(buffer);
        buffer[name.Length] = 0;
        return buffer;
    }
}
