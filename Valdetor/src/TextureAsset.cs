/*
 * Holds one texture's pixel data in CPU memory, taken from the texture loader (file or memory) or
 * from a GPU readback, together with its extent, format, level and layer counts. A load call fills
 * the fields. UploadImage then copies the bytes through a staging pool into a device-local sampled
 * image, and Sample2D_RGBA reads texels on the CPU. Dispose releases the loader's texture or the
 * asset's own native block and resets every field; UploadAndForget calls it right after uploading.
 */
using Ellatix;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using Ellatix.TextureApi;
using Ellatix.TextureApi.Gli;
using Ellatix.TextureApi.Stb;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using DeviceEx = Ellatix.VulkanApi.Abstractions.DeviceEx;

namespace Valdetor;

public class TextureAsset : IDisposable
{
	/// <summary>
	/// Also the debug name of the uploaded image; Dispose does nothing at all while it is null or
	/// empty.
	/// </summary>
	public readonly string name;

	/// <summary>
	/// Start of the pixel bytes: inside the loader's texture data after a load, or a block
	/// allocated by SetReadback.
	/// </summary>
	public Ellatix.Pointers.Ptr Pointer;
	/// <summary>
	/// Byte length of all levels and layers together.
	/// </summary>
	public int Size;

	public VkExtent3D Extent;
	public VkFormat Format;

	public int MipLevels;
	public int[] MipLevelSizes;
	public int ArrayLayers;
	public bool IsCubeMap;

	private ITexture? tx;
	// Set when Pointer is a native block of this asset's own (a readback), freed by Dispose.
	private bool ownsPointer;
	private GliTexture? gli;
	private StbTexture? stb;

	public int Width => Extent.Width;
	public int Height => Extent.Height;
	public int Depth => Extent.Depth;

	public bool IsValid => Pointer.IsNotNull();

	/// <summary>
	/// The span is only valid until Dispose frees or unloads the memory behind Pointer.
	/// </summary>
	public unsafe Span<byte> Data() => new Span<byte>(Pointer, Size);

	public TextureAsset(string name)
	{
		this.name = name;
	}

	/// <summary>
	/// Loads through TextureLoader, then ReadLoaded takes extent, format, levels and layers from
	/// the loaded texture.
	/// </summary>
	public unsafe TextureAsset LoadFromFile(string filepath, VkFormat format = VkFormat.Undefined)
	{
		tx = TextureLoader.LoadFromFile(filepath);
		return ReadLoaded();
	}

	/// <summary>
	/// Decodes size bytes at data; ext (".png", ".jpg", ...) picks the decoder.
	/// </summary>
	public unsafe TextureAsset LoadFromMemory(Ptr data, int size, string ext)
	{
		// GetFormatType maps the extension to the decoder type used for the bytes.
		tx = TextureLoader.LoadFromMemory(new ReadOnlySpan<byte>(data, size), TextureLoader.GetFormatType(ext));
		return ReadLoaded();
	}

	/// <summary>
	/// Takes a copy of pixel data read back from the GPU: one mip level, layers packed one after the
	/// other.
	/// </summary>
	internal unsafe TextureAsset SetReadback(ReadOnlySpan<byte> data, VkExtent3D extent, VkFormat format, int arrayLayers)
	{
		// Releases whatever was held before, so a previous loader texture or owned block is let go
		// before the fields are overwritten.
		Dispose();
		Pointer = (Ptr)System.Runtime.InteropServices.NativeMemory.Alloc((nuint)data.Length);
		ownsPointer = true;
		data.CopyTo(new Span<byte>(Pointer, data.Length));
		Size = data.Length;
		Extent = extent;
		Format = format;
		MipLevels = 1;
		// A single level whose recorded size is the whole block, all layers included.
		MipLevelSizes = [data.Length];
		ArrayLayers = arrayLayers;
		return this;
	}

	private unsafe TextureAsset ReadLoaded()
	{
		// Each typed field is set only when the loaded texture is of that type, otherwise null.
		gli = tx as GliTexture;
		stb = tx as StbTexture;

		Pointer   = (Ptr)tx.Data.AsPointer();
		Size      = tx.Data.Length;

		var ext = tx.Extent;
		Extent = new VkExtent3D(ext.X, ext.Y, ext.Z);

		MipLevels   = tx.LevelCount;
		// Bytes of one layer's image at each level; the upload steps its buffer offset by these.
		MipLevelSizes = new int[MipLevels];
		for (int mip = 0; mip < MipLevels; mip++)
			MipLevelSizes[mip] = (int)tx.GetImageRange(mip, 0).Size;
		ArrayLayers = tx.LayerCount;
		IsCubeMap   = tx.IsCubemap;

		Format    = tx.Format;

		return this;
	}

	/// <summary>
	/// For the 8-bit formats one channel is one byte, so the channel count is the byte count:
	/// Bgr8Unorm gives 3. Rgba32Sfloat is four 4-byte floats, 16 bytes.
	/// </summary>
	private static int BytesPerTexel(VkFormat fmt) => fmt switch
	{
		VkFormat.R8Unorm or
		VkFormat.Rg8Unorm or
		VkFormat.Rgb8Unorm or VkFormat.Bgr8Unorm or
		VkFormat.Rgba8Unorm or VkFormat.Bgra8Unorm
			=> ChannelsForFormat(fmt),

		VkFormat.Rgba32Sfloat
			=> 16,

		_ => throw new NotSupportedException($"Don’t know size for {fmt}")
	};

	/// <summary>
	/// Any other format gives 0 channels.
	/// </summary>
	private static int ChannelsForFormat(VkFormat fmt) => fmt switch
	{
		VkFormat.R8Unorm => 1,
		VkFormat.Rg8Unorm => 2,
		VkFormat.Rgb8Unorm or VkFormat.Bgr8Unorm => 3,
		VkFormat.Rgba8Unorm or VkFormat.Bgra8Unorm => 4,

		_ => 0
	};

	/// <summary>
	/// Creates a device-local 2D image matching the asset. On the pool's next command buffer it
	/// records Undefined → TransferDst, the buffer-to-image copy and TransferDst → ShaderReadOnly.
	/// It then submits and blocks until the work finishes, so the returned image can be sampled at
	/// once.
	/// </summary>
	public TextureImg UploadImage(StagingPool stagingPool)
	{
		var img = new TextureImg(name);

		img.Image = BVR.Device.CreateImage(
			new ImageEx.CreateInfo
			{
				Name                  = name,

				ImageType             = VkImageType.Type2D,
				ImageFormat           = Format,
				ImageExtent           = Extent,
				ImageMipLevels        = MipLevels,
				ImageArrayLayers      = ArrayLayers,
				ImageSamples          = VkSampleCountFlags.Count1Bit,
				ImageTiling           = VkImageTiling.Optimal,
				ImageUsage            = VkImageUsageFlags.TransferSrcBit | VkImageUsageFlags.TransferDstBit | VkImageUsageFlags.SampledBit,
				ImageSharingMode      = VkSharingMode.Exclusive,

				AllocRequiredProperties = VkMemoryPropertyFlags.DeviceLocalBit,
			}
		);

		var cmdBuf = stagingPool.NextCommandBuffer();

		// The staging buffer receives all Size bytes at once; the regions below address it by
		// BufferOffset.
		var staging = stagingPool.AddStagingBuffer(Data());

		cmdBuf.Begin();

		// Old layout Undefined lets the driver drop the image's prior contents; no earlier writes
		// need waiting for, hence the empty source access mask.
		cmdBuf.PipelineBarrier(
			VkPipelineStageFlags.FragmentShaderBit, VkPipelineStageFlags.TransferBit, 0,
			null, null,
			new VkImageMemoryBarrier
			{
				SrcAccessMask = VkAccessFlags.None,
				DstAccessMask = VkAccessFlags.TransferWriteBit,

				OldLayout            = VkImageLayout.Undefined,
				NewLayout            = VkImageLayout.TransferDstOptimal,
				SrcQueueFamilyIndex = -1,
				DstQueueFamilyIndex = -1,
				Image               = img.Image.VkImage,
				SubresourceRange = new VkImageSubresourceRange
				{
					AspectMask     = VkImageAspectFlags.ColorBit,
					BaseMipLevel   = 0,
					LevelCount     = MipLevels,
					BaseArrayLayer = 0,
					LayerCount     = ArrayLayers
				}
			}
		);

		// With no recorded levels, a single region copies all layers at the full extent from
		// buffer offset 0.
		if (MipLevels == 0)
		{
			cmdBuf.CopyBufferToImage(
				staging.VkBuffer, img.Image.VkImage, VkImageLayout.TransferDstOptimal,
				new VkBufferImageCopy
				{
					ImageSubresource = new VkImageSubresourceLayers
					{
						AspectMask     = VkImageAspectFlags.ColorBit,
						MipLevel       = 0,
						BaseArrayLayer = 0,
						LayerCount     = ArrayLayers
					},
					ImageExtent = Extent
				}
			);
		}
		else
		{
			// One region per layer and level, at index face * MipLevels + mip: 6 layers with 10
			// levels give 60 regions, all on the stack.
			Span<VkBufferImageCopy> faceRegions = stackalloc VkBufferImageCopy[ArrayLayers * MipLevels];

			int layerBase = 0;

			// The offset keeps running across layers, so the buffer is read layer by layer with
			// each layer's levels back to back: layer 0 level 0, layer 0 level 1, and so on, then
			// layer 1 level 0.
			ByteSize offset = ByteSize.Zero;

			for (int face = 0; face < ArrayLayers; face++)
			{
				// Each layer starts again from the full base extent.
				var extent    = Extent;
				var mipOffset = new VkOffset3D { X = 0, Y = 0, Z = 0 };

				for (int mip = 0; mip < MipLevels; ++mip)
				{
					faceRegions[face * MipLevels + mip] = new VkBufferImageCopy
					{
						BufferOffset = offset,
						ImageSubresource = new VkImageSubresourceLayers
						{
							AspectMask = VkImageAspectFlags.ColorBit,
							MipLevel = mip,
							BaseArrayLayer = face + layerBase,
							LayerCount = 1
						},
						ImageOffset = mipOffset,
						ImageExtent = extent
					};

					// Halving is clamped at 1 per axis: 256x64x1 gives 128x32x1, then 64x16x1,
					// down through 4x1x1 and 2x1x1 to 1x1x1.
					extent.Width  = Math.Max(1, extent.Width  / 2);
					extent.Height = Math.Max(1, extent.Height / 2);
					extent.Depth  = Math.Max(1, extent.Depth  / 2);

					mipOffset.X = mipOffset.X / 2;
					mipOffset.Y = mipOffset.Y / 2;
					mipOffset.Z = mipOffset.Z / 2;

					offset += MipLevelSizes[mip];
				}
			}

			// One copy command carries every region.
			cmdBuf.CopyBufferToImage(staging.VkBuffer, img.Image.VkImage, VkImageLayout.TransferDstOptimal, faceRegions);
		}
		// Makes the transfer writes visible to fragment shader reads and leaves the image in
		// ShaderReadOnlyOptimal for sampling.
		cmdBuf.PipelineBarrier(
			VkPipelineStageFlags.TransferBit, VkPipelineStageFlags.FragmentShaderBit, 0,
			null, null,
			new VkImageMemoryBarrier
			{
				SrcAccessMask = VkAccessFlags.TransferWriteBit,
				DstAccessMask = VkAccessFlags.ShaderReadBit,

				OldLayout            = VkImageLayout.TransferDstOptimal,
				NewLayout            = VkImageLayout.ShaderReadOnlyOptimal,
				SrcQueueFamilyIndex = -1,
				DstQueueFamilyIndex = -1,

				Image = img.Image.VkImage,
				SubresourceRange = new VkImageSubresourceRange
				{
					AspectMask     = VkImageAspectFlags.ColorBit,
					BaseMipLevel   = 0,
					LevelCount     = MipLevels,
					BaseArrayLayer = 0,
					LayerCount     = ArrayLayers
				}
			}
		);

		cmdBuf.End();
		// Blocks until the submitted work completes, so the copy is done before the image is
		// returned.
		stagingPool.Submit().Wait();
		
		return img;
	}

	/// <summary>
	/// The CPU copy can go once UploadImage returns, since it waited for the copy to finish.
	/// </summary>
	public unsafe TextureImg UploadAndForget(StagingPool stgpool)
	{
		TextureImg t = UploadImage(stgpool);

		Dispose();

		return t;
	}

	/// <summary>
	/// A second call finds Pointer null and only resets the metadata fields.
	/// </summary>
	public unsafe void Dispose()
	{
		if (string.IsNullOrEmpty(name))
			return;

		if (Pointer.IsNotNull())
		{
			// Loader-owned data is unloaded through TextureLoader; a block from SetReadback is
			// freed with NativeMemory.
			if (tx != null)
				TextureLoader.Unload(tx);
			if (ownsPointer)
				System.Runtime.InteropServices.NativeMemory.Free(Pointer);

			ownsPointer = false;

			tx  = null;
			gli = null;
			stb = null;
			Pointer = null;
		}

		Size        = 0;
		Extent      = default;
		Format      = VkFormat.Undefined;
		MipLevels   = 0;
		MipLevelSizes = null;
		ArrayLayers = 0;
		IsCubeMap   = false;
	}

	/// <summary>
	/// Passes the whole data span with the base extent to TextureUtil and returns RGBA, filling in
	/// missing channels. RGB gets alpha 1. RG gets blue 0 and alpha 1. R gets green and blue 0 and
	/// alpha 1.
	/// </summary>
	public float4 Sample2D_RGBA(float2 uv, VkSamplerCreateInfo samplerInfo = default)
	{
		if (Pointer.IsNull())
			throw new InvalidOperationException("Texture data is not loaded");

		switch (Format)
		{
			case VkFormat.Rgba8Unorm:
			    return TextureUtil
			          .Sample2D_4Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			
			case VkFormat.Bgra8Unorm:
			    float4 col = TextureUtil
			                .Sample2D_4Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    // ZYXW swaps the first and third channels, turning sampled B,G,R,A into R,G,B,A.
			    return col.ZYXW;
			
			case VkFormat.A8B8G8R8UnormPack32:
			    float4 col2 = TextureUtil
			                .Sample2D_4Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    // Packed ABGR is stored little-endian, so its bytes are already in RGBA order.
			    return col2;

		    case VkFormat.Rgb8Unorm:
			    float3 rgb = TextureUtil
			                .Sample2D_3Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    return new float4(rgb, 1.0f);

		    case VkFormat.Bgr8Unorm:
			    float3 bgr = TextureUtil
			                .Sample2D_3Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    // Same swap for three channels, then alpha 1.
			    return new float4(bgr.ZYX, 1.0f);

			case VkFormat.Rg8Unorm:
				float2 rg = TextureUtil
			                .Sample2D_2Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    return new float4(rg, 0, 1.0f);

			case VkFormat.R8Unorm:
				float r = TextureUtil
				         .Sample2D_1Ch(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, 1, samplerInfo);
			    return new float4(r, 0, 0, 1.0f);

			// Block-compressed data goes to a separate sampler that takes no channel count.
			case VkFormat.Bc1RgbaUnormBlock:
			    return TextureUtil.Sample2D_BC1(Data(), Extent.Width, Extent.Height, uv.X, uv.Y, samplerInfo);
			default:
			    throw new NotSupportedException($"Sampling not supported for {Format} format");
		}
	}
}
