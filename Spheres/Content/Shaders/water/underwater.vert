#version 450
// Underwater overlay: a fullscreen triangle drawn with water.frag in mode 1.

#include "fullscreen.glsl"
#include "water/waves.glsl"

void main()
{
    gl_Position = FullscreenPosition(gl_VertexIndex, 0.0);
}
