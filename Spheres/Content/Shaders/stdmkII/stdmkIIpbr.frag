#version 450
// The material's albedo (times its albedo map when one is bound) times the instance's base
// colour, with a fixed sky-light term.

#define TEXTURESET_SET 1
#include "textureset.glsl"
#include "dsmaterials.glsl"

layout(location = 0) in vec3 inNormal;
layout(location = 1) in vec2 inUv;
layout(location = 2) flat in vec4 inBaseColor;
layout(location = 3) flat in int inMatIdx;

layout(location = 0) out vec4 outColor;

void main()
{
    PbrParams mat = materials.mats[max(inMatIdx, 0)];
    vec4 color = mat.albedo * inBaseColor;
    if (HasMap(mat.mapAlbedo.txIndex))
        color *= SampleMap(mat.mapAlbedo.txIndex, mat.mapAlbedo.samplerIdx, inUv * mat.mapAlbedo.uvScale + mat.mapAlbedo.uvOffset);
    float light = 0.55 + 0.45 * normalize(inNormal).y;
    outColor = vec4(color.rgb * light + mat.emissive, color.a);
}
