#version 450
// StdMkII g-buffer passes (both subpasses): same layout as the main pass.

#include "camera.glsl"
#include "stdmkII/stdmkIIvertex.glsl"

layout(location = 0) flat out vec4 outId;
layout(location = 1) out vec3 outNormal;
layout(location = 2) out float outDepth;

void main()
{
    vec3 f = PackedToRelative(inTrf, inPos.xyz, cam.wPosHi.xyz, cam.wPosLo.xyz);
    gl_Position = CameraHides(inFlags) ? vec4(0.0) : cam.viewProj * vec4(f, 1.0);
    outId = inGbid;
    outNormal = PackedNormal(inTrf, inNormal.xyz);
    outDepth = ViewDepth(f);
}
