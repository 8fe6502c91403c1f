#version 450
// A fullscreen triangle with its 0..1 uv, for the compositor and the single-to-multisample copy.

#include "fullscreen.glsl"

layout(location = 0) out vec2 outUv;

void main()
{
    gl_Position = FullscreenPosition(gl_VertexIndex, 0.0);
    outUv = FullscreenUv(gl_VertexIndex);
}
