/*
 * Holds one readback request for the screen region p0 to p1 and its result. SetFenced marks it in
 * flight, Resolve stores the Output and calls onOutput, and Reset clears both.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Valdetor.UI;

namespace Valdetor.Rendering.GBuffer;

public class GBQuery{
	public struct Output
	{
		public float4 idHl;
		public float4 point;
		public float4 normal;
		public float4 depth;
		public int GetElementId()
		{
			// An all-zero id means no element, so 0 is returned instead of a hash.
			if (idHl.XYZ == float3.Zero)
				return 0;
			return idHl.XYZ.GetHashCode();
		}

		public double4? GetHitPoint(){
			float d = depth.X;
			// Depth below 1e-6 counts as no hit.
			if (d < 1e-6f)
				return null;
			var c = View.GetCameraState();
			return c.ScreenToWorld(point.XY, d);
		}

		private const float DEPTH_SCALE = 10.0f;
		public static float DecodeDepth(float4 enc){
			return (1.0f - enc.B + (1.0f - enc.R) * 256.0f + (1.0f - enc.G) * 65536.0f + (1.0f - enc.A) * 16777216.0f) / DEPTH_SCALE;
		}
	}

	public float2 p0;
	public float2 p1;

	public Action<Output> onOutput;

	public bool IsFenced => fence.HasValue;
	public VkFence? fence{ get; private set; }
	public bool IsDone => output.HasValue;
	public Output? output{ get; private set; }


	public static float3 GetGBufferId(object obj){
		return GetGBufferId((ulong)obj.GetHashCode());
	}
	public static float3 GetGBufferId(ulong hash){
		// Folds the high 32 bits into the low ones and keeps 24 bits, one byte per channel:
		// 0x123456 gives 0x12, 0x34 and 0x56, each divided by 255.
		hash = (hash >> 32 ^ hash) & (16 * 16 * 16 * 16 * 16 * 16 - 1);
		return new float3(
			(uint)(hash >> 16 & 0xff) / 255f,
			(uint)(hash >> 8 & 0xff) / 255f,
			(uint)(hash & 0xff) / 255f
		);
	}

	public static float4 GetPackedGBufferIdHl(float3 gbid, int state){
		// State goes in the high nibble and the low nibble is 0xf: state 2 gives (2<<4)|0xf = 47,
		// stored in W as 47/255.
		int packedHl = ((state & 0xf) << 4) | 0xf;
		return new float4(gbid.XYZ, packedHl / 255f);
	}


	public void SetFenced(VkFence fence){
		output = null;
		this.fence = fence;
	}
	public void Resolve(Output o){
		output = o;
		onOutput?.Invoke(o);
		fence = null;
	}
	public void Reset(){
		output = null;
		fence = null;
	}

	public async Task WaitAsync(){
		// Polls with no timeout until Resolve has run.
		while (!IsDone){
			await Task.Yield();
		}
		BVR.Device.WaitIdle();
	}
}
