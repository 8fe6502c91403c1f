#version 450
// SingleToMultisamplePass (017 Rendering/SingleToMultisamplePass.cs): copies the single-sample
// main colour into the multisample target; set 0 binding 0 is the source combined image sampler.
// Drawn with compositing/screenspace.vert (three vertices, no vertex input).

layout(set = 0, binding = 0) uniform sampler2D source;

layout(location = 0) in vec2 inUv;

layout(location = 0) out vec4 outColor;

void main()
{
    ivec2 size = textureSize(source, 0);
    outColor = texelFetch(source, clamp(ivec2(gl_FragCoord.xy), ivec2(0), size - 1), 0);
}
