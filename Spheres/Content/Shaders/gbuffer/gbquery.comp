#version 450
// GBQueryPipes (017 GBuffer/GBQueryPipes.cs): reads the g-buffer at the query's start point.
// Set 0 is the g-buffer TextureSet (slot 0 depth, 1 object id, 2 normals, 3 encoded depth; 4 the
// multisampled highlight, 5 its resolve, 6-7 never bound: the array stops at 3), set 1
// the query's Output, push constant the two points in g-buffer pixels.

#define TEXTURESET_SET 0
#define TEXTURESET_IMAGES 4
#include "textureset.glsl"
#include "gbuffer/gbencode.glsl"

layout(local_size_x = 1) in;

layout(push_constant) uniform QueryPoints
{
    vec2 p0;
    vec2 p1;
} pc;

layout(set = 1, binding = 0, std430) buffer Output
{
    vec4 idHl;
    vec4 point;
    vec4 normal;
    vec4 depth;
} result;

vec4 Fetch(int slot, ivec2 p)
{
    // Sampler 3 is point clamped.
    return texelFetch(sampler2D(tsImages[slot], tsSamplers[3]), p, 0);
}

void main()
{
    ivec2 size = textureSize(sampler2D(tsImages[1], tsSamplers[3]), 0);
    ivec2 p = clamp(ivec2(pc.p0), ivec2(0), size - 1);

    vec4 id = Fetch(1, p);
    vec4 nrm = Fetch(2, p);
    vec4 dep = Fetch(3, p);

    result.idHl = id;
    result.point = vec4(pc.p0, 0.0, 0.0);
    result.normal = vec4(nrm.a > 0.0 ? DecodeNormal(nrm) : vec3(0.0), 0.0);
    result.depth = vec4(dep == vec4(0.0) ? 0.0 : DecodeDepth(dep), 0.0, 0.0, 0.0);
}
