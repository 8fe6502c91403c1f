/*
 * Abstract base for a render pipeline: it holds the pipeline, its layout, a descriptor pool and a
 * model-data set layout, and Rebuild calls Clear, then Build.
 */
using Ellatix.VulkanApi.Abstractions;
using static Valdetor.BVR;

namespace Valdetor.Rendering.Std;

public abstract class StdPipeline : IDisposable
{
    public VkPipeline Pipeline;
    public VkPipelineLayout PipelineLayout;

    public DescriptorPoolEx dscPool;
    public DescriptorSetLayoutEx dslModelData;

    /// <summary>
    /// Read from BVR on every access, not stored per pipeline.
    /// </summary>
    public DeviceEx Device => BVR.Device;

    protected ShaderStages shaderstages;

    public abstract void Build();
    public virtual void Rebuild()
    {
        Clear();
        Build();
    }
    public abstract void Clear();


    public abstract void Dispose();
}
