// Per-instance vertex input of the billboard pipelines (017 Billboards/BillboardRenderer.cs Build):
// binding 0 is InstanceData (flags @0, imap @4, isampler @8, gbid @16, basecolor @32,
// sizeParams @48, l2wMdlData @128). Six vertices per instance make a camera-facing quad of
// sizeParams.xy around the instance's position.
#ifndef BILLBOARDVERTEX_GLSL
#define BILLBOARDVERTEX_GLSL

#include "camera.glsl"
#include "stdtransform.glsl"

layout(location = 0) in uint inFlags;
layout(location = 1) in int inMap;
layout(location = 2) in int inSampler;
layout(location = 3) in vec4 inGbid;
layout(location = 4) in vec4 inBaseColor;
layout(location = 5) in vec4 inSizeParams;
layout(location = 6) in mat4 inTrf;

const vec2 QUAD_CORNERS[6] = vec2[6](
    vec2(0.0, 0.0), vec2(1.0, 0.0), vec2(1.0, 1.0),
    vec2(0.0, 0.0), vec2(1.0, 1.0), vec2(0.0, 1.0));

// Floating-space corner of the quad for this vertex; uv runs 0..1 with v down.
vec3 BillboardCorner(out vec2 uv)
{
    uv = QUAD_CORNERS[gl_VertexIndex % 6];
    vec3 center = PackedToRelative(inTrf, vec3(0.0), cam.wPosHi.xyz, cam.wPosLo.xyz);
    vec3 right = cam.l2f[0].xyz;
    vec3 up = cam.l2f[1].xyz;
    vec2 offset = (uv - 0.5) * vec2(1.0, -1.0) * inSizeParams.xy;
    return center + right * offset.x + up * offset.y;
}

#endif
