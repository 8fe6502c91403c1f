#version 450
// StdMkII draw update (017 Std/StdMeshRendererMkII.cs DispatchDrawUpdate): one indexed indirect
// draw per instance slot, no culling. Enabled instances draw their mesh once, the rest draw
// nothing. Set 0 camera (unused), set 1 the StdMkII set.

#define DS_StdMkII 1
#include "dsstdmkII.glsl"

layout(local_size_x = 16) in;

struct MeshData
{
    int i0;
    int nindices;
    int v0;
    int nverts;
};

struct DrawIndexedIndirect
{
    uint indexCount;
    uint instanceCount;
    uint firstIndex;
    int vertexOffset;
    uint firstInstance;
};

layout(set = DS_StdMkII, binding = 0, std430) readonly buffer MeshInfosBuf
{
    MeshData meshes[];
} meshInfos;

layout(set = DS_StdMkII, binding = 2, std430) buffer StatsBuf
{
    int nDrawsCmds;
    int nVisInstances;
    int nVisVerts;
    int nVisTris;
} stats;

layout(set = DS_StdMkII, binding = 3, std430) writeonly buffer DrawsBuf
{
    DrawIndexedIndirect draws[];
} draws;

const uint STD_ENABLED = 1u;

void main()
{
    uint i = gl_GlobalInvocationID.x;
    if (i >= uint(stdInstances.instances.length()) || i >= uint(draws.draws.length()))
        return;

    StdMkIIInstance inst = stdInstances.instances[i];
    MeshData mesh = meshInfos.meshes[max(inst.meshidx, 0)];
    bool visible = (inst.flags & STD_ENABLED) != 0u && mesh.nindices > 0;

    draws.draws[i].indexCount = uint(mesh.nindices);
    draws.draws[i].instanceCount = visible ? 1u : 0u;
    draws.draws[i].firstIndex = uint(mesh.i0);
    draws.draws[i].vertexOffset = mesh.v0;
    draws.draws[i].firstInstance = i;

    if (visible)
    {
        atomicAdd(stats.nDrawsCmds, 1);
        atomicAdd(stats.nVisInstances, 1);
        atomicAdd(stats.nVisVerts, mesh.nverts);
        atomicAdd(stats.nVisTris, mesh.nindices / 3);
    }
}
