/*
 * Generates box and UV sphere meshes on the CPU as lists of float4 positions, normals and texture
 * coordinates plus uint indices. Build creates a Mesh with position, normal, texcoord and tangent
 * channels sized to the vertex count and a 32-bit index buffer. It sets an identity transform and
 * copies each array in through a pinned pointer. Upload performs the per-channel copy for Build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix;
using Ellatix.VulkanApi;
using Ellatix.Pointers;
using Ellatix.Numerics;

namespace ValdetorEnv
{
    public static class PrimitiveMeshes
    {
        // ---- Box ---------------------------------------------------------

        public static Mesh Box(string name, float3 halfExtents)
        {
            // Six faces with four vertices each make 24 vertices and 36 indices. Faces don't share
            // corners, so each keeps its own flat normal.
            var pos = new List<float4>(24);
            var nrm = new List<float4>(24);
            var uv = new List<float4>(24);
            var idx = new List<uint>(36);

            float3[] faceNormals =
            {
                float3.UnitX, -float3.UnitX,
                float3.UnitY, -float3.UnitY,
                float3.UnitZ, -float3.UnitZ,
            };

            foreach (float3 n in faceNormals)
            {
                // Build an arbitrary tangent frame perpendicular to n.
                float3 up = MathF.Abs(n.Y) > 0.5f ? float3.UnitX : float3.UnitY;
                float3 u = float3.Cross(n, up);
                float3 v = float3.Cross(n, u);

                uint baseIdx = (uint)pos.Count;
                float2[] corners =
                {
                    new(-1, -1), new(1, -1), new(1, 1), new(-1, 1),
                };
                foreach (float2 c in corners)
                {
                    // For n = +X: u = X × Y = Z and v = X × Z = −Y, so corner (1, 1) lands at (1,
                    // −1, 1) scaled by halfExtents.
                    float3 p = (n + u * c.X + v * c.Y) * halfExtents;
                    pos.Add(new float4(p, 1f));
                    nrm.Add(new float4(n, 0f));
                    // Maps corner coordinates from −1..1 to 0..1, so (−1, −1) gets UV (0, 0).
                    uv.Add(new float4(c * 0.5f + new float2(0.5f), 0f, 0f));
                }

                // Two triangles per face, offset by baseIdx so they index into this face's four
                // vertices.
                idx.AddRange(new[] { baseIdx + 0, baseIdx + 2, baseIdx + 1, baseIdx + 0, baseIdx + 3, baseIdx + 2 });
            }

            return Build(name, pos, nrm, uv, idx);
        }

        // ---- UV sphere ---------------------------------------------------

        public static Mesh UvSphere(
            string name,
            float radius,
            int sectors,
            int stacks
        )
        {
            var pos = new List<float4>();
            var nrm = new List<float4>();
            var uv = new List<float4>();
            var idx = new List<uint>();

            // The loop emits (stacks + 1) * (sectors + 1) vertices. The seam column is duplicated
            // so u runs from 0 to 1, and each pole row repeats one point with differing u. For
            // example, 8 sectors and 4 stacks give 45 vertices.
            for (int r = 0; r <= stacks; r++)
            for (int s = 0; s <= sectors; s++)
            {
                // stacks and sectors must be at least 1, or these divisions give NaN or infinity.
                float v = (float)r / stacks;
                // Latitude 0 at r = 0 gives normal (0, 1, 0), so the first row is the top pole and
                // v grows downward.
                float lat = v * MathF.PI;
                float u = (float)s / sectors;
                float lon = u * 2f * MathF.PI;

                var n = new float3(
                    MathF.Sin(lat) * MathF.Cos(lon),
                    MathF.Cos(lat),
                    MathF.Sin(lat) * MathF.Sin(lon)
                );

                pos.Add(new float4(n * radius, 1f));
                nrm.Add(new float4(n, 0));
                uv.Add(new float4(u, v, 0, 0));
            }

            // The stride is sectors + 1 because of the duplicated seam vertex; the indices reach
            // down to the row below (i1).
            uint stride = (uint)(sectors + 1);
            for (uint r = 0; r < stacks; r++)
            for (uint s = 0; s < sectors; s++)
            {
                uint i0 = r * stride + s;
                uint i1 = i0 + stride;
                // Each quad gives two triangles, so 8 sectors × 4 stacks give 32 quads and 192
                // indices.
                idx.AddRange(new[] { i0, i1, i0 + 1, i0 + 1, i1, i1 + 1 });
            }

            return Build(name, pos, nrm, uv, idx);
        }

        // ---- helpers -----------------------------------------------------

        private static Mesh Build(
            string name,
            List<float4> pos,
            List<float4> nrm,
            List<float4> uv,
            List<uint> idx
        )
        {
            var mesh = new Mesh(name).WithBuffersFor(
                    VertexChannels.Position | VertexChannels.Normal | VertexChannels.TexCoord01 |
                    VertexChannels.Tangent,
                    pos.Count
                )
                .WithIndexBuffer(VkIndexType.Uint32, idx.Count)
                .Enabled(true);

            // An identity transform leaves vertices at the coordinates they were generated with.
            mesh.l2w = double4x4.Identity;

            // tangents are not computed – fill with ones
            var tangents = Enumerable.Repeat(float4.One, pos.Count).ToArray();

            Upload(mesh, VertexChannels.Position, pos.ToArray());
            Upload(mesh, VertexChannels.Normal, nrm.ToArray());
            Upload(mesh, VertexChannels.TexCoord01, uv.ToArray());
            Upload(mesh, VertexChannels.Tangent, tangents);

            uint[] indices = idx.ToArray();
            unsafe
            {
                // Pinning keeps the array from moving while its address is copied. For 36 indices
                // the byte count is 36 × 4 = 144.
                fixed (uint* p = indices)
                {
                    mesh.CopyIndexBuffer((Ptr)p, indices.Length * ByteSize.Of<uint>());
                }
            }

            mesh.UpdateCoords();
            return mesh;
        }

        private static unsafe void Upload(
            Mesh mesh,
            VertexChannels channel,
            float4[] data
        )
        {
            fixed (float4* p = data)
            {
                // Each float4 is 16 bytes, so a box's 24 vertices copy 384 bytes per channel.
                mesh[channel].CopyBuffer((Ptr)p, data.Length * ByteSize.Of<float4>());
            }
        }
    }
}
