#version 450
// The billboard's texture (when bound) times its base colour.

#define TEXTURESET_SET 1
#include "textureset.glsl"

layout(location = 0) in vec2 inUv;
layout(location = 1) flat in vec4 inBaseColor;
layout(location = 2) flat in int inMap;
layout(location = 3) flat in int inSampler;

layout(location = 0) out vec4 outColor;

void main()
{
    vec4 color = inBaseColor;
    if (HasMap(inMap))
        color *= SampleMap(inMap, inSampler, inUv);
    if (color.a <= 0.01)
        discard;
    outColor = color;
}
