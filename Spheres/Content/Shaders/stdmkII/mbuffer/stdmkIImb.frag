#version 450
// Material buffer section channel: the surface's flat colour (written only where the pipeline
// enables the section write).

#include "dsmaterials.glsl"

layout(location = 0) flat in vec4 inBaseColor;
layout(location = 1) flat in int inMatIdx;

layout(location = 0) out vec4 outSection;

void main()
{
    outSection = vec4((materials.mats[max(inMatIdx, 0)].albedo * inBaseColor).rgb, 1.0);
}
