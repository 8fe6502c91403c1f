// G-buffer encodings (017 GBuffer/GBRenderPass.cs, GBQuery.cs): location 0 object id (gbid, the
// highlight state packed in alpha), location 1 normal as n * 0.5 + 0.5, location 2 the linear view
// depth in four inverted base-256 digits, decoded as GBQuery.Output.DecodeDepth does.
#ifndef GBENCODE_GLSL
#define GBENCODE_GLSL

const float GB_DEPTH_SCALE = 10.0;

vec4 EncodeNormal(vec3 n)
{
    return vec4(normalize(n) * 0.5 + 0.5, 1.0);
}

vec3 DecodeNormal(vec4 enc)
{
    return enc.xyz * 2.0 - 1.0;
}

vec4 EncodeDepth(float depth)
{
    float v = max(depth, 0.0) * GB_DEPTH_SCALE;
    float a = min(floor(v / 16777216.0 * 255.0) / 255.0, 1.0);
    v -= a * 16777216.0;
    float g = min(floor(v / 65536.0 * 255.0) / 255.0, 1.0);
    v -= g * 65536.0;
    float r = min(floor(v / 256.0 * 255.0) / 255.0, 1.0);
    v -= r * 256.0;
    float b = clamp(v, 0.0, 1.0);
    return vec4(1.0 - r, 1.0 - g, 1.0 - b, 1.0 - a);
}

float DecodeDepth(vec4 enc)
{
    return (1.0 - enc.b + (1.0 - enc.r) * 256.0 + (1.0 - enc.g) * 65536.0 + (1.0 - enc.a) * 16777216.0) / GB_DEPTH_SCALE;
}

#endif
