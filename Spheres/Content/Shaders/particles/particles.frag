#version 450
// Particle shapes (017 VFX/Particles.cs ParticleShape) in premultiplied alpha; an additive
// particle writes no alpha, so it only adds light (blend One, OneMinusSrcAlpha).

layout(location = 0) in vec2 inUv;
layout(location = 1) flat in vec4 inColor;
layout(location = 2) flat in vec2 inShapeAdditive;

layout(location = 0) out vec4 outColor;

void main()
{
    int shape = int(inShapeAdditive.x + 0.5);
    float d = length(inUv);
    float a;
    if (shape == 1)         // disc
        a = d <= 1.0 ? 1.0 : 0.0;
    else if (shape == 2)    // ring
        a = (d <= 1.0 && d >= 0.75) ? 1.0 : 0.0;
    else if (shape == 3)    // spark: four-point flare
        a = clamp(1.0 - abs(inUv.x * inUv.y) * 12.0 - d * 0.5, 0.0, 1.0) * step(d, 1.0);
    else if (shape == 4)    // square
        a = 1.0;
    else if (shape == 5)    // star
        a = clamp(1.0 - d * (1.0 + 0.6 * abs(sin(atan(inUv.y, inUv.x) * 2.5))), 0.0, 1.0) > 0.0 ? 1.0 : 0.0;
    else                    // glow
        a = clamp(1.0 - d, 0.0, 1.0) * clamp(1.0 - d, 0.0, 1.0);

    a *= inColor.a;
    if (a <= 0.0)
        discard;
    bool additive = inShapeAdditive.y > 0.5;
    outColor = vec4(inColor.rgb * a, additive ? 0.0 : a);
}
