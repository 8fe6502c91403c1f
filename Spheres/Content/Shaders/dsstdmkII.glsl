// The StdMkII renderer set (017 StdMeshRendererMkII.cs DsStdMkIIBindings): set 5 in the render
// pipelines, set 1 in the compute pipeline (define DS_StdMkII first there). The optional
// per-instance extension at binding 4 comes from the generated gen/instext/<Id>.glsl include.
#ifndef DSSTDMKII_GLSL
#define DSSTDMKII_GLSL

#ifndef DS_StdMkII
#define DS_StdMkII 5
#endif

#include "mapdata.glsl"

struct StdMkIIInstance
{
    uint flags;
    int matidx;
    int meshidx;
    int parentidx;
    vec4 gbid;
    vec4 basecolor;
    mat4 mdlData;
    mat4 l2wMdlData;
}; // 176 bytes

layout(set = DS_StdMkII, binding = 1, std430) readonly buffer StdMkIIInstancesBuf
{
    StdMkIIInstance instances[];
} stdInstances;

#endif
