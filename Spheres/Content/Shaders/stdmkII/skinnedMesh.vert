#version 450
// Skinned mesh main pass: set 0 camera, 1 textures, 2 materials, 3 lights, 4 shadow receiver,
// 5 armatures.

#include "camera.glsl"
#include "stdmkII/skinnedvertex.glsl"

layout(location = 0) out vec3 outNormal;
layout(location = 1) out vec2 outUv;
layout(location = 2) flat out vec4 outBaseColor;
layout(location = 3) flat out int outMatIdx;

void main()
{
    mat4 skin = SkinMatrix();
    vec3 p = (skin * vec4(inPos.xyz, 1.0)).xyz;
    vec3 f = PackedToRelative(inTrf, p, cam.wPosHi.xyz, cam.wPosLo.xyz);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outNormal = PackedNormal(inTrf, mat3(skin) * inNormal.xyz);
    outUv = inUv.xy;
    outBaseColor = inBaseColor;
    outMatIdx = inMatIdx;
}
