#version 450
// The water colour at the volume's opacity, premultiplied (blend One, OneMinusSrcAlpha); the
// same for the surface (mode 0) and the underwater overlay (mode 1).

#include "water/waves.glsl"

layout(location = 0) out vec4 outColor;

void main()
{
    float a = clamp(water.maxOpacity.w, 0.0, 1.0);
    outColor = vec4(water.colorWave.rgb * a, a);
}
