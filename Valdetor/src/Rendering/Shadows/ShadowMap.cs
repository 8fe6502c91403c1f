/*
 * Pairs a shadow depth target with host-visible uniform buffers, one per slot, each mapped for the
 * object's lifetime and bound to its own descriptor set. Write only stores the data on the CPU
 * side. UploadUBO copies that data into one slot's mapped buffer and makes that slot current, so
 * dsShadowData and the IDscSet view return the matching set. Resize replaces only the depth
 * target, and the buffers and descriptor sets are kept as they are.
 */
using Ellatix;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor.Rendering.Shadows;

public class ShadowMap : IDisposable, IDscSet
{
	public readonly string Name;
	public int Size {get; private set;}
	public ShadowDepthTarget depthTarget {get; private set;}
	public BufferEx[] ubos;
	public MappedMemory[] uboMaps;
	public VkDescriptorSet[] uboDscSets;
	readonly DescriptorSetLayoutEx casterLayout;
	public SunShadowData data;
	private readonly VkRenderPass _pass;
	private int uboSlot;
	/// <summary>
	/// Before any UploadUBO call, this returns slot 0's set, because uboSlot starts at zero.
	/// </summary>
	public VkDescriptorSet dsShadowData => uboDscSets[uboSlot];

	DescriptorSetLayoutEx IDscSet.Dsl => casterLayout;

	VkDescriptorSet IDscSet.Ds => dsShadowData;

	public unsafe ShadowMap(string inName, int inSize, VkRenderPass inPass, DescriptorPoolEx inPool, DescriptorSetLayoutEx inLayout, int inSlotCount)
	{
		Name = inName;
		Size = inSize;
		_pass = inPass;
		casterLayout = inLayout;
		depthTarget = new ShadowDepthTarget(inName, inSize, inPass, VkFormat.D32Sfloat);
		
		ubos = new BufferEx[inSlotCount];
		uboMaps = new MappedMemory[inSlotCount];
		uboDscSets = new VkDescriptorSet[inSlotCount];
		for (int i = 0; i < inSlotCount; i++)
		{
			// HostCoherent memory means writes through the mapping need no explicit flush.
			ubos[i] = BVR.Device.CreateBuffer(new BufferEx.CreateInfo 
			{ 
				Name = $"{inName}.ShadowDataUBO[{i}]",
				BufferSize = ByteSize.Of<SunShadowData>(), 
				BufferUsage = VkBufferUsageFlags.UniformBuffer, 
				AllocRequiredProperties = VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent
			});
			uboMaps[i] = ubos[i].Map();
			uboDscSets[i] = BVR.Device.AllocateDescriptorSet(inPool, inLayout);
			VkWriteDescriptorSet writesDsScene = new ()
			{
				DescriptorType = VkDescriptorType.UniformBuffer,
				DstSet = uboDscSets[i],
				DstBinding = 0,
				DescriptorCount = 1,
			};
			VkDescriptorBufferInfo inF1bufferInfo = new VkDescriptorBufferInfo
			{
				Buffer = ubos[i].VkBuffer,
				Offset = ByteSize.Zero,
				Range = ByteSize.Of<SunShadowData>(),
			};
			// Points the write at the single buffer info on the stack, which UpdateDescriptorSets
			// consumes in the same iteration.
			writesDsScene.BufferInfo = MemUtil.SPtr(new Span<VkDescriptorBufferInfo>(ref inF1bufferInfo));
			
			BVR.Device.UpdateDescriptorSets([writesDsScene]);
		}
	}

	public void Write(in SunShadowData inData) => data = inData;

	public void UploadUBO(int inSlot)
	{
		uboSlot = inSlot;
		// Assigning through the mapped reference writes the whole struct straight into that slot's
		// buffer.
		uboMaps[inSlot].As<SunShadowData>() = data;
	}

	public void Resize(int newSize)
	{
		// Equal sizes return early, so the existing image, view and framebuffer are kept.
		if (newSize == Size)
			return;
		
		depthTarget.Dispose();
		depthTarget = new ShadowDepthTarget(Name, newSize, _pass);
		Size = newSize;
	}

	public void Dispose()
	{
		for (int i = 0; i < ubos.Length; i++)
		{
			uboMaps[i].Unmap();
			ubos[i].Dispose();
		}
		depthTarget.Dispose();
	}
}
