namespace Ellatix.OpenGlApi;

// Typed parameter groups of the native table. Member values equal the GL/glcorearb.h constants,
// because they are passed to the driver as they are.

public enum GlFace : uint
{
}

public enum GlFrontFace : uint
{
}

public enum GlStencilOp : uint
{
}

public enum GlFunc : uint
{
}

public enum GlCapability : uint
{
}

public enum GlLogicOp : uint
{
}

public enum GlHint : uint
{
}

public enum GlBehavior : uint
{
}

public enum GlShaderType : uint
{
    FragmentShader = 0x8B30u,
    VertexShader = 0x8B31u,
}

public enum GlBindTarget : uint
{
    ArrayBuffer = 0x8892u,
    ElementArrayBuffer = 0x8893u,
}

public enum GlBufferUsage : uint
{
    StreamDraw = 0x88E0u,
}

public enum GlTopology : uint
{
    Triangles = 0x0004u,
}

public enum GlIndexType : uint
{
    Unsigned16Bit = 0x1403u,
}

[Flags]
public enum GlClearBit : uint
{
    Color = 0x00004000u,
}

/// <summary>
/// How a vertex attribute's components reach the shader: converted to float as they are, converted
/// with normalization, kept as integers, or kept as doubles.
/// </summary>
public enum GlScaling
{
    None,
    Normalized,
    Integer,
    Double,
}
