// Set 0 of the sun shadow caster pipelines: SunShadowData (017 Shadows/Shadows.cs). viewProj maps
// positions relative to the shadow origin wPosHi + wPosLo to clip space (standard depth).
#ifndef SHADOWCASTER_GLSL
#define SHADOWCASTER_GLSL

layout(set = 0, binding = 0) uniform SunShadowData
{
    mat4 viewProj;
    mat4 view;
    float bias;
    float slopeBias;
    float normalBias;
    int textureHandle;
    int samplerHandle;
    float texelSize;
    float orthoWidth;
    int filterType;
    vec4 clipPlanes;
    vec4 wPosHi;
    vec4 wPosLo;
} sun;

#endif
