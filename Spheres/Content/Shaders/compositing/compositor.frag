#version 450
// ScreenSpaceCompositor (017 ScreenSpaceCompositor.cs): set 0 camera, set 1 CompositorParams,
// set 2 the source TextureSet, whose slot 0 holds the rendered scene colour (sampler 0, linear
// clamped). Exposure, tonemapping, contrast, saturation, then gamma for the UNORM swapchain.

#define TEXTURESET_SET 2
#define TEXTURESET_IMAGES 1
#include "textureset.glsl"

layout(location = 0) in vec2 inUv;

layout(set = 1, binding = 0) uniform CompositorParams
{
    float exposure;
    float gamma;
    float whitePoint;
    float contrast;
    float saturation;
    int tonemapper;     // Linear, Reinhard, ReinhardExtended, Aces, Uncharted2
} comp;

layout(location = 0) out vec4 outColor;

vec3 Uncharted2Curve(vec3 x)
{
    const float A = 0.15, B = 0.50, C = 0.10, D = 0.20, E = 0.02, F = 0.30;
    return ((x * (A * x + C * B) + D * E) / (x * (A * x + B) + D * F)) - E / F;
}

vec3 Tonemap(vec3 c)
{
    float w = max(comp.whitePoint, 1e-3);
    if (comp.tonemapper == 1)
        return c / (1.0 + c);
    if (comp.tonemapper == 2)
        return c * (1.0 + c / (w * w)) / (1.0 + c);
    if (comp.tonemapper == 3)
        return clamp((c * (2.51 * c + 0.03)) / (c * (2.43 * c + 0.59) + 0.14), 0.0, 1.0);
    if (comp.tonemapper == 4)
        return Uncharted2Curve(c * 2.0) / Uncharted2Curve(vec3(w));
    return c;
}

void main()
{
    vec4 src = texture(sampler2D(tsImages[0], tsSamplers[0]), inUv);
    vec3 c = Tonemap(max(src.rgb * comp.exposure, vec3(0.0)));
    c = (c - 0.5) * comp.contrast + 0.5;
    float luma = dot(c, vec3(0.2126, 0.7152, 0.0722));
    c = mix(vec3(luma), c, comp.saturation);
    c = pow(clamp(c, 0.0, 1.0), vec3(1.0 / max(comp.gamma, 1e-3)));
    outColor = vec4(c, 1.0);
}
