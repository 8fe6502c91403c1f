/*
 * Holds per-bone global transforms in one persistently mapped GPU storage buffer, and exposes that
 * buffer to vertex, fragment and compute shaders through a single descriptor set. The constructor
 * creates the buffer, a pool, a two-binding layout and the set, points binding 0 at the buffer,
 * and then maps it. The mapping stays open until Dispose. WriteArmature copies matrices straight
 * into that mapping and returns the next free slot, so callers can pack armatures one after
 * another.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix;
using Ellatix.Numerics;

namespace Valdetor.Rendering.Std;



public class ArmatureSet : IDisposable
{
    public DescriptorPoolEx dscPool;
    public DescriptorSetLayoutEx dslArmatures;

    public BufferView bfrArmatureStore;
    public VkDescriptorSet dsArmatures;


    public BufferView bfrArmatureData;

    MappedMemory mappedStore;

    public DeviceEx Device => BVR.Device;
    public unsafe ArmatureSet(string name, int maxBoneCapacity)
    {
        // The size is counted in matrices, not bytes: a maxBoneCapacity of 256 gives 256 × 64 =
        // 16384 bytes. The CPU writes through the mapping without explicit flushes, which is why
        // host-visible and host-coherent memory are required; device-local memory is only
        // preferred.
        bfrArmatureStore = Device.CreateBufferView(new()
        {
            Name = $"{name}_ArmatureBuffer",
            BufferSize = maxBoneCapacity * ByteSize.Of<float4x4>(),
            BufferUsage = VkBufferUsageFlags.StorageBuffer,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
        });

        dscPool = Device.CreateDescriptorPool(new()
        {
            MaxSets = maxBoneCapacity,
            PoolSizes =
            [
                new VkDescriptorPoolSize
                {
                    DescriptorCount = 2,
                    Type = VkDescriptorType.StorageBuffer,
                }
            ],
        });

        dslArmatures = Device.CreateDescriptorSetLayout(new()
        {
            Bindings =
            [
                new()
                {
                    Binding = 0,
                    DescriptorType = VkDescriptorType.StorageBuffer,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute,
                },
                new()
                {
                    Binding = 1,
                    DescriptorType = VkDescriptorType.StorageBuffer,
                    DescriptorCount = 1,
                    StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute,

                }
            ],
        });

        dsArmatures = Device.AllocateDescriptorSet(dscPool, dslArmatures);

        VkDescriptorBufferInfo bufferInfo = new VkDescriptorBufferInfo
        {
            Buffer = bfrArmatureStore.VkBuffer,
            Range = bfrArmatureStore.BufferSize,
            Offset = ByteSize.Zero,
        };

        // Only binding 0 is written here, and it covers the whole store buffer from offset zero.
        VkWriteDescriptorSet write = new VkWriteDescriptorSet
        {
            DescriptorType = VkDescriptorType.StorageBuffer,
            DstSet = dsArmatures,
            DstBinding = 0,
            DstArrayElement = 0,
            DescriptorCount = 1,
            BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref bufferInfo)),
        };

        Device.UpdateDescriptorSets(new ReadOnlySpan<VkWriteDescriptorSet>(in write), default(ReadOnlySpan<VkCopyDescriptorSet>));

        mappedStore = bfrArmatureStore.Map();

    }
    public void Dispose()
    {
        // The mapping is released before the buffer it points into.
        mappedStore.Dispose();
        bfrArmatureStore.Dispose();
        bfrArmatureData.Dispose();
        dslArmatures.Dispose();
        dscPool.Dispose();
    }

    /// <summary>
    /// Writes matrix n to slot bufferStartOffset + n, at byte offset (bufferStartOffset + n) × 64.
    /// For example, a start of 10 with 3 matrices fills slots 10 to 12 and returns 13. Every slot
    /// written must stay below maxBoneCapacity.
    /// </summary>
    public int WriteArmature(int bufferStartOffset, float4x4[] globalMatrices)
    {

        for (int n = 0; n < globalMatrices.Length; n++)
        {
            mappedStore.Offset((bufferStartOffset + n) * ByteSize.Of<float4x4>()).As<float4x4>() = globalMatrices[n];
        }

        return bufferStartOffset + globalMatrices.Length;
    }
}
