/*
 * Runs GBQuery readbacks as one single-workgroup compute dispatch per query against the caller's
 * texture descriptor set. Each registered query owns a host-visible storage buffer and a
 * descriptor set from a shared pool. DispatchQueries records dispatches for idle queries and
 * attaches the caller's fence. UpdatePendingQueries later polls that fence and, once it reports
 * Success, copies the buffer into the query through Resolve. Build must run before dispatching,
 * since it creates the pipeline.
 */
using Ellatix.CppInterop;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.UI;
using static Ellatix.VulkanApi.Abstractions.Presets;

namespace Valdetor.Rendering.GBuffer;

public class GBQueryPipes : IDisposable{
	private readonly DeviceEx Device;


	VkShaderModule shader;
	VkPipelineLayout pipelineLayout;
	VkPipeline pipeline;

	/// <summary>
	/// Limits both the sets and the storage-buffer descriptors in the pool, so more concurrent
	/// queries than this exceed it.
	/// </summary>
	private const int nMaxQueries = 16;
	DescriptorPoolEx queryDscpool;
	DescriptorSetLayoutEx dslOutput;
	Dictionary<GBQuery, QueryData> queries;

	VkExtent2D frameExtent;

	public struct QueryData{
		public BufferEx bxOutput;
		public VkDescriptorSet dsOutput;

		public VkFence fence;
	}

	public GBQueryPipes(DeviceEx device, DescriptorSetLayoutEx dslTextures){
		Device = device;

		queries = new Dictionary<GBQuery, QueryData>();

		// FreeDescriptorSetBit is required because RemoveQuery returns individual sets to the
		// pool.
		queryDscpool = Device.CreateDescriptorPool(new DescriptorPoolEx.CreateInfo{
			MaxSets = nMaxQueries,
			PoolSizes = [
				new VkDescriptorPoolSize{
					Type = VkDescriptorType.StorageBuffer,
					DescriptorCount = nMaxQueries
				}
			],
			Flags = VkDescriptorPoolCreateFlags.FreeDescriptorSetBit
		});

		dslOutput = Device.CreateDescriptorSetLayout(new DescriptorSetLayoutEx.CreateInfo{
			Bindings = [
				new VkDescriptorSetLayoutBinding{
					Binding = 0,
					DescriptorType = VkDescriptorType.StorageBuffer,
					StageFlags = VkShaderStageFlags.ComputeBit,
					DescriptorCount = 1
				}
			]
		});

		// Two float2 values carry the region corners uv0 and uv1 in frame pixels.
		VkPushConstantRange pcr = new VkPushConstantRange{
			StageFlags = VkShaderStageFlags.ComputeBit,
			Offset = ByteSize.Zero,
			Size = ByteSize.Of<float2>() * 2
		};
		// Set 0 is the caller's texture layout and set 1 the per-query output buffer, matching the
		// set indices bound in DispatchQueries.
		pipelineLayout = Device.CreatePipelineLayout([
			dslTextures, dslOutput
		], [pcr]);
	}

	/// <summary>
	/// The extent is stored so Rebuild can reuse it, while the pipeline layout from the constructor
	/// survives rebuilds.
	/// </summary>
	public unsafe void Build(VkExtent2D frameExtent){
		this.frameExtent = frameExtent;

		shader = ShaderModuleUtils.FromFile(Device, "Content/Shaders/gbuffer/gbquery.comp");
		pipeline = Device.CreateComputePipeline(default, new VkComputePipelineCreateInfo{
			Layout = pipelineLayout,
			Stage = new VkPipelineShaderStageCreateInfo{
				Name = Entrypoint.Main,
				Stage = VkShaderStageFlags.ComputeBit,
				Module = shader
			}
		});
	}

	public void Clear(){
		if (pipeline.IsNotNull()){
			Device.DestroyPipeline(pipeline);
			Device.DestroyShaderModule(shader);
			pipeline = default;
		}

		// Iterates over a copy because RemoveQuery removes entries from the dictionary.
		foreach (GBQuery q in queries.Keys.ToArray()){
			RemoveQuery(q);
		}

		queries.Clear();
	}

	public void Dispose(){
		Clear();

		// With queries null, later RemoveQuery calls, such as pending AddQueryAndForget handlers,
		// return early.
		queries = null;

		Device.DestroyPipelineLayout(pipelineLayout);

		dslOutput?.Dispose();
		queryDscpool?.Dispose();
	}

	public void Rebuild(){
		Clear();
		Build(frameExtent);
	}

	/// <summary>
	/// Query will be removed once resolved
	/// </summary>
	public void AddQueryAndForget(GBQuery q){
		// Yielding moves removal out of the Resolve call, which runs inside UpdatePendingQueries'
		// loop over the dictionary. Waiting for idle comes before the buffer is freed.
		q.onOutput += async o => {
			await Task.Yield();
			Device.WaitIdle();
			RemoveQuery(q);
		};
		AddQuery(q);
	}

	public unsafe void AddQuery(GBQuery q){
		// Adding the same query twice keeps its existing buffer and set.
		if (queries.ContainsKey(q)){
			return;
		}

		QueryData qd = new QueryData();

		// Sized to exactly one Output, four float4 values, so mapping the buffer yields the
		// shader's result.
		qd.bxOutput = Device.CreateHostVisibleUavBuffer("MetapassQueryOutput", ByteSize.Of<GBQuery.Output>());

		qd.dsOutput = Device.AllocateDescriptorSet(queryDscpool, dslOutput);

		Device.UpdateDescriptorSets([
			new VkWriteDescriptorSet{
				DescriptorType = VkDescriptorType.StorageBuffer,
				DstSet = qd.dsOutput,
				DstBinding = 0,
				DstArrayElement = 0,
				DescriptorCount = 1,
				BufferInfo = new VkDescriptorBufferInfo{
					Buffer = qd.bxOutput.VkBuffer,
					Range = qd.bxOutput.BufferSize
				}.SPtr()
			}
		]);

		queries.Add(q, qd);
	}

	public void RemoveQuery(GBQuery q){
		if (queries == null || !queries.ContainsKey(q)){
			return;
		}

		QueryData qd = queries[q];

		Device.FreeDescriptorSet(queryDscpool, qd.dsOutput);
		qd.bxOutput.Dispose();

		queries.Remove(q);
	}

	public bool UpdatePendingQueries(){
		int nResolved = 0;

		// A query is read only when it is fenced, not yet done, and its fence reports Success. Any
		// other status leaves it for a later call.
		foreach ((GBQuery q, QueryData qd) in queries){
			if (!q.IsFenced)
				continue;

			if (q.IsDone)
				continue;

			if (Device.GetFenceStatus(q.fence.Value) != VkResult.Success){
				continue;
			}

			using (MappedMemory mem = qd.bxOutput.Map()){
				GBQuery.Output o = mem.As<GBQuery.Output>();
				q.Resolve(o);
			}
			nResolved++;
		}

		return nResolved > 0;
	}

	public void DispatchQueries(CommandBuffer cmd, VkDescriptorSet dsTextures, VkFence fence){
		if (queries == null || queries.Count == 0){
			return;
		}

		cmd.BindPipeline(VkPipelineBindPoint.Compute, pipeline);

		cmd.BindDescriptorSets(VkPipelineBindPoint.Compute, pipelineLayout, 0, [dsTextures]);

		// Only idle queries are dispatched, while fenced or done ones wait for resolution or
		// Reset.
		foreach ((GBQuery q, QueryData qd) in queries){
			if (q.IsFenced || q.IsDone){
				continue;
			}

			// Scales window coordinates to frame pixels: x = 400 in an 800-wide window with a
			// 1600-wide frame gives 800.
			var uv0 = new float2(q.p0.X / BVR.MainWindowExtent.Width * frameExtent.Width, q.p0.Y / BVR.MainWindowExtent.Height * frameExtent.Height);
			var uv1 = new float2(q.p1.X / BVR.MainWindowExtent.Width * frameExtent.Width, q.p1.Y / BVR.MainWindowExtent.Height * frameExtent.Height);

			cmd.BindDescriptorSets(VkPipelineBindPoint.Compute, pipelineLayout, 1, [qd.dsOutput]);
			cmd.PushConstants(pipelineLayout, VkShaderStageFlags.ComputeBit, ByteSize.Zero, [uv0, uv1]);
			cmd.Dispatch(1, 1, 1);

			// Every query recorded in this call shares the caller's fence, so all of them become
			// ready to resolve when that submission completes.
			q.SetFenced(fence);
		}
	}

	public void OnImGui(){
		ImGui.LabelText("Queries"u8, queries.Count.ToString());

	}
}
