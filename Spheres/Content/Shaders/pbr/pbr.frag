#version 450
// Flat albedo (times the albedo map when one is bound) with a fixed sky-light term.

#define TEXTURESET_SET 2
#include "textureset.glsl"
#include "mapdata.glsl"

layout(location = 0) in vec3 inNormal;
layout(location = 1) in vec2 inUv;

layout(set = 3, binding = 0) uniform StdModelParams
{
    mat4 l2w;
    vec4 basecolor;
    vec4 wPosHi;
    vec4 wPosLo;
} model;

layout(set = 3, binding = 1) uniform PbrParamsUBO
{
    vec4 albedo;
    float metallic;
    float roughness;
    float normalScale;
    float occlusion;
    vec3 emissive;
    float pad0;
    MapData mapAlbedo;
    MapData mapNormal;
    MapData mapMetRgh;
    MapData mapEmissv;
    vec4 fresnelHighlightColor;
} pbr;

layout(location = 0) out vec4 outColor;

void main()
{
    vec4 color = pbr.albedo * model.basecolor;
    if (HasMap(pbr.mapAlbedo.txIndex))
        color *= SampleMap(pbr.mapAlbedo.txIndex, pbr.mapAlbedo.samplerIdx, inUv * pbr.mapAlbedo.uvScale + pbr.mapAlbedo.uvOffset);
    float light = 0.55 + 0.45 * normalize(inNormal).y;
    outColor = vec4(color.rgb * light + pbr.emissive, color.a);
}
