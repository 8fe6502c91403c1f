#version 450
// Billboard main pass: set 0 camera, 1 textures, 2 lights, 3 shadow receiver.

#include "billboard/billboardvertex.glsl"

layout(location = 0) out vec2 outUv;
layout(location = 1) flat out vec4 outBaseColor;
layout(location = 2) flat out int outMap;
layout(location = 3) flat out int outSampler;

void main()
{
    vec2 uv;
    vec3 f = BillboardCorner(uv);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outUv = uv;
    outBaseColor = inBaseColor;
    outMap = inMap;
    outSampler = inSampler;
}
