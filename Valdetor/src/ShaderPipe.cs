/*
 * Holds a shader's sources and stages together with its Vulkan pipeline layout and pipeline
 * handles.
 */
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering.Std;

namespace Valdetor;

public class ShaderPipe
{
    public ShaderSource sourceFiles;
    public ShaderStages shaderStages;
    public VkPipelineLayout PipelineLayout;
    public VkPipeline Pipeline;

}
