// Vertex input of the skinned mesh pipelines (017 Std/SkinnedMeshRenderer.cs Build): bindings 0-3
// position, normal, uv01, colour, binding 4 joint indices (ushort4), binding 5 joint weights,
// binding 6 the per-instance InstanceData (flags @0, armatureOffset @4, matidx @8, gbid @32,
// basecolor @48, l2wMdlData @128). The armature set holds the skinning matrices at binding 0,
// each instance's block starting at its armatureOffset.
#ifndef SKINNEDVERTEX_GLSL
#define SKINNEDVERTEX_GLSL

#include "stdtransform.glsl"

#ifndef DS_Armatures
#define DS_Armatures 5
#endif

layout(location = 0) in vec4 inPos;
layout(location = 1) in vec4 inNormal;
layout(location = 2) in vec4 inUv;
layout(location = 3) in vec4 inColor;
layout(location = 4) in uvec4 inJoints;
layout(location = 5) in vec4 inWeights;
layout(location = 6) in uint inFlags;
layout(location = 7) in int inArmatureOffset;
layout(location = 8) in int inMatIdx;
layout(location = 9) in vec4 inGbid;
layout(location = 10) in vec4 inBaseColor;
layout(location = 11) in mat4 inTrf;

layout(set = DS_Armatures, binding = 0, std430) readonly buffer ArmatureStore
{
    mat4 joints[];
} armatures;

const uint STD_NO_SHADOW = 1u << 5;

// Weighted skinning matrix; a vertex without weights keeps its bind pose.
mat4 SkinMatrix()
{
    float total = inWeights.x + inWeights.y + inWeights.z + inWeights.w;
    if (total <= 0.0)
        return mat4(1.0);
    int o = inArmatureOffset;
    return inWeights.x * armatures.joints[o + int(inJoints.x)]
         + inWeights.y * armatures.joints[o + int(inJoints.y)]
         + inWeights.z * armatures.joints[o + int(inJoints.z)]
         + inWeights.w * armatures.joints[o + int(inJoints.w)];
}

#endif
