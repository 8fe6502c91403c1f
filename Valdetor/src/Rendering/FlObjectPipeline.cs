/*
 * Provides a base for a Vulkan pipeline that gives each registered object its own uniform buffer
 * and descriptor set, kept in the objects dictionary. Add creates the buffer and allocates a set
 * from dscPool with dslObjData, so both must be assigned before the first Add. It then points
 * binding 0 at the buffer, stores the pair and calls Update, which subclasses override to push
 * parameters because the base version does nothing. Sync calls Update again for enabled objects
 * whose fUpdated counter, raised by Bump, is newer than the frame recorded at the last write.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering.GBuffer;

namespace Valdetor.Rendering;

public abstract class FlObjectPipeline<TFlobj, TobjPars>(DeviceEx device) 
    where TFlobj : class, ImRenderableInFlObjPipeline
    where TobjPars : unmanaged
{
    public VkPipeline          pipeline;
    public VkPipelineLayout    pipelineLayout;
    public DescriptorPoolEx    dscPool;
    public DescriptorSetLayoutEx dslObjData;

    protected ShaderStages     shaderstages;

    public readonly DeviceEx   Device = device;

    public Dictionary<TFlobj, ObjectUBO<TobjPars>> objects = new Dictionary<TFlobj, ObjectUBO<TobjPars>>();
    
    /// <summary>
    /// Stored by value in the dictionary, so WriteParams changes only the copy it is called on; the
    /// dictionary entry keeps its old mPars and fLastUpdate unless that copy is stored back.
    /// </summary>
    public struct ObjectUBO<T> where T : unmanaged {
        public ulong          fLastUpdate;
        public T              mPars;
        public BufferEx       uniformBuffer;
        public VkDescriptorSet dsUbo;

        public unsafe void WriteParams(T pars, ulong fUpdate) {
            if (uniformBuffer.IsNull()) throw new InvalidOperationException("UBO is not initialized.");
            // The whole T is copied into the mapped memory; because the buffer is host-coherent,
            // no explicit flush is needed.
            using var map = uniformBuffer.Map();
            map.As<T>() = pars;
            mPars = pars;
            fLastUpdate = fUpdate;
        }
    }

    public unsafe void Add(TFlobj obj, TobjPars pars){
        ObjectUBO<TobjPars> ubo = new ObjectUBO<TobjPars>();
        // Host-visible and host-coherent memory is required so WriteParams can map the buffer;
        // device-local memory is only preferred.
        ubo.uniformBuffer = Device.CreateBuffer(new() {
            Name = obj.name + "_pars",
            BufferSize = ByteSize.Of<TobjPars>(),
            BufferUsage = VkBufferUsageFlags.UniformBuffer,
            AllocPreferredProperties = VkMemoryPropertyFlags.DeviceLocal,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
        });
        ubo.dsUbo = Device.AllocateDescriptorSet(dscPool, dslObjData);
        
        // The buffer info lives on the stack, so its pointer is valid only until this method
        // returns; UpdateDescriptorSets consumes it before then.
        VkWriteDescriptorSet wds_ubo_obj = new() {
            DescriptorType = VkDescriptorType.UniformBuffer,
            DstSet = ubo.dsUbo,
            DstBinding = 0,
            BufferInfo = stackalloc[]{
                new VkDescriptorBufferInfo() {
                    Buffer = ubo.uniformBuffer.VkBuffer,
                    Range = ubo.uniformBuffer.BufferSize,
                    Offset = ByteSize.Zero
                }
            }.AsPointer(),
            DescriptorCount = 1
        };
        Device.UpdateDescriptorSets(stackalloc VkWriteDescriptorSet[]{
            wds_ubo_obj
        }, ReadOnlySpan<VkCopyDescriptorSet>.Empty);
        
        // Adding an object that is already present throws here, after its buffer and set have been
        // created.
        objects.Add(obj, ubo);

        Update(obj, pars);
    }
    
    public virtual void Update(TFlobj obj, TobjPars pars){
    }
    
    public virtual void Remove(TFlobj obj){
        // Null or unregistered objects are ignored.
        if(obj is null || !objects.ContainsKey(obj)) return;
        var ubo = objects[obj];
        Device.FreeDescriptorSets(dscPool, [ubo.dsUbo]);
        ubo.uniformBuffer.Dispose();
        objects.Remove(obj);
    }
    
    public virtual void ClearObjects(){
        // The keys are copied first because Remove changes the dictionary during the loop.
        foreach (var obj in objects.Keys.ToList()) {
            Remove(obj);
        }
        objects.Clear();
    }

    public abstract void Build(VkRenderPass renderPass, VkViewport viewport);
    public abstract void Clear();
    public abstract void Dispose();

    // for checking fUpdate on Objects list
    public virtual void Sync(){
        foreach (var (obj, ubo) in objects) {
            // An fUpdated of 0 means never bumped. Update receives the last stored parameters, not
            // new ones.
            if (obj is { enable: true, fUpdated: > 0 } && obj.fUpdated > ubo.fLastUpdate) {
                Update(obj, ubo.mPars);
            }
        }
    }

    public virtual void OnImGui(){
    }
}

public interface ImRenderableInFlObjPipeline {
    public string name { get; set; }
    public bool enable { get; set; }
    public ulong fUpdated { get; protected set; }

    /// <summary>
    /// Bumps the update counter for this obj
    /// </summary>
    public void Bump() {
        fUpdated = Mathflow.LBound(BVR.frameCount, 1ul);
    }
}
