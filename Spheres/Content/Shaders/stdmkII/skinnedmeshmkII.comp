#version 450
// Skinned mesh draw update (017 Std/SkinnedMeshRenderer.cs DispatchDrawUpdate): one indexed
// indirect draw per instance slot, no culling. Set 1: binding 0 model infos, 1 instances,
// 2 indirect draws, 3 stats. The stored indices are relative to each model's vertex start (v0).

layout(local_size_x = 16) in;

struct ModelData
{
    int i0;
    int nindices;
    int v0;
    int nverts;
};

struct SkinnedInstance
{
    uint flags;
    int armatureOffset;
    int matidx;
    int meshidx;
    int parentidx;
    int pad0;
    int pad1;
    int pad2;
    vec4 gbid;
    vec4 basecolor;
    mat4 mdlData;
    mat4 l2wMdlData;
}; // 192 bytes

struct DrawIndexedIndirect
{
    uint indexCount;
    uint instanceCount;
    uint firstIndex;
    int vertexOffset;
    uint firstInstance;
};

layout(set = 1, binding = 0, std430) readonly buffer ModelInfosBuf
{
    ModelData models[];
} modelInfos;

layout(set = 1, binding = 1, std430) readonly buffer InstancesBuf
{
    SkinnedInstance instances[];
} skInstances;

layout(set = 1, binding = 2, std430) writeonly buffer DrawsBuf
{
    DrawIndexedIndirect draws[];
} draws;

layout(set = 1, binding = 3, std430) buffer StatsBuf
{
    int nDrawsCmds;
    int nVisInstances;
    int nVisVerts;
    int nVisTris;
} stats;

const uint STD_ENABLED = 1u;

void main()
{
    uint i = gl_GlobalInvocationID.x;
    if (i >= uint(skInstances.instances.length()) || i >= uint(draws.draws.length()))
        return;

    SkinnedInstance inst = skInstances.instances[i];
    ModelData model = modelInfos.models[max(inst.meshidx, 0)];
    bool visible = (inst.flags & STD_ENABLED) != 0u && model.nindices > 0;

    draws.draws[i].indexCount = uint(model.nindices);
    draws.draws[i].instanceCount = visible ? 1u : 0u;
    draws.draws[i].firstIndex = uint(model.i0);
    draws.draws[i].vertexOffset = model.v0;
    draws.draws[i].firstInstance = i;

    if (visible)
    {
        atomicAdd(stats.nDrawsCmds, 1);
        atomicAdd(stats.nVisInstances, 1);
        atomicAdd(stats.nVisVerts, model.nverts);
        atomicAdd(stats.nVisTris, model.nindices / 3);
    }
}
