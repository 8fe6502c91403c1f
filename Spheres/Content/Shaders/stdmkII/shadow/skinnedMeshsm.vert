#version 450
// Skinned mesh sun shadow caster: set 0 SunShadowData, set 1 armatures; depth only.

#define DS_Armatures 1
#include "shadowcaster.glsl"
#include "stdmkII/skinnedvertex.glsl"

void main()
{
    vec3 p = (SkinMatrix() * vec4(inPos.xyz, 1.0)).xyz;
    vec3 s = PackedToRelative(inTrf, p, sun.wPosHi.xyz, sun.wPosLo.xyz);
    gl_Position = (inFlags & STD_NO_SHADOW) != 0u ? vec4(0.0) : sun.viewProj * vec4(s, 1.0);
}
