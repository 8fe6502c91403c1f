#version 450
// Capsule distance: fragments within the radius of the segment keep the line colour.

layout(location = 0) in vec2 inLocal;
layout(location = 1) flat in vec2 inLenRadius;
layout(location = 2) in vec4 inColor;

layout(location = 0) out vec4 outColor;

void main()
{
    float x = inLocal.x - clamp(inLocal.x, 0.0, inLenRadius.x);
    float d = length(vec2(x, inLocal.y));
    if (d > inLenRadius.y)
        discard;
    outColor = inColor;
}
