#version 450
// StdMkII material buffer pass: same layout as the main pass; fills the shared main depth, so
// the position is computed exactly as in stdmkIIpbr.vert.

#include "camera.glsl"
#include "stdmkII/stdmkIIvertex.glsl"

invariant gl_Position;

layout(location = 0) flat out vec4 outBaseColor;
layout(location = 1) flat out int outMatIdx;

void main()
{
    vec3 f = PackedToRelative(inTrf, inPos.xyz, cam.wPosHi.xyz, cam.wPosLo.xyz);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outBaseColor = inBaseColor;
    outMatIdx = inMatIdx;
}
