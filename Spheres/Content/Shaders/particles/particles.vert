#version 450
// ParticleRenderer (017 VFX/ParticleRenderer.cs): set 0 camera; binding 0 per instance is
// ParticleInstance as ParticleSystem.Write fills it: posSize (world position, size), colour,
// velStretch (velocity, stretch), parms (rotation, shape, additive, hidden view bits as float
// bits). Six vertices per particle make a camera-facing quad.

#include "camera.glsl"

layout(location = 0) in vec4 inPosSize;
layout(location = 1) in vec4 inColor;
layout(location = 2) in vec4 inVelStretch;
layout(location = 3) in vec4 inParms;

layout(location = 0) out vec2 outUv;
layout(location = 1) flat out vec4 outColor;
layout(location = 2) flat out vec2 outShapeAdditive;

const vec2 QUAD_CORNERS[6] = vec2[6](
    vec2(-1.0, -1.0), vec2(1.0, -1.0), vec2(1.0, 1.0),
    vec2(-1.0, -1.0), vec2(1.0, 1.0), vec2(-1.0, 1.0));

void main()
{
    vec2 c = QUAD_CORNERS[gl_VertexIndex % 6];
    vec3 center = WorldToFloating(inPosSize.xyz);
    vec3 right = cam.l2f[0].xyz;
    vec3 up = cam.l2f[1].xyz;

    // A stretched particle lies along its velocity as seen from the camera.
    vec3 vel = inVelStretch.xyz;
    vec3 fwd = cam.l2f[2].xyz;
    vec3 velAcross = vel - dot(vel, fwd) * fwd;
    float stretch = 1.0;
    if (inVelStretch.w > 0.0 && dot(velAcross, velAcross) > 1e-8)
    {
        up = normalize(velAcross);
        right = normalize(cross(up, fwd));
        stretch = 1.0 + inVelStretch.w * length(vel);
    }

    float s = sin(inParms.x), co = cos(inParms.x);
    vec2 r = vec2(c.x * co - c.y * s, c.x * s + c.y * co);
    float halfSize = inPosSize.w * 0.5;
    vec3 f = center + right * r.x * halfSize + up * r.y * halfSize * stretch;

    uint hidden = floatBitsToUint(inParms.w);
    gl_Position = CameraHides(hidden) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outUv = c;
    outColor = inColor;
    outShapeAdditive = inParms.yz;
}
