#version 450
// GBMeshPipes (017 GBuffer/GBMeshPipes.cs): set 0 camera, set 1 MeshParams, push constant l2f.

#include "camera.glsl"

layout(location = 0) in vec4 inPos;
layout(location = 1) in vec4 inNormal;

layout(set = 1, binding = 0) uniform MeshParams
{
    mat4 l2w;
    vec4 wHi;
    vec4 wLo;
    vec4 id;
    ivec4 meshFlags;
} mesh;

layout(push_constant) uniform MeshPConsts
{
    mat4 l2f;
} pc;

layout(location = 0) flat out vec4 outId;
layout(location = 1) out vec3 outNormal;
layout(location = 2) out float outDepth;

void main()
{
    vec4 f = pc.l2f * vec4(inPos.xyz, 1.0);
    gl_Position = cam.viewProj * f;
    outId = mesh.id;
    outNormal = mat3(pc.l2f) * inNormal.xyz;
    outDepth = ViewDepth(f.xyz);
}
