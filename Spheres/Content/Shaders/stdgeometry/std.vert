#version 450
// StdLitMeshPipeline (017 Std/Standard.cs): set 0 camera, 1 lights, 2 textures, 3 StdModelParams;
// push constant l2f (local to floating).

#include "camera.glsl"

layout(location = 0) in vec4 inPos;
layout(location = 1) in vec4 inNormal;

layout(push_constant) uniform Transform
{
    mat4 l2f;
} pc;

layout(location = 0) out vec3 outNormal;

void main()
{
    gl_Position = cam.viewProj * (pc.l2f * vec4(inPos.xyz, 1.0));
    outNormal = mat3(pc.l2f) * inNormal.xyz;
}
