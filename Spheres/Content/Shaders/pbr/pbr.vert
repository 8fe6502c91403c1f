#version 450
// StdPbrPipeline (017 Std/StdPbrPipeline.cs): set 0 camera, 1 lights, 2 textures,
// 3 StdModelParams + PbrParams; push constant l2f (local to floating).

#include "camera.glsl"

layout(location = 0) in vec4 inPos;
layout(location = 1) in vec4 inNormal;
layout(location = 2) in vec4 inUv;

layout(push_constant) uniform Transform
{
    mat4 l2f;
} pc;

layout(location = 0) out vec3 outNormal;
layout(location = 1) out vec2 outUv;

void main()
{
    gl_Position = cam.viewProj * (pc.l2f * vec4(inPos.xyz, 1.0));
    outNormal = mat3(pc.l2f) * inNormal.xyz;
    outUv = inUv.xy;
}
