/*
 * Forwards immediate-mode points and lines to a shared DrawRenderer, stamping each vertex with the
 * color last passed to SetColor. Both the renderer and the color are global static state, so a
 * color set once applies to every later call. Every call returns without effect while Renderer is
 * unassigned.
 */
using System;
using System.Numerics;
using Ellatix.Numerics;

namespace Valdetor
{
    public static class Draw
    {
        public static DrawRenderer Renderer; // saves a ton of hassle and refactoring

        /// <summary>
        /// Starts with all four channels at 255 and keeps whatever SetColor last stored.
        /// </summary>
        private static byte4 _color = new(255, 255, 255, 255);

        public struct Constants
        {
            public float4x4 ViewProjection;
        }

        public static void SetColor(byte4 inColor)
        {
            _color = inColor;
        }

        public static void PushDrawCall(Constants inConstants)
        {
            // Returns without effect when no renderer has been assigned.
            if (Renderer == null)
                return;

            Renderer?.PushDrawCall(inConstants);
        }

        public static void Point(float2 inPosition, float z = 0.0f, float size = 1.0f)
        {
            if (Renderer == null)
                return;

            DrawRenderer.PointVertex vert = new()
            {
                Position = new float3(inPosition, z),
                PointSize = size,
                Color = _color
            };

            // Wraps the single local vertex in a one-element span by reference, so no array is
            // allocated.
            Renderer.AddPoints2D(new Span<DrawRenderer.PointVertex>(ref vert));
        }

        public static void Point(float3 inPosition, float size = 1.0f)
        {
            if (Renderer == null)
                return;

            DrawRenderer.PointVertex vert = new()
            {
                Position = inPosition,
                PointSize = size,
                Color = _color
            };

            // The 3D overload also goes through AddPoints2D and keeps z from the given position.
            Renderer.AddPoints2D(new Span<DrawRenderer.PointVertex>(ref vert));
        }

        public static void Line(float2 inStart, float2 inEnd, float z = 0.0f)
        {
            if (Renderer == null)
                return;

            // Both endpoints share the same z and the current color.
            DrawRenderer.Line line = new()
            {
                Start = new()
                {
                    Position = new float3(inStart, z),
                    Color = _color
                },
                End = new()
                {
                    Position = new float3(inEnd, z),
                    Color = _color
                }
            };

            Renderer.AddLines2D(new Span<DrawRenderer.Line>(ref line));
        }
    }
}
