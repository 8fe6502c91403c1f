/*
 * Wraps OpenGL enumerant values in a uint-backed type so they stay apart from plain integers in
 * signatures. Conversion to and from uint is implicit, while the int conversions are explicit and
 * reinterpret the same bits. The named constants are static fields, each built once when the type
 * is initialized and shared by every caller.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

/// <summary> Used to differentiate from a uint for OpenGL value semantics. </summary>
public record struct GlEnum(uint Id)
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator uint(GlEnum value) => value.Id;
    /// <summary>
    /// Being implicit, this lets a uint result, such as a sum with a constant, come back as a
    /// GlEnum without a cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator GlEnum(uint value) => new(value);
    /// <summary>
    /// In the default unchecked context this keeps the bits, so an Id of 0xFFFFFFFF reads as -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static explicit operator int(GlEnum value) => (int)value.Id;
    /// <summary>
    /// The cast back is the reverse reinterpretation, so -1 becomes 0xFFFFFFFF and a round trip
    /// through int loses nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static explicit operator GlEnum(int value) => new((uint)value);

    // Values of GL/glcorearb.h.
    public static readonly GlEnum ActiveTexture = new(0x84E0u);
    /// <summary>
    /// C# allows const only for built-in types, so each constant is a static readonly field rather
    /// than a compile-time constant.
    /// </summary>
    public static readonly GlEnum ArrayBufferBinding = new(0x8894u);
    public static readonly GlEnum Blend = new(0x0BE2u);
    public static readonly GlEnum BlendDstAlpha = new(0x80CAu);
    public static readonly GlEnum BlendDstRgb = new(0x80C8u);
    public static readonly GlEnum BlendEquationAlpha = new(0x883Du);
    public static readonly GlEnum BlendEquationRgb = new(0x8009u);
    public static readonly GlEnum BlendSrcAlpha = new(0x80CBu);
    public static readonly GlEnum BlendSrcRgb = new(0x80C9u);
    public static readonly GlEnum CullFace = new(0x0B44u);
    public static readonly GlEnum CurrentProgram = new(0x8B8Du);
    public static readonly GlEnum CurrentVertexAttrib = new(0x8626u);
    public static readonly GlEnum DepthTest = new(0x0B71u);
    public static readonly GlEnum Fill = new(0x1B02u);
    public static readonly GlEnum Float = new(0x1406u);
    public static readonly GlEnum FrontAndBack = new(0x0408u);
    public static readonly GlEnum FuncAdd = new(0x8006u);
    public static readonly GlEnum Linear = new(0x2601u);
    /// <summary>
    /// One is the blend factor of one, not a count, so it sits with SrcAlpha and OneMinusSrcAlpha.
    /// </summary>
    public static readonly GlEnum One = new(0x0001u);
    public static readonly GlEnum OneMinusSrcAlpha = new(0x0303u);
    public static readonly GlEnum PolygonMode = new(0x0B40u);
    public static readonly GlEnum PrimitiveRestart = new(0x8F9Du);
    public static readonly GlEnum Rgba = new(0x1908u);
    public static readonly GlEnum SamplerBinding = new(0x8919u);
    public static readonly GlEnum ScissorBox = new(0x0C10u);
    public static readonly GlEnum ScissorTest = new(0x0C11u);
    public static readonly GlEnum SrcAlpha = new(0x0302u);
    public static readonly GlEnum StencilTest = new(0x0B90u);
    /// <summary>
    /// Texture units are consecutive enumerants, so unit n is Texture0 plus n, which goes through
    /// uint and converts back implicitly.
    /// </summary>
    public static readonly GlEnum Texture0 = new(0x84C0u);
    public static readonly GlEnum Texture2D = new(0x0DE1u);
    public static readonly GlEnum TextureBinding2D = new(0x8069u);
    public static readonly GlEnum TextureMagFilter = new(0x2800u);
    public static readonly GlEnum TextureMinFilter = new(0x2801u);
    public static readonly GlEnum UnpackRowLength = new(0x0CF2u);
    public static readonly GlEnum UnsignedByte = new(0x1401u);
    public static readonly GlEnum VertexArrayBinding = new(0x85B5u);
    public static readonly GlEnum Viewport = new(0x0BA2u);
}
