#version 450
// StdMkII main pass: set 0 camera, 1 textures, 2 materials, 3 lights, 4 shadow receiver, 5 StdMkII.

#include "camera.glsl"
#include "stdmkII/stdmkIIvertex.glsl"

invariant gl_Position;

layout(location = 0) out vec3 outNormal;
layout(location = 1) out vec2 outUv;
layout(location = 2) flat out vec4 outBaseColor;
layout(location = 3) flat out int outMatIdx;

void main()
{
    vec3 f = PackedToRelative(inTrf, inPos.xyz, cam.wPosHi.xyz, cam.wPosLo.xyz);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outNormal = PackedNormal(inTrf, inNormal.xyz);
    outUv = inUv.xy;
    outBaseColor = inBaseColor;
    outMatIdx = inMatIdx;
}
