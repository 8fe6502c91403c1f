#version 450
// SkyRenderer (017 VFX/SkyRenderer.cs): a fullscreen triangle at the far plane (reverse-Z depth 0).

#include "fullscreen.glsl"

layout(location = 0) out vec2 outNdc;

void main()
{
    gl_Position = FullscreenPosition(gl_VertexIndex, 0.0);
    outNdc = gl_Position.xy;
}
