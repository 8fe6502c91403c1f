// A TextureSet (017 TextureSet.cs): binding 0 sampled images, binding 1 samplers. The arrays are
// declared no larger than the smallest set they are bound to; map indices past them are treated
// as "no map".
#ifndef TEXTURESET_GLSL
#define TEXTURESET_GLSL

#ifndef TEXTURESET_SET
#define TEXTURESET_SET 1
#endif
#ifndef TEXTURESET_IMAGES
#define TEXTURESET_IMAGES 32
#endif
#define TEXTURESET_SAMPLERS 6

layout(set = TEXTURESET_SET, binding = 0) uniform texture2D tsImages[TEXTURESET_IMAGES];
layout(set = TEXTURESET_SET, binding = 1) uniform sampler tsSamplers[TEXTURESET_SAMPLERS];

bool HasMap(int txIndex)
{
    return txIndex >= 0 && txIndex < TEXTURESET_IMAGES;
}

vec4 SampleMap(int txIndex, int samplerIdx, vec2 uv)
{
    int s = clamp(samplerIdx, 0, TEXTURESET_SAMPLERS - 1);
    return texture(sampler2D(tsImages[txIndex], tsSamplers[s]), uv);
}

#endif
