#version 450
// HighlightRenderer (017 VFX/HighlightRenderer.cs): a fullscreen triangle; set 0 camera, set 1 the
// g-buffer TextureSet, push constant the g-buffer rect (x, y, width, height).

#include "fullscreen.glsl"

layout(location = 0) out vec2 outUv;

void main()
{
    gl_Position = FullscreenPosition(gl_VertexIndex, 0.0);
    outUv = FullscreenUv(gl_VertexIndex);
}
