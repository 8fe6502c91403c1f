// WaterRenderer (017 VFX/WaterRenderer.cs) push constants and its three directional sine waves,
// the same sum as WaterRenderer.Waves on the CPU.
#ifndef WAVES_GLSL
#define WAVES_GLSL

layout(push_constant) uniform WaterParams
{
    vec4 minTime;       // xyz box min, w time
    vec4 maxOpacity;    // xyz box max, w opacity
    vec4 colorWave;     // rgb colour, w wave height
    vec4 waveGrid;      // wave length, wave speed, cells x, cells z
    vec4 sunDirMode;    // direction to the sun, w mode (0 surface, 1 underwater overlay)
    vec4 sunColor;
    vec4 skyZenith;
    vec4 skyHorizon;
} water;

float Waves(float x, float z)
{
    const vec4 components[3] = vec4[3](
        vec4(1.0, 0.0, 1.0, 0.5),
        vec4(0.6, 0.8, 0.61, 0.3),
        vec4(-0.868, 0.496, 0.37, 0.2));
    float waveLength = water.waveGrid.x;
    float speed = water.waveGrid.y;
    float t = water.minTime.w;
    float y = 0.0;
    for (int i = 0; i < 3; i++)
    {
        vec4 c = components[i];
        float frequency = 6.28318531 / (waveLength * c.z);
        float phase = frequency * (c.x * x + c.y * z) - frequency * speed * sqrt(waveLength * c.z) * t;
        y += water.colorWave.w * c.w * sin(phase);
    }
    return y;
}

#endif
