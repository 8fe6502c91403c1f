#version 450
// Adds the resolved g-buffer highlight layer (slot 5) over the frame (blend SrcAlpha, One).

#define TEXTURESET_SET 1
#define TEXTURESET_IMAGES 8
#include "textureset.glsl"

layout(location = 0) in vec2 inUv;

layout(push_constant) uniform GbRect
{
    vec4 rect;
} pc;

layout(location = 0) out vec4 outColor;

void main()
{
    ivec2 size = ivec2(pc.rect.zw);
    ivec2 p = clamp(ivec2(pc.rect.xy + inUv * pc.rect.zw), ivec2(0), max(size - 1, ivec2(0)));
    // Sampler 3 is point clamped.
    vec4 hl = texelFetch(sampler2D(tsImages[5], tsSamplers[3]), p, 0);
    if (hl.a <= 0.0)
        discard;
    outColor = vec4(hl.rgb, 0.35 * clamp(hl.a, 0.0, 1.0));
}
