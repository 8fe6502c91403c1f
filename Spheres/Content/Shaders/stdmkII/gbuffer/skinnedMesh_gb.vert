#version 450
// Skinned mesh g-buffer passes (both subpasses): set 0 camera, set 1 armatures.

#define DS_Armatures 1
#include "camera.glsl"
#include "stdmkII/skinnedvertex.glsl"

layout(location = 0) flat out vec4 outId;
layout(location = 1) out vec3 outNormal;
layout(location = 2) out float outDepth;

void main()
{
    mat4 skin = SkinMatrix();
    vec3 p = (skin * vec4(inPos.xyz, 1.0)).xyz;
    vec3 f = PackedToRelative(inTrf, p, cam.wPosHi.xyz, cam.wPosLo.xyz);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outId = inGbid;
    outNormal = PackedNormal(inTrf, mat3(skin) * inNormal.xyz);
    outDepth = ViewDepth(f);
}
