/*
 * Holds a Vulkan render pass handle, its clear values and its sample count, which defaults to one
 * sample.
 */
using Ellatix.Collections;
using Ellatix.VulkanApi;

namespace KSA
{
    public class RenderPassState
    {
        public VkRenderPass Pass;
        public NativeList<VkClearValue> ClearValues;
        public VkSampleCountFlags SampleCount = VkSampleCountFlags.Count1;

        public RenderPassState()
        {
        }
    }
}
