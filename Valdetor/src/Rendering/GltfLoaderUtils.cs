/*
 * Converts glTF accessor data into typed arrays of scalar floats, float3 vectors, quaternions and
 * 4x4 matrices, and also returns raw binary buffers. Each typed reader follows the same path: it
 * rejects accessors of the wrong type or component type, resolves the accessor's buffer view and
 * loads that view's whole binary buffer. It then calls CheckAccessorRange before any pointer
 * access and copies elements at the view's stride. A missing ByteStride falls back to the packed
 * element size, which is how glTF marks tightly packed data.
 */
using Ellatix.Numerics;

using glTFLoader;
using glTFLoader.Schema;

namespace Valdetor.Rendering;

public static class GltfLoaderUtils
{
    public static byte[] ReadBuffer(GltfLoader loader, int bufferIndex)
    {
        var buffer = loader.modelGltf.Buffers[bufferIndex];
        // Loads the buffer by index through the glTF interface, using the loader's file path to
        // locate its data.
        return Interface.LoadBinaryBuffer(loader.modelGltf, bufferIndex, loader.GetFilePath());
    }

    public static unsafe float[] ReadScalarBuffer(GltfLoader loader, int accessorIndex)
    {
        var accessor = loader.modelGltf.Accessors[accessorIndex];
        if (accessor.Type != Accessor.TypeEnum.SCALAR || accessor.ComponentType != Accessor.ComponentTypeEnum.FLOAT)
            throw new System.Exception("[GLTF] Animation sampler input must be SCALAR/FLOAT");

        var bufferView = loader.modelGltf.BufferViews[accessor.BufferView.GetValueOrDefault()];
        var bytes = Interface.LoadBinaryBuffer(loader.modelGltf, bufferView.Buffer, loader.GetFilePath());
        int count = accessor.Count;
        // With a stride of 4, element i is read at byte start + 4i. For example, count 3 from
        // start 8 needs bytes 8 through 19.
        int stride = bufferView.ByteStride ?? 4;
        // The bounds check runs before the fixed block, so the unchecked pointer reads below stay
        // inside the array.
        CheckAccessorRange(bytes, bufferView.ByteOffset, accessor.ByteOffset, count, stride, sizeof(float));
        var result = new float[count];

        fixed (byte* pBase = &bytes[0])
        {
            // The first element sits at the view offset plus the accessor offset. Later elements
            // follow at multiples of the stride, which can be larger than the element when
            // attributes are interleaved.
            byte* src = pBase + bufferView.ByteOffset + accessor.ByteOffset;
            for (int i = 0; i < count; i++)
                result[i] = *(float*)(src + i * stride);
        }
        return result;
    }

    public static unsafe float3[] ReadVec3Buffer(GltfLoader loader, int accessorIndex)
    {
        var accessor = loader.modelGltf.Accessors[accessorIndex];
        if (accessor.Type != Accessor.TypeEnum.VEC3 || accessor.ComponentType != Accessor.ComponentTypeEnum.FLOAT)
            throw new System.Exception("[GLTF] Animation output VEC3 must be FLOAT");

        var bufferView = loader.modelGltf.BufferViews[accessor.BufferView.GetValueOrDefault()];
        var bytes = Interface.LoadBinaryBuffer(loader.modelGltf, bufferView.Buffer, loader.GetFilePath());
        int stride = bufferView.ByteStride ?? 12;
        CheckAccessorRange(bytes, bufferView.ByteOffset, accessor.ByteOffset, accessor.Count, stride, sizeof(float) * 3);
        var result = new float3[accessor.Count];

        fixed (byte* pBase = &bytes[0])
        {
            byte* src = pBase + bufferView.ByteOffset + accessor.ByteOffset;
            for (int i = 0; i < accessor.Count; i++)
            {
                float* p = (float*)(src + i * stride);
                // Components are copied in stored order with no handedness change, like mesh
                // positions, rotations and inverse bind matrices.
                result[i] = new(p[0], p[1], p[2]);
            }
        }
        return result;
    }

    public static unsafe floatQuat[] ReadQuatBuffer(GltfLoader loader, int accessorIndex)
    {
        var accessor = loader.modelGltf.Accessors[accessorIndex];
        if (accessor.Type != Accessor.TypeEnum.VEC4 || accessor.ComponentType != Accessor.ComponentTypeEnum.FLOAT)
            throw new System.Exception("[GLTF] Animation output VEC4 must be FLOAT for rotations");

        var bufferView = loader.modelGltf.BufferViews[accessor.BufferView.GetValueOrDefault()];
        var bytes = Interface.LoadBinaryBuffer(loader.modelGltf, bufferView.Buffer, loader.GetFilePath());
        int stride = bufferView.ByteStride ?? 16;
        CheckAccessorRange(bytes, bufferView.ByteOffset, accessor.ByteOffset, accessor.Count, stride, sizeof(float) * 4);
        var result = new floatQuat[accessor.Count];

        fixed (byte* pBase = &bytes[0])
        {
            byte* src = pBase + bufferView.ByteOffset + accessor.ByteOffset;
            for (int i = 0; i < accessor.Count; i++)
            {
                float* p = (float*)(src + i * stride);
                // Components are copied in stored order with no handedness change, like
                // ReadVec3Buffer.
                result[i] = new(p[0], p[1], p[2], p[3]);
            }
        }
        return result;
    }

    /// <summary>
    /// Unlike the other readers, this is an extension method on GltfLoader.
    /// </summary>
    public static unsafe float4x4[] ReadMat4Buffer(this GltfLoader loader, int accessorIndex)
    {
        var accessor = loader.modelGltf.Accessors[accessorIndex];
        if (accessor.Type != Accessor.TypeEnum.MAT4 || accessor.ComponentType != Accessor.ComponentTypeEnum.FLOAT)
            throw new System.Exception($"[GLTF] inverseBindMatrices must be MAT4/FLOAT (got {accessor.Type}/{accessor.ComponentType})");

        var bufferView = loader.modelGltf.BufferViews[accessor.BufferView.GetValueOrDefault()];
        var bytes = Interface.LoadBinaryBuffer(loader.modelGltf, bufferView.Buffer, loader.GetFilePath());
        int count = accessor.Count;
        const int packedStride = sizeof(float) * 16;
        int stride = bufferView.ByteStride ?? packedStride;
        CheckAccessorRange(bytes, bufferView.ByteOffset, accessor.ByteOffset, count, stride, packedStride);
        var result = new float4x4[count];

        // The pin starts directly at the first element's byte, so the copies below offset only by
        // the stride.
        fixed (byte* src = &bytes[bufferView.ByteOffset + accessor.ByteOffset])
        fixed (float4x4* pResult = result)
        {
            // When the data is tightly packed, a single bulk copy moves all count * 64 bytes.
            // Otherwise each matrix is copied separately from its strided position.
            if (stride == packedStride)
            {
                System.Buffer.MemoryCopy(src, pResult, count * packedStride, count * packedStride);
            }
            else
            {
                for (int i = 0; i < count; i++)
                    System.Buffer.MemoryCopy(src + i * stride, pResult + i, sizeof(float4x4), sizeof(float4x4));
            }
        }
        return result;
    }

    /// <summary>
    /// Throws unless every element from first to last fits in the byte array. The end offset is
    /// computed in long arithmetic so that large counts or strides cannot wrap around.
    /// </summary>
    private static void CheckAccessorRange(byte[] bytes, int viewOffset, int accessorOffset, int count, int stride, int elementSize)
    {
        long start = (long)viewOffset + accessorOffset;
        // The last element ends at start + (count - 1) * stride + elementSize. For example, view
        // offset 16, count 10 and stride 12 with 12-byte elements need 16 + 108 + 12 = 136 bytes.
        // A count of 0 skips this end check.
        if (viewOffset < 0 || accessorOffset < 0 || count < 0 || stride < 0 ||
            (count > 0 && start + (long)(count - 1) * stride + elementSize > bytes.Length))
            throw new System.Exception("[GLTF] Accessor data exceeds buffer bounds");
    }
}
