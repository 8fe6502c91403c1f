// Material set of the StdMkII pipelines (017 Shapper.cs MaterialSet): binding 0 is a 16-byte
// header (material count) followed by StdPbrPipeline.PbrParams; extension tables follow at
// bindings 1.. and come from the generated gen/matext/<Id>.glsl includes.
#ifndef DSMATERIALS_GLSL
#define DSMATERIALS_GLSL

#ifndef DS_Materials
#define DS_Materials 2
#endif

#include "mapdata.glsl"

struct PbrParams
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
}; // 192 bytes

layout(set = DS_Materials, binding = 0, std430) readonly buffer MaterialsBuf
{
    ivec4 header;
    PbrParams mats[];
} materials;

#endif
