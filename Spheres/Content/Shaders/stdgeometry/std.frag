#version 450
// The mesh's base colour with a fixed sky-light term.

layout(location = 0) in vec3 inNormal;

layout(set = 3, binding = 0) uniform StdModelParams
{
    mat4 l2w;
    vec4 basecolor;
    vec4 wPosHi;
    vec4 wPosLo;
} model;

layout(location = 0) out vec4 outColor;

void main()
{
    float light = 0.55 + 0.45 * normalize(inNormal).y;
    outColor = vec4(model.basecolor.rgb * light, model.basecolor.a);
}
