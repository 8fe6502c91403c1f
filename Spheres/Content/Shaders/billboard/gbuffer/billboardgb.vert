#version 450
// Billboard g-buffer passes (both subpasses): set 0 camera, set 1 textures.

#include "billboard/billboardvertex.glsl"

layout(location = 0) flat out vec4 outId;
layout(location = 1) out vec3 outNormal;
layout(location = 2) out float outDepth;
layout(location = 3) out vec2 outUv;
layout(location = 4) flat out int outMap;
layout(location = 5) flat out int outSampler;

void main()
{
    vec2 uv;
    vec3 f = BillboardCorner(uv);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outId = inGbid;
    outNormal = cam.l2f[2].xyz;
    outDepth = ViewDepth(f);
    outUv = uv;
    outMap = inMap;
    outSampler = inSampler;
}
