// StdPackedTransform (017 Standard.cs): a float4x4 read as four vec4 rows. Rows 0-2 hold the
// rotation and scale with the low translation part in w, row 3 holds the high translation part.
// As a GLSL mat4 built from those rows, trf[i] is row i.
#ifndef STDTRANSFORM_GLSL
#define STDTRANSFORM_GLSL

// Local point to a position relative to originHi + originLo (camera or shadow origin).
vec3 PackedToRelative(mat4 trf, vec3 p, vec3 originHi, vec3 originLo)
{
    vec3 hi = trf[3].xyz - originHi;
    vec3 lo = vec3(trf[0].w, trf[1].w, trf[2].w) - originLo;
    return p.x * trf[0].xyz + p.y * trf[1].xyz + p.z * trf[2].xyz + (hi + lo);
}

// Local normal to world orientation (inverse transpose of the 3x3 part).
vec3 PackedNormal(mat4 trf, vec3 n)
{
    mat3 m = mat3(trf[0].xyz, trf[1].xyz, trf[2].xyz);
    return normalize(inverse(transpose(m)) * n);
}

#endif
