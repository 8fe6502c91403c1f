/*
 * Owns a Vulkan descriptor set layout handle together with a per-type count of the descriptors its
 * bindings declare. The CreateInfo ref struct holds the bindings as a span and converts to and
 * from the native create-info structure. The internal constructor creates the handle from it and
 * then tallies the descriptor counts, and Dispose destroys the handle with the allocator that
 * created it. Instances are made through the CreateDescriptorSetLayout extension on Device.
 */
using System;
using System.Collections.Generic;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;

namespace Ellatix.VulkanApi.Abstractions
{
    public class DescriptorSetLayoutEx : VulkanHandleWrapper<VkDescriptorSetLayout, VkEmptyTable>, IVulkanHandle, Ellatix.INullable, IDisposable, IDescriptorSetLayoutWrapper
    {
        private readonly VkAllocator _allocator;
        private VkEmptyTable _pInvoke;

        public ref VkEmptyTable PInvoke => ref _pInvoke;

        VkDescriptorSetLayout Ellatix.VulkanApi.Abstractions.IDescriptorSetLayoutWrapper.DescriptorSetLayout => this.Handle;

        public Device Device { get; }

        /// <summary>
        /// Sum of DescriptorCount for each descriptor type across all bindings; filled once in the
        /// constructor.
        /// </summary>
        public System.Collections.Generic.Dictionary<VkDescriptorType, int> Descriptors { get; } = [];

        public VkDescriptorSetLayout Handle { get; init; }

        public bool IsNull() => Handle.IsNull();

        public VkObjectType VkObjectType => Handle.VkObjectType;

        public nint VkHandle => Handle.VkHandle;

        public static implicit operator VkDescriptorSetLayout(DescriptorSetLayoutEx descriptorSetLayout) => descriptorSetLayout.Handle;

        public ref struct CreateInfo
        {
            public unsafe void* Next;
            public VkDescriptorSetLayoutCreateFlags Flags;
            public System.Span<VkDescriptorSetLayoutBinding> Bindings;

            public VkDescriptorSetLayoutCreateInfo DescriptorSetLayoutCreateInfo
            {
                get
                {
                    unsafe
                    {
                        // BindingCount and the Bindings pointer both come from the span, so the
                        // native struct points at the span's elements and is only meaningful while
                        // they exist.
                        return new VkDescriptorSetLayoutCreateInfo {
                            Next = Next,
                            Flags = Flags,
                            BindingCount = Bindings.Length,
                            Bindings = Bindings.AsPointer()
                        };
                    }
                }
                set
                {
                    unsafe
                    {
                        Next = value.Next;
                        Flags = value.Flags;
                        // Wraps the native array as a span without copying, so this CreateInfo
                        // then shares that array's memory.
                        Bindings = new Span<VkDescriptorSetLayoutBinding>(value.Bindings, value.BindingCount);
                    }
                }
            }
        }

        internal unsafe DescriptorSetLayoutEx(Device device, DescriptorSetLayoutEx.CreateInfo createInfo, VkAllocator allocator)
        {
            Device = device;
            Handle = device.CreateDescriptorSetLayout(createInfo.DescriptorSetLayoutCreateInfo, allocator);
            _allocator = allocator;

            // Duplicate types are summed: two UniformBuffer bindings with counts 2 and 3 give
            // Descriptors[UniformBuffer] = 5.
            foreach (var binding in createInfo.Bindings)
            {
                if (Descriptors.ContainsKey(binding.DescriptorType))
                {
                    Descriptors[binding.DescriptorType] += binding.DescriptorCount;
                }
                else
                {
                    Descriptors[binding.DescriptorType] = binding.DescriptorCount;
                }
            }
        }

        public void Dispose()
        {
            // Passes the creation allocator again, since Vulkan requires a compatible allocator
            // when destroying.
            Device.DestroyDescriptorSetLayout(Handle, _allocator);
        }
    }

    public static class DescriptorSetLayoutExExtensions
    {
        public static Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx CreateDescriptorSetLayout(this Device device, Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx.CreateInfo createInfo, VkAllocator allocator = null)
        {
            return new Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx(device, createInfo, allocator);
        }
    }
}
