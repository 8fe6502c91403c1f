// Vertex input of the StdMkII pipelines (017 Std/StdMeshRendererMkII.cs Build): bindings 0-3 are
// the mesh storage streams (position, normal, uv01, colour), binding 4 the per-instance
// InstanceData (flags @0, matidx @4, gbid @16, basecolor @32, l2wMdlData @112).
#ifndef STDMKIIVERTEX_GLSL
#define STDMKIIVERTEX_GLSL

#include "stdtransform.glsl"

layout(location = 0) in vec4 inPos;
layout(location = 1) in vec4 inNormal;
layout(location = 2) in vec4 inUv;
layout(location = 3) in vec4 inColor;
layout(location = 4) in uint inFlags;
layout(location = 5) in int inMatIdx;
layout(location = 6) in vec4 inGbid;
layout(location = 7) in vec4 inBaseColor;
layout(location = 8) in mat4 inTrf;

const uint STD_NO_SHADOW = 1u << 5;

#endif
