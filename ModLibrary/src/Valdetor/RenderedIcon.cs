/*
 * Holds the GPU image view, ImGui texture reference, bindless handle (-1 until set) and size of
 * one rendered icon.
 */
using Ellatix.ImGuiApi;
using Ellatix.VulkanApi;

namespace ModLibrary.Valdetor
{
    public class RenderedIcon
    {
        public VkImageView ImageView = default;
        public ImTextureRef ImguiTextureRef = default;
        public int BindlessHandle = -1;
        public int Size = default;
    }
}
