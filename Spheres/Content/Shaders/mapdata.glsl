// TextureSet.MapInfo (017 TextureSet.cs) as the generated extension blocks and the material use it.
#ifndef MAPDATA_GLSL
#define MAPDATA_GLSL

struct MapData
{
    int txIndex;        // -1: no map
    int samplerIdx;
    vec2 blankColor;
    vec2 uvScale;
    vec2 uvOffset;
}; // 32 bytes

#endif
