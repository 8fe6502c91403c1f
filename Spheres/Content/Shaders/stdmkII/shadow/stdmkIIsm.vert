#version 450
// StdMkII sun shadow caster: set 0 SunShadowData, depth only.

#include "shadowcaster.glsl"
#include "stdmkII/stdmkIIvertex.glsl"

void main()
{
    vec3 p = PackedToRelative(inTrf, inPos.xyz, sun.wPosHi.xyz, sun.wPosLo.xyz);
    gl_Position = (inFlags & STD_NO_SHADOW) != 0u ? vec4(0.0) : sun.viewProj * vec4(p, 1.0);
}
