// One triangle covering the viewport from gl_VertexIndex 0..2, clockwise in framebuffer space
// (the passes cull back faces with a clockwise front face). uv runs 0..1 from the top left.
#ifndef FULLSCREEN_GLSL
#define FULLSCREEN_GLSL

vec2 FullscreenUv(int vertexIndex)
{
    return vec2((vertexIndex << 1) & 2, vertexIndex & 2);
}

vec4 FullscreenPosition(int vertexIndex, float depth)
{
    return vec4(FullscreenUv(vertexIndex) * 2.0 - 1.0, depth, 1.0);
}

#endif
