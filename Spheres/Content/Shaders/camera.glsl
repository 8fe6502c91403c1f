// Set 0 of every camera-bound pipeline: binding 0 is CameraUBO (017 Types.cs), binding 1 the
// cut-away plane. Matrices are written row-major for row vectors, so read as GLSL column-major
// they are already transposed and multiply from the left: viewProj * vec4(floatingPos, 1).
// Floating space is world orientation with the camera at the origin.
#ifndef CAMERA_GLSL
#define CAMERA_GLSL

layout(set = 0, binding = 0) uniform CameraUBO
{
    mat4 f2l;
    mat4 l2f;
    mat4 proj;
    mat4 invProj;
    mat4 viewProj;
    mat4 invViewProj;
    vec4 rect;      // viewport width, height, aspect, fov
    vec4 nearFar;   // near, far, 1/near, 1/far
    vec4 wPosHi;    // camera world position, high float part
    vec4 wPosLo;    // camera world position, low float part
    vec4 frustum[6];
    uint hiddenInstanceBits;
} cam;

layout(set = 0, binding = 1) uniform CutawayUBO
{
    vec4 plane;     // xyz normal, w distance, relative to the camera; zero when off
} cutaway;

// Instance flag bits a camera hides (view layers); true when the instance must not draw here.
bool CameraHides(uint flags)
{
    return (flags & cam.hiddenInstanceBits) != 0u;
}

// World position given as a float3 relative to the camera origin.
vec3 WorldToFloating(vec3 w)
{
    return (w - cam.wPosHi.xyz) - cam.wPosLo.xyz;
}

// Distance in front of the camera (positive), from a floating-space position.
float ViewDepth(vec3 f)
{
    return -(cam.f2l * vec4(f, 1.0)).z;
}

#endif
