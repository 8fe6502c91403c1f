#version 450
// Water surface: no vertex input. Vertices 0 .. cellsX*cellsZ*6 are the wave grid over the box
// top; any after them are the side walls, cellsX cells along each z face then cellsZ along each
// x face, from the box bottom up to the waves.

#include "camera.glsl"
#include "water/waves.glsl"

const vec2 QUAD_CORNERS[6] = vec2[6](
    vec2(0.0, 0.0), vec2(1.0, 0.0), vec2(1.0, 1.0),
    vec2(0.0, 0.0), vec2(1.0, 1.0), vec2(0.0, 1.0));


void main()
{
    vec3 bmin = water.minTime.xyz;
    vec3 bmax = water.maxOpacity.xyz;
    int cellsX = int(water.waveGrid.z);
    int cellsZ = int(water.waveGrid.w);
    int cell = gl_VertexIndex / 6;
    vec2 q = QUAD_CORNERS[gl_VertexIndex % 6];
    vec3 w;

    if (cell < cellsX * cellsZ)
    {
        vec2 t = (vec2(cell % cellsX, cell / cellsX) + q) / vec2(cellsX, cellsZ);
        w.xz = mix(bmin.xz, bmax.xz, t);
        w.y = bmax.y + Waves(w.x, w.z);
    }
    else
    {
        int s = cell - cellsX * cellsZ;
        if (s < 2 * cellsX)
        {
            float t = (float(s % cellsX) + q.x) / float(cellsX);
            w.x = mix(bmin.x, bmax.x, t);
            w.z = s < cellsX ? bmin.z : bmax.z;
        }
        else
        {
            s -= 2 * cellsX;
            float t = (float(s % cellsZ) + q.x) / float(cellsZ);
            w.z = mix(bmin.z, bmax.z, t);
            w.x = s < cellsZ ? bmin.x : bmax.x;
        }
        w.y = q.y > 0.5 ? bmax.y + Waves(w.x, w.z) : bmin.y;
    }

    gl_Position = cam.viewProj * vec4(WorldToFloating(w), 1.0);
}
