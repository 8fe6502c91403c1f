#version 450
// Billboard g-buffer subpass 1 (highlight, additive): billboards whose gbid alpha is above 0.1.

#define TEXTURESET_SET 1
#include "textureset.glsl"

layout(location = 0) flat in vec4 inId;
layout(location = 1) in vec3 inNormal;
layout(location = 2) in float inDepth;
layout(location = 3) in vec2 inUv;
layout(location = 4) flat in int inMap;
layout(location = 5) flat in int inSampler;

layout(location = 0) out vec4 outHighlight;

void main()
{
    if (inId.a <= 0.1)
        discard;
    if (HasMap(inMap) && SampleMap(inMap, inSampler, inUv).a <= 0.01)
        discard;
    outHighlight = vec4(1.0, 0.8, 0.3, 1.0);
}
