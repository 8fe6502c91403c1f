#version 450
// Sky gradient: ground, horizon band, zenith, plus the sun glow (SkyParams push constants).

#include "camera.glsl"

layout(location = 0) in vec2 inNdc;

layout(push_constant) uniform SkyParams
{
    vec4 zenith;    // rgb, w intensity
    vec4 horizon;   // rgb, w band width
    vec4 ground;    // rgb, w ground-fade exponent
    vec4 sunDir;    // direction to the sun, w glow size
    vec4 sunColor;  // rgb, w glow strength
} sky;

layout(location = 0) out vec4 outColor;

void main()
{
    // View ray in floating space (the camera is at the origin), through the near plane.
    vec4 p = cam.invViewProj * vec4(inNdc, 1.0, 1.0);
    vec3 dir = normalize(p.xyz / p.w);

    float band = max(sky.horizon.w, 1e-3);
    vec3 color;
    if (dir.y >= 0.0)
        color = mix(sky.horizon.rgb, sky.zenith.rgb, clamp(dir.y / band, 0.0, 1.0));
    else
        color = mix(sky.horizon.rgb, sky.ground.rgb, pow(clamp(-dir.y / band, 0.0, 1.0), max(sky.ground.w, 1e-3)));

    if (dot(sky.sunDir.xyz, sky.sunDir.xyz) > 0.0)
    {
        float glow = pow(max(dot(dir, normalize(sky.sunDir.xyz)), 0.0), 8.0 / max(sky.sunDir.w, 1e-3));
        color += sky.sunColor.rgb * sky.sunColor.w * glow;
    }

    outColor = vec4(color * sky.zenith.w, 1.0);
}
