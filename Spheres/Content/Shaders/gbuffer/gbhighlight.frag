#version 450
// G-buffer subpass 1 (highlight, additive): meshes whose id alpha is above 0.1 are highlighted.

layout(location = 0) flat in vec4 inId;
layout(location = 1) in vec3 inNormal;
layout(location = 2) in float inDepth;

layout(location = 0) out vec4 outHighlight;

void main()
{
    if (inId.a <= 0.1)
        discard;
    outHighlight = vec4(1.0, 0.8, 0.3, 1.0);
}
