#version 450
// SdfLines (017 VFX/SDFLines.cs): set 0 camera; per instance the three ring points i, i+1, i+2
// (xyz floating position, w thickness, < 0 for a blank; rgba colour). Instance i draws the
// capsule from point i to point i+1 as a camera-facing quad (vertices 0-5); when point i+1 is a
// blank it draws a dot at point i. Vertices 6-11 and blank starts collapse to nothing. The quad
// spans (dir, side) with side = dir x toCamera, so it is clockwise on screen (front-facing).

#include "camera.glsl"

layout(location = 0) in vec4 inP0;
layout(location = 1) in vec4 inC0;
layout(location = 2) in vec4 inP1;
layout(location = 3) in vec4 inC1;
layout(location = 4) in vec4 inP2;
layout(location = 5) in vec4 inC2;

layout(location = 0) out vec2 outLocal;     // along, across the segment, in world units
layout(location = 1) flat out vec2 outLenRadius;
layout(location = 2) out vec4 outColor;

const vec2 QUAD_CORNERS[6] = vec2[6](
    vec2(0.0, -1.0), vec2(1.0, -1.0), vec2(1.0, 1.0),
    vec2(0.0, -1.0), vec2(1.0, 1.0), vec2(0.0, 1.0));

void main()
{
    if (inP0.w < 0.0 || gl_VertexIndex >= 6)
    {
        gl_Position = vec4(0.0);
        outLocal = vec2(0.0);
        outLenRadius = vec2(0.0);
        outColor = vec4(0.0);
        return;
    }

    bool isDot = inP1.w < 0.0;
    vec3 a = inP0.xyz;
    vec3 b = isDot ? inP0.xyz : inP1.xyz;
    float radius = 0.5 * (isDot ? inP0.w : max(inP0.w, inP1.w));

    vec3 axis = b - a;
    float len = length(axis);
    vec3 mid = (a + b) * 0.5;
    vec3 toCam = dot(mid, mid) > 1e-12 ? normalize(-mid) : cam.l2f[2].xyz;
    vec3 dir = len > 1e-6 ? axis / len : cam.l2f[0].xyz;
    vec3 side = cross(dir, toCam);
    side = dot(side, side) > 1e-12 ? normalize(side) : -cam.l2f[1].xyz;

    vec2 q = QUAD_CORNERS[gl_VertexIndex];
    float along = q.x * (len + 2.0 * radius) - radius;
    vec3 f = a + dir * along + side * (q.y * radius);

    gl_Position = cam.viewProj * vec4(f, 1.0);
    outLocal = vec2(along, q.y * radius);
    outLenRadius = vec2(len, radius);
    outColor = isDot ? inC0 : mix(inC0, inC1, clamp(along / max(len, 1e-6), 0.0, 1.0));
}
