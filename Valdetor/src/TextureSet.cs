/*
 * Owns one descriptor set with an array of sampled images at binding 0 and an array of samplers at
 * binding 1, both visible to the vertex, fragment and compute stages, and hands out indices into
 * those arrays. The constructor fits the requested counts to the device, builds a pool and an
 * update-after-bind layout, allocates the set and fills the sampler binding. Texture slots are
 * tracked in slotsAvailability, where true means taken. Sampler slots count as taken while their
 * entry is not null. The bind methods write one descriptor entry immediately, and MapInfo carries
 * a texture index and a sampler index into these arrays.
 */
using System;
using Ellatix.Collections;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using static Ellatix.VulkanApi.Abstractions.Presets.Sampler;

namespace Valdetor;

public class TextureSet : IDisposable, Rendering.IDscSet
{
    internal DescriptorPoolEx        dscpool;
    public   DescriptorSetLayoutEx   dslTextures;
    public   VkDescriptorSet         dscTextures;
    public   VkSampler[] samplers;
    public DeviceEx Device => BVR.Device;

    protected bool[] slotsAvailability;
    public const int DefaultSamplerCount = 6;

    public unsafe TextureSet(int imgPoolSize, int samplerPoolSize = DefaultSamplerCount, string name = null)
    {
        // Without descriptor indexing the device takes far fewer descriptors per stage.
        imgPoolSize = BVR.Renderer.FitDescriptorCount(VkDescriptorType.SampledImage, imgPoolSize);
        samplerPoolSize = BVR.Renderer.FitDescriptorCount(VkDescriptorType.Sampler, samplerPoolSize);
        // The stack array is only read through the pointer during CreateDescriptorPool in this
        // constructor, so it never outlives the frame.
        VkDescriptorPoolSize* poolSizes = stackalloc VkDescriptorPoolSize[]
        {
            new VkDescriptorPoolSize () {
                Type = VkDescriptorType.SampledImage,
                DescriptorCount = imgPoolSize
            },
            new VkDescriptorPoolSize () {
                Type = VkDescriptorType.Sampler,
                DescriptorCount = samplerPoolSize
            }
        };
        // Both arrays use the fitted counts. BindDefaultSamplers writes indices 0 to 5, so it
        // needs at least DefaultSamplerCount sampler slots after fitting.
        samplers = new VkSampler[samplerPoolSize];
        slotsAvailability = new bool[imgPoolSize];

        // FreeDescriptorSet allows Dispose to free the set on its own before the pool is
        // destroyed.
        dscpool = Device.CreateDescriptorPool(
                      new() {
                         MaxSets = imgPoolSize + samplerPoolSize, PoolSizes =  new(poolSizes, 2),
                           Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSet | BVR.Renderer.UpdateAfterBindPoolFlags
                      }, VkAllocator.Null);

        // One flag per binding, in binding order; Vulkan requires this count to match the layout's
        // two bindings.
        Span<VkDescriptorBindingFlags> bindingFlags = [BVR.Renderer.UpdateAfterBindBindingFlags, BVR.Renderer.UpdateAfterBindBindingFlags];
        // ext lives on the stack and is reached only through the Next pointer, so it must stay in
        // scope until the layout is created.
        var ext = new VkDescriptorSetLayoutBindingFlagsCreateInfo() {
          BindingFlags = MemUtil.SPtr(bindingFlags), BindingCount = bindingFlags.Length
        };
        dslTextures = Device.CreateDescriptorSetLayout(new()
        {
            Bindings = [
                new VkDescriptorSetLayoutBinding() {
                    Binding = 0, DescriptorType = VkDescriptorType.SampledImage,
                    DescriptorCount = imgPoolSize, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute,
                },
                new VkDescriptorSetLayoutBinding() {
                    Binding = 1, DescriptorType = VkDescriptorType.Sampler,
                    DescriptorCount = samplerPoolSize, StageFlags = VkShaderStageFlags.Vertex | VkShaderStageFlags.Fragment | VkShaderStageFlags.Compute,
                }
            ],  Flags = BVR.Renderer.UpdateAfterBindLayoutFlags,
            Next = &ext

        }, VkAllocator.Null);

        dscTextures = Device.AllocateDescriptorSet(dscpool, dslTextures);
        BVR.Renderer.FillSamplerSlots(dscTextures, 1, samplerPoolSize);
        name.NotNullOrEmpty();
    }

    public void Dispose() {
        ClearSamplers();
        if (!dscTextures.IsNull()){
            Device.FreeDescriptorSets(dscpool, [dscTextures]);
            // Resetting the handle makes a second Dispose skip freeing the set again.
            dscTextures = new();
        }
        dslTextures?.Dispose();
        dscpool?.Dispose();
    }

    public struct MapInfo
    {
        public int txIndex;
        public int samplerIdx;
        /// <summary>
        /// Stores the enum's integer, so LinearRepeat gives samplerIdx 1, the slot
        /// BindDefaultSamplers fills with the repeating linear sampler.
        /// </summary>
        public DefaultSamplers DefaultSampler { set => samplerIdx = (int)value; }

        public float2 blankColor;
        public float2 uvScale;
        public float2 uvOffset;

        public static MapInfo Identity => new MapInfo {
            txIndex = -1,
            DefaultSampler = DefaultSamplers.LinearRepeat,
            blankColor = new (0.5f, 1),
            uvScale = new (1, 1),
            uvOffset = new (0, 0)
        };
    }

    /// <summary>
    /// The values are the sampler array indices used by BindDefaultSamplers, so the two must stay
    /// in step.
    /// </summary>
    public enum DefaultSamplers
    {
        LinearClamped = 0,
        LinearRepeat = 1,
        LinearMirror = 2,
        PointClamped = 3,
        PointRepeat = 4,
        PointMirror = 5,
    }
    public TextureSet BindDefaultSamplers()
    {
        BindSampler(0, SamplerLinearClamped);
        BindSampler(1, SamplerLinearRepeat);
        // Mirror and repeat variants copy a preset with `with` and override all three address
        // modes.
        BindSampler(2, SamplerLinearRepeat with {
            AddressModeU = VkSamplerAddressMode.MirroredRepeat, AddressModeV = VkSamplerAddressMode.MirroredRepeat, AddressModeW = VkSamplerAddressMode.MirroredRepeat });
        BindSampler(3, SamplerPointClamped);
        BindSampler(4, SamplerPointClamped with {
            AddressModeU = VkSamplerAddressMode.Repeat, AddressModeV = VkSamplerAddressMode.Repeat, AddressModeW = VkSamplerAddressMode.Repeat
        });
        BindSampler(5, SamplerPointClamped with {
            AddressModeU = VkSamplerAddressMode.MirroredRepeat, AddressModeV = VkSamplerAddressMode.MirroredRepeat, AddressModeW = VkSamplerAddressMode.MirroredRepeat
        });
        return this;
    }


    /// <summary>
    /// The created sampler is owned by the set from here on, and it is destroyed on rebind,
    /// ClearSamplers or Dispose.
    /// </summary>
    public void BindSampler(int index, VkSamplerCreateInfo sInfo) {
        var sampler = Device.CreateSampler(ref sInfo, VkAllocator.Null);
        BindSampler(index, sampler); 
    }
    public unsafe void BindSampler(int index, VkSampler smplr)
    {
        // Rebinding an index destroys the sampler already there, so a caller must stop using a
        // sampler it bound once that index is replaced.
        if (!samplers[index].IsNull()) {
            Device.DestroySampler(samplers[index], null);
            samplers[index] = new();
        }
        samplers[index] = smplr;
        var imageInfo = new VkDescriptorImageInfo() {
            Sampler = samplers[index]
        };
        // ImageInfo points at the local imageInfo, which is valid for the duration of this call.
        Device.UpdateDescriptorSets([new VkWriteDescriptorSet() {
            DstSet = dscTextures,
            DstBinding = 1,
            DstArrayElement = index,
            DescriptorType = VkDescriptorType.Sampler,
            DescriptorCount = 1,
            ImageInfo = MemUtil.SPtr(new Span<VkDescriptorImageInfo>(ref imageInfo))
        }], null);
    }
    public unsafe void BindTexture(int mapIndex, VkImageView txView, VkImageLayout vkImgLayout = VkImageLayout.ShaderReadOnlyOptimal) {
        // The slot is marked taken even when the caller picks the index, so BindTextureAtNextSlot
        // will skip it; an index outside the pool throws here.
        slotsAvailability[mapIndex] = true;
        var imageInfo = new VkDescriptorImageInfo() {
            ImageView = txView,
            ImageLayout = vkImgLayout
        };
        Device.UpdateDescriptorSets([new VkWriteDescriptorSet() {
            DstSet = dscTextures,
            DstBinding = 0,
            DstArrayElement = mapIndex,
            DescriptorType = VkDescriptorType.SampledImage,
            DescriptorCount = 1,
            ImageInfo = MemUtil.SPtr(new Span<VkDescriptorImageInfo>(ref imageInfo))
        }], null);
    }
    public int BindTextureAtNextSlot(VkImageView imgView, VkImageLayout vkImgLayout = VkImageLayout.ShaderReadOnlyOptimal)
    {
        // The lock makes scanning and marking a single step for concurrent callers of this method.
        lock(slotsAvailability)
        {
            for (int i = 0; i < slotsAvailability.Length; i++) {
                if (!slotsAvailability[i])
                {
                    BindTexture(i, imgView, vkImgLayout);
                    return i;
                }
            }
        }
        throw new InvalidOperationException("No available texture slots in this TextureSet.");
    }

    public void FreeSlot(int textureHandle) {
        // Only clears the flag, so the descriptor keeps pointing at the old view until the slot is
        // rebound.
        slotsAvailability[textureHandle] = false;
    }

    /// <summary>
    /// Picks the lowest null index, so slots filled by BindDefaultSamplers or FillSamplerSlots are
    /// skipped.
    /// </summary>
    public int BindSamplerAtNextSlot(VkSampler vkSampler) {

        for (int i = 0; i < samplers.Length; i++) {
            if (samplers[i].IsNull()) {
                BindSampler(i, vkSampler);
                return i;
            }
        }
        throw new InvalidOperationException("No available sampler slots in this TextureSet.");
    }
    public void FreeSamplerSlot(int samplerHandle) {
        // Clears the entry without destroying the sampler, so ClearSamplers will no longer destroy
        // it and the descriptor entry is left unchanged.
        samplers[samplerHandle] = new();
    }

    public void ClearSamplers() {
        if (samplers != null)
            for (int i = samplers.Length - 1; i >= 0; i--) {
                // Only live samplers are destroyed, and each entry is reset so a later call or
                // Dispose cannot destroy it twice.
                if (!samplers[i].IsNull()) {
                    Device.DestroySampler(samplers[i], null);
                    samplers[i] = new();
                }
            }
    }


    /// <summary>
    /// Exposes the layout and the set to rendering code through IDscSet without adding public
    /// members.
    /// </summary>
    DescriptorSetLayoutEx Rendering.IDscSet.Dsl => dslTextures;
    VkDescriptorSet Rendering.IDscSet.Ds => dscTextures;
}
