#version 450
// G-buffer subpass 0: object id, normal, depth.

#include "gbuffer/gbencode.glsl"

layout(location = 0) flat in vec4 inId;
layout(location = 1) in vec3 inNormal;
layout(location = 2) in float inDepth;

layout(location = 0) out vec4 outObjectId;
layout(location = 1) out vec4 outNormal;
layout(location = 2) out vec4 outDepth;

void main()
{
    outObjectId = inId;
    outNormal = EncodeNormal(inNormal);
    outDepth = EncodeDepth(inDepth);
}
