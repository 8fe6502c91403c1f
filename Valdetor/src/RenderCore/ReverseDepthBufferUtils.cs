using System;
using Ellatix.Numerics;

namespace RenderCore {
    /// <summary>
    /// Projections here map the near plane to depth 1 and the far plane to depth 0. Depth tests
    /// using these must treat greater values as closer.
    /// </summary>
    public static class ReverseDepthBufferUtils {
        /// <summary>
        /// Creates a reverse depth projection matrix based on the provided field of view (FOV),
        /// aspect ratio, and near and far plane distances. This function modifies the projection matrix
        /// to be suitable for reverse depth buffering techniques.
        /// </summary>
        /// <param name="fieldOfView">The field of view angle in radians for the perspective.</param>
        /// <param name="aspectRatio">The aspect ratio of the viewport (width/height).</param>
        /// <param name="nearPlaneDistance">The distance from the camera to the near clipping plane. Must be greater than zero.</param>
        /// <param name="farPlaneDistance">The distance from the camera to the far clipping plane. Must be greater than zero and
        /// no less than the near plane distance.</param>
        /// <returns>A 4x4 matrix representing the reverse depth projection.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown if <paramref name="fieldOfView"/> is less than or equal to zero or greater than or equal to π,
        /// if <paramref name="nearPlaneDistance"/> is less than or equal to zero,
        /// if <paramref name="farPlaneDistance"/> is less than or equal to zero,
        /// or if <paramref name="nearPlaneDistance"/> is greater than or equal to <paramref name="farPlaneDistance"/>.
        /// </exception>
        public static float4x4 CreatePerspectiveFieldOfViewReverseZ(
            float fieldOfView,
            float aspectRatio,
            float nearPlaneDistance,
            float farPlaneDistance) {
            // A field of view of π or more makes the tangent of half the angle infinite or
            // negative, so such values are rejected.
            if (fieldOfView <= 0.0f || fieldOfView >= Math.PI)
                throw new ArgumentOutOfRangeException(nameof(fieldOfView));
            if (nearPlaneDistance <= 0.0f)
                throw new ArgumentOutOfRangeException(nameof(nearPlaneDistance));
            if (farPlaneDistance <= 0.0f)
                throw new ArgumentOutOfRangeException(nameof(farPlaneDistance));
            // Equal near and far distances would divide by zero in the depth terms below.
            if (nearPlaneDistance >= farPlaneDistance)
                throw new ArgumentOutOfRangeException(nameof(nearPlaneDistance));

            // yScale is the cotangent of half the field of view. For example, a field of view of
            // π/2 gives yScale = 1.
            var yScale = 1.0f / (float)Math.Tan(fieldOfView * 0.5f);
            var xScale = yScale / aspectRatio;
            float4x4 result = float4x4.Identity;
            result.M11 = xScale;
            result.M13 = result.M14 = 0.0f;
            result.M12 = 0.0f;
            // The negative sign flips Y so that up in view space ends up as Vulkan's
            // downward-growing framebuffer Y.
            result.M22 = -yScale;
            result.M23 = result.M24 = 0.0f;
            result.M21 = 0.0f;
            result.M32 = 0.0f;
            result.M31 = 0.0f;
            // With row vectors, clip z = z·M33 + M43 and w = -z. For near 1 and far 101, M33 =
            // 0.01 and M43 = 1.01. A point at z = -1 gives depth 1, and z = -101 gives depth 0.
            result.M33 = nearPlaneDistance / (farPlaneDistance - nearPlaneDistance);
            result.M34 = -1.0f;
            result.M42 = result.M44 = 0.0f;
            result.M41 = 0.0f;
            result.M43 = (nearPlaneDistance * farPlaneDistance) / (farPlaneDistance - nearPlaneDistance);
            return result;
        }

        /// <summary>
        /// The view is expected to look down -Z, so visible points have z between -far and -near.
        /// </summary>
        public static float4x4 CreateOrthographicReverseZ(
            float left,
            float right,
            float top,
            float bottom,
            float nearPlaneDistance,
            float farPlaneDistance) {
            if (nearPlaneDistance <= 0.0f)
                throw new ArgumentOutOfRangeException(nameof(nearPlaneDistance));
            if (farPlaneDistance <= 0.0f)
                throw new ArgumentOutOfRangeException(nameof(farPlaneDistance));
            if (nearPlaneDistance >= farPlaneDistance)
                throw new ArgumentOutOfRangeException(nameof(nearPlaneDistance));

            float4x4 result = float4x4.Identity;
            result.M11 = 2.0f / (right - left);
            // The negative sign flips Y the same way as in the perspective case.
            result.M22 = -2.0f / (top - bottom);
            // For near 1 and far 11, M33 = 0.1 and M43 = 1.1. A point at z = -1 maps to depth 1,
            // and z = -11 maps to depth 0.
            result.M33 = 1.0f / (farPlaneDistance - nearPlaneDistance);
            result.M41 = (left + right) / (left - right);
            result.M42 = (top + bottom) / (top - bottom);
            result.M43 = farPlaneDistance / (farPlaneDistance - nearPlaneDistance);
            result.M44 = 1.0f;
            return result;
        }
    }
}
