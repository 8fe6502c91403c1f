// Stand-in for the glTF2Loader package (not available here): only the members the engine calls.
// Reads glTF 2.0 models (.gltf JSON or .glb container) with System.Text.Json; buffers come from the
// .glb binary chunk, a base64 data: URI or an external file beside the model.
using System.Buffers.Binary;
using System.Text.Json;
using glTFLoader.Schema;

namespace glTFLoader;

public static class Interface
{
    // glb header magic "glTF" and the chunk types "JSON" and "BIN\0", little-endian.
    const uint GlbMagic = 0x46546C67;
    const uint ChunkJson = 0x4E4F534A;
    const uint ChunkBin = 0x004E4942;

    static readonly JsonSerializerOptions options = new() { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };

    public static Gltf LoadModel(string filePath)
    {
        var bytes = File.ReadAllBytes(filePath);
        ReadOnlySpan<byte> json = IsGlb(bytes) ? GetChunk(bytes, ChunkJson) : bytes;
        return JsonSerializer.Deserialize<Gltf>(json, options);
    }

    public static byte[] LoadBinaryBuffer(Gltf gltf, int bufferIndex, string gltfFilePath)
    {
        var uri = gltf.Buffers[bufferIndex].Uri;
        // A buffer without a URI is the binary chunk of the .glb file.
        if (uri == null)
            return GetChunk(File.ReadAllBytes(gltfFilePath), ChunkBin).ToArray();
        if (uri.StartsWith("data:", StringComparison.Ordinal))
            return Convert.FromBase64String(uri[(uri.IndexOf(',') + 1)..]);
        return File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(gltfFilePath)!, Uri.UnescapeDataString(uri)));
    }

    static bool IsGlb(byte[] bytes) => bytes.Length >= 12 && BinaryPrimitives.ReadUInt32LittleEndian(bytes) == GlbMagic;

    // The 12-byte header is followed by chunks of (uint length, uint type, data).
    static ReadOnlySpan<byte> GetChunk(byte[] glb, uint type)
    {
        for (var offset = 12; offset + 8 <= glb.Length;)
        {
            var length = (int)BinaryPrimitives.ReadUInt32LittleEndian(glb.AsSpan(offset));
            if (BinaryPrimitives.ReadUInt32LittleEndian(glb.AsSpan(offset + 4)) == type)
                return glb.AsSpan(offset + 8, length);
            offset += 8 + length;
        }
        throw new InvalidDataException($"glb file has no chunk of type 0x{type:X8}");
    }
}
