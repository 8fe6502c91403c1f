namespace Ellatix.VulkanApi.Abstractions;

public partial class DescriptorPoolEx
{
    private VkEmptyTable _pInvoke;

    /// <summary>
    /// A descriptor pool has no entry points of its own; the device's table is used.
    /// </summary>
    public ref VkEmptyTable PInvoke => ref _pInvoke;

    /// <summary>
    /// Allocates one set per layout into outDescriptorSets, after reserving the layouts' descriptors
    /// in the pool.
    /// </summary>
    internal unsafe void AllocateDescriptorSets(Span<DescriptorSetLayoutEx> layouts, Span<VkDescriptorSet> outDescriptorSets)
    {
        TryAllocateFromLayouts(layouts);

        Span<VkDescriptorSetLayout> setLayouts = stackalloc VkDescriptorSetLayout[layouts.Length];
        for (var i = 0; i < layouts.Length; i++)
            setLayouts[i] = layouts[i].Handle;

        fixed (VkDescriptorSetLayout* pSetLayouts = setLayouts)
        {
            Device.AllocateDescriptorSets(new()
            {
                DescriptorPool = Handle,
                DescriptorSetCount = layouts.Length,
                SetLayouts = pSetLayouts,
            }, outDescriptorSets[..layouts.Length]);
        }

        for (var i = 0; i < layouts.Length; i++)
            MappedDescriptorSets.Add(outDescriptorSets[i], layouts[i]);
    }

    /// <summary>
    /// Allocates outDescriptorSets.Length sets, all of the given layout.
    /// </summary>
    internal void AllocateDescriptorSets(DescriptorSetLayoutEx layout, Span<VkDescriptorSet> outDescriptorSets)
    {
        var layouts = new DescriptorSetLayoutEx[outDescriptorSets.Length];
        Array.Fill(layouts, layout);
        AllocateDescriptorSets(layouts, outDescriptorSets);
    }
}
