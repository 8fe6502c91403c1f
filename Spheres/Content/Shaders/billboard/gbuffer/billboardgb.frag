#version 450
// Billboard g-buffer subpass 0: object id, normal (towards the camera) and depth where the
// texture is not transparent.

#define TEXTURESET_SET 1
#include "textureset.glsl"
#include "gbuffer/gbencode.glsl"

layout(location = 0) flat in vec4 inId;
layout(location = 1) in vec3 inNormal;
layout(location = 2) in float inDepth;
layout(location = 3) in vec2 inUv;
layout(location = 4) flat in int inMap;
layout(location = 5) flat in int inSampler;

layout(location = 0) out vec4 outObjectId;
layout(location = 1) out vec4 outNormal;
layout(location = 2) out vec4 outDepth;

void main()
{
    if (HasMap(inMap) && SampleMap(inMap, inSampler, inUv).a <= 0.01)
        discard;
    outObjectId = inId;
    outNormal = EncodeNormal(inNormal);
    outDepth = EncodeDepth(inDepth);
}
