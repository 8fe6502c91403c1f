/*
 * Writes small glTF JSON files to temporary paths and loads them back. Binary buffers and images
 * are embedded as base64 data URIs or placed beside the file. The checks cover accessor and
 * buffer-view offsets read through glTFLoader's Interface, the engine's GltfLoader building node
 * animations and textures, and percent-encoded image paths. Each test removes its files in
 * finally, so a failed assertion leaves nothing behind.
 */
using System.Runtime.InteropServices;
using glTFLoader;
using glTFLoader.Schema;
using Xunit;

namespace Spheres.Tests;

public class GltfLoaderTests
{
    [Fact]
    public void TrianglePositionsReadBackFromEmbeddedBuffer()
    {
        float[] positions = [0, 0, 0, 1, 0, 0, 0, 1, 0];
        ushort[] indices = [0, 1, 2];
        // Buffer: 6 index bytes, 6 padding bytes, 36 position bytes. The position view starts at 8
        // and its accessor at 4 inside the view, as the engine adds both offsets.
        var bin = new byte[48];
        // Indices fill bytes 0–5.
        MemoryMarshal.AsBytes(indices.AsSpan()).CopyTo(bin);
        // Positions start at byte 12: view offset 8 plus accessor offset 4. Nine floats take 36
        // bytes, ending at 48.
        MemoryMarshal.AsBytes(positions.AsSpan()).CopyTo(bin.AsSpan(12));

        var json = $$"""
            {
              "asset": { "version": "2.0" },
              "scene": 0,
              "scenes": [ { "nodes": [0] } ],
              "nodes": [ { "name": "tri", "mesh": 0, "translation": [1, 2, 3] } ],
              "meshes": [ { "name": "tri", "primitives": [ { "attributes": { "POSITION": 0 }, "indices": 1 } ] } ],
              "accessors": [
                { "bufferView": 1, "byteOffset": 4, "componentType": 5126, "count": 3, "type": "VEC3" },
                { "bufferView": 0, "componentType": 5123, "count": 3, "type": "SCALAR" }
              ],
              "bufferViews": [
                { "buffer": 0, "byteOffset": 0, "byteLength": 6 },
                { "buffer": 0, "byteOffset": 8, "byteLength": 40 }
              ],
              "buffers": [ { "byteLength": 48, "uri": "data:application/octet-stream;base64,{{Convert.ToBase64String(bin)}}" } ]
            }
            """;
        var path = Path.Combine(Path.GetTempPath(), $"tri-{Guid.NewGuid():N}.gltf");
        File.WriteAllText(path, json);
        try
        {
            Gltf gltf = Interface.LoadModel(path);
            // Follows the default scene, or scene 0 when none is given, to its first node, that
            // node's mesh, and its first primitive.
            var prim = gltf.Meshes[gltf.Nodes[gltf.Scenes[gltf.Scene ?? 0].Nodes[0]].Mesh!.Value].Primitives[0];

            var accPos = gltf.Accessors[prim.Attributes["POSITION"]];
            Assert.Equal((Accessor.TypeEnum.VEC3, Accessor.ComponentTypeEnum.FLOAT), (accPos.Type, accPos.ComponentType));
            var posView = gltf.BufferViews[accPos.BufferView!.Value];
            var posBin = Interface.LoadBinaryBuffer(gltf, posView.Buffer, path);
            // Adds both offsets (8 + 4 = 12) and reads count × 12 bytes: three VEC3s of 4-byte
            // floats give 36 bytes.
            var read = MemoryMarshal.Cast<byte, float>(posBin.AsSpan(posView.ByteOffset + accPos.ByteOffset, accPos.Count * 12));
            Assert.Equal(positions, read.ToArray());

            var accIdx = gltf.Accessors[prim.Indices!.Value];
            Assert.Equal(Accessor.ComponentTypeEnum.UNSIGNED_SHORT, accIdx.ComponentType);
            var idxView = gltf.BufferViews[accIdx.BufferView!.Value];
            var idxBin = Interface.LoadBinaryBuffer(gltf, idxView.Buffer, path).AsSpan(idxView.ByteOffset + accIdx.ByteOffset);
            // The view and accessor offsets are both 0 here. Slice keeps exactly count ushorts of
            // the cast span.
            Assert.Equal(indices, MemoryMarshal.Cast<byte, ushort>(idxBin).Slice(0, accIdx.Count).ToArray());

            var node = gltf.Nodes[0];
            // Only translation is present in the node JSON, so its serialize check is true and the
            // matrix check is false.
            Assert.True(node.ShouldSerializeTranslation());
            Assert.False(node.ShouldSerializeMatrix());
            Assert.Equal([1f, 2f, 3f], node.Translation);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void NodeAnimationLoadsFromAModelWithoutSkins()
    {
        // Two key times (0 and 1) are followed by two VEC3 translations, (0, 0, 0) and (0, 2, 0).
        float[] data = [0, 1, 0, 0, 0, 0, 2, 0];
        var json = $$"""
            {
              "asset": { "version": "2.0" },
              "scene": 0,
              "scenes": [ { "nodes": [0] } ],
              "nodes": [ { "name": "door" } ],
              "animations": [ {
                "name": "open",
                "channels": [ { "sampler": 0, "target": { "node": 0, "path": "translation" } } ],
                "samplers": [ { "input": 0, "output": 1 } ]
              } ],
              "accessors": [
                { "bufferView": 0, "componentType": 5126, "count": 2, "type": "SCALAR" },
                { "bufferView": 0, "byteOffset": 8, "componentType": 5126, "count": 2, "type": "VEC3" }
              ],
              "bufferViews": [ { "buffer": 0, "byteOffset": 0, "byteLength": 32 } ],
              "buffers": [ { "byteLength": 32, "uri": "data:application/octet-stream;base64,{{Convert.ToBase64String(MemoryMarshal.AsBytes(data.AsSpan()))}}" } ]
            }
            """;
        var path = Path.Combine(Path.GetTempPath(), $"door-{Guid.NewGuid():N}.gltf");
        File.WriteAllText(path, json);
        try
        {
            var anim = new Valdetor.Rendering.GltfLoader(path).Animation.LoadAnimation();

            var door = anim.GetJointAnimationDataByName("door");
            // The node belongs to no skin, so its joint index is -1. The entry is still keyed by
            // the node name "door".
            Assert.Equal(-1, door.jointIdx);
            Assert.Equal([0f, 1f], anim.keyframeTimes);
            // The second keyframe's translation is (0, 2, 0), read from byte 8 onward.
            Assert.Equal(2f, door.translation[1].Y);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ImageInADataUriLoads()
    {
        // A 2x1 RGBA PNG: pixels (10, 20, 30, 255) and (40, 50, 60, 255).
        const string png = "iVBORw0KGgoAAAANSUhEUgAAAAIAAAABCAYAAAD0In+KAAAAEUlEQVR4nGPgEpH7r2Fk8x8ACUEC0RSI/0oAAAAASUVORK5CYII=";
        var json = $$"""
            {
              "asset": { "version": "2.0" },
              "images": [ { "name": "tex", "uri": "data:image/png;base64,{{png}}" } ]
            }
            """;
        var path = Path.Combine(Path.GetTempPath(), $"img-{Guid.NewGuid():N}.gltf");
        File.WriteAllText(path, json);
        try
        {
            var tex = Assert.Single(new Valdetor.Rendering.GltfLoader(path).Texture.LoadTextures());

            Assert.Equal((2, 1), (tex.Width, tex.Height));
            // The texture is expected to hold four bytes per pixel in source order.
            Assert.Equal(new byte[] { 10, 20, 30, 255, 40, 50, 60, 255 }, tex.Data().ToArray());
            tex.Dispose();
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ImageFileWithASpaceLoadsFromItsPercentEncodedUri()
    {
        var dir = Directory.CreateTempSubdirectory("gltf-").FullName;
        File.WriteAllBytes(Path.Combine(dir, "a b.png"), Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAIAAAABCAYAAAD0In+KAAAAEUlEQVR4nGPgEpH7r2Fk8x8ACUEC0RSI/0oAAAAASUVORK5CYII="));
        var path = Path.Combine(dir, "model.gltf");
        // The URI encodes the space as %20, so the file is found only if the URI is decoded before
        // use.
        File.WriteAllText(path, """{ "asset": { "version": "2.0" }, "images": [ { "uri": "a%20b.png" } ] }""");
        try
        {
            var tex = Assert.Single(new Valdetor.Rendering.GltfLoader(path).Texture.LoadTextures());

            Assert.Equal((2, 1), (tex.Width, tex.Height));
            tex.Dispose();
        }
        finally
        {
            // The recursive delete removes both the model and the image.
            Directory.Delete(dir, true);
        }
    }
}
