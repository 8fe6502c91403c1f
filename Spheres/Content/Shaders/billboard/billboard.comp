#version 450
// Billboard draw update (017 Billboards/BillboardRenderer.cs DispatchDrawUpdate): one
// six-vertex indirect draw per instance slot, no culling; enabled instances with a size draw
// once. Set 1: binding 0 instances, 1 stats, 2 indirect draws.

layout(local_size_x = 16) in;

struct BillboardInstance
{
    uint flags;
    int imap;
    int isampler;
    int parentidx;
    vec4 gbid;
    vec4 basecolor;
    vec4 sizeParams;
    mat4 mdlData;
    mat4 l2wMdlData;
}; // 192 bytes

struct DrawIndirect
{
    uint vertexCount;
    uint instanceCount;
    uint firstVertex;
    uint firstInstance;
};

layout(set = 1, binding = 0, std430) readonly buffer InstancesBuf
{
    BillboardInstance instances[];
} bbInstances;

layout(set = 1, binding = 1, std430) buffer StatsBuf
{
    int nDrawsCmds;
    int nVisInstances;
} stats;

layout(set = 1, binding = 2, std430) writeonly buffer DrawsBuf
{
    DrawIndirect draws[];
} draws;

const uint BB_ENABLED = 1u;

void main()
{
    uint i = gl_GlobalInvocationID.x;
    if (i >= uint(bbInstances.instances.length()) || i >= uint(draws.draws.length()))
        return;

    BillboardInstance inst = bbInstances.instances[i];
    bool visible = (inst.flags & BB_ENABLED) != 0u && inst.sizeParams.x > 0.0 && inst.sizeParams.y > 0.0;

    draws.draws[i].vertexCount = 6u;
    draws.draws[i].instanceCount = visible ? 1u : 0u;
    draws.draws[i].firstVertex = 0u;
    draws.draws[i].firstInstance = i;

    if (visible)
    {
        atomicAdd(stats.nDrawsCmds, 1);
        atomicAdd(stats.nVisInstances, 1);
    }
}
