using Ellatix;
using Ellatix.KtxApi;
using Ellatix.Numerics;
using Ellatix.TextureApi;
using Ellatix.VulkanApi;
using System;
using StbLoader = Ellatix.TextureApi.Stb.Loader;
using KtxLoader = Ellatix.TextureApi.Ktx.Loader;

namespace RenderCore;

public class TextureAsset : IDisposable {

	public ITexture Texture { get; }

	/// <summary>
	/// The source path for the texture.
	/// <para>Normally used for icons</para>
	/// </summary>
	public string FilePath { get; } = string.Empty;

	public TextureAsset(ITexture texture, string filePath = "") {
		FilePath = filePath;
		Texture = texture;
	}
	/// <summary>
	/// With no file type the bytes are decoded by Stb as four channels with ForceDataType 0.
	/// Otherwise the loader is chosen from the type string.
	/// </summary>
	public unsafe TextureAsset(nint dataPtr, int dataSize, string fileType = "") {
		if (string.IsNullOrEmpty(fileType)) {
			Texture = StbLoader.LoadFromMemory(new ReadOnlySpan<byte>((void*)dataPtr, dataSize), new StbLoader.LoadSettings() {
				ForceChannels = 4,
				ForceDataType = 0
			});
			return;
		}
		Texture = TextureLoader.LoadFromMemory(new ReadOnlySpan<byte>((void*)dataPtr, dataSize), TextureLoader.GetFormatType(fileType));
	}
	public TextureAsset(string filePath, TextureLoadSettings[] loadSettings) {
		FilePath = filePath;
		Texture = TextureLoader.LoadFromFile(filePath, loadSettings);
	}

	/// <summary>
	/// Gets a TextureLoadSettings array, some may be null.
	/// <para>I recommend using this over mutationg the textures directly, ks it guarantees the same format across all textures in a batched draw call</para>
	/// </summary>
	/// <param name="stbFormat"></param>
	/// <param name="ktxTranscodeFormat"></param>
	/// <returns></returns>
	public static TextureLoadSettings[] LoadOptions(VkFormat stbFormat, KtxTranscodeFmt ktxTranscodeFormat, bool force8Bit = false) {
		// The Stb settings only override channel count when a format is given, and data type only
		// when 8-bit is forced. Otherwise they keep their defaults.
		var a = new StbLoader.LoadSettings();
		if (stbFormat != 0) {
			a.ForceChannels = ChannelsForFormat(stbFormat);
		}
		if (force8Bit) {
			a.ForceDataType = 0;
		}
		var b = new KtxLoader.LoadSettings {
			SuperCompressionTranscodeFormat = ktxTranscodeFormat
		};
		// The array holds one settings object per loader, and the loader uses the one matching its
		// type.
		return [a, b];
	}

	/// <summary>
	/// Bytes per texel for standard Vulkan formats.
	/// </summary>
	public static ByteSize BytesPerTexel(VkFormat fmt) {
		return fmt switch {
			VkFormat.R8Unorm or
			VkFormat.R8G8Unorm or
			VkFormat.R8G8B8Unorm or
			VkFormat.R8G8B8A8Unorm or
			VkFormat.BC1RgbaUnormBlock => ByteSize.Of(ChannelsForFormat(fmt)),

			VkFormat.R16Unorm => ByteSize.Of(ChannelsForFormat(fmt) * 2),

			VkFormat.BC4UnormBlock or //https://learn.microsoft.com/en-us/windows/win32/direct3d10/d3d10-graphics-programming-guide-resources-block-compression#BC6H
			VkFormat.BC4SnormBlock => ByteSize.One,
			VkFormat.R32G32B32A32Sfloat => ByteSize.Of<float>(4),
			_ => throw new NotSupportedException($"Dont know size for {fmt}")
		};
	}


	public static int ChannelsForFormat(VkFormat fmt) {
		return fmt switch {
			VkFormat.R8Unorm or
			VkFormat.R16Unorm => 1,
			VkFormat.R8G8Unorm => 2,
			VkFormat.R8G8B8Unorm => 3,
			VkFormat.B8G8R8Unorm => 3,
			VkFormat.R8G8B8A8Unorm => 4,
			VkFormat.B8G8R8A8Unorm => 4,
			VkFormat.BC4UnormBlock or
			VkFormat.BC4SnormBlock => 1,
			VkFormat.BC1RgbaUnormBlock or
			VkFormat.BC1RgbaSrgbBlock => 4,
			_ => 0,
		};
	}


	/// <summary>
	/// Decodes one texel from a BC4 stream of 8-byte blocks laid out row-major, four texels per
	/// block side. Example: width 10 gives 3 blocks per row, so texel (5,6) reads block (1,1) at
	/// byte offset (1*3+1)*8 = 32. Height is not used.
	/// </summary>
	public static float DecodeBc4UnormSingle(Span<byte> data, int width, int height, int x, int y) {
		int blocksPerRow = (width + 3) / 4;
		int bx = x / 4;
		int by = y / 4;
		int blockIndex = (by * blocksPerRow + bx) * 8;

		// Red0, Red1
		byte r0 = data[blockIndex];
		byte r1 = data[blockIndex + 1];

		// Extract the 16 3-bit lookup indices (6 bytes)
		ulong indexBits = 0;
		// The six index bytes are read little-endian into the low 48 bits, three bits per texel
		// for all 16 texels.
		for (int i = 0; i < 6; i++) {
			indexBits |= (ulong)data[blockIndex + 2 + i] << (8 * i);
		}
		// Build palette
		var palette = new byte[8];
		palette[0] = r0;
		palette[1] = r1;

		// The ordering of the two endpoints picks the palette mode: r0 > r1 gives eight
		// interpolated steps, otherwise six steps plus the fixed ends 0 and 255.
		if (r0 > r1) {
			// 6 interpolated values
			for (int i = 1; i <= 6; i++)
				palette[i + 1] = (byte)(((7 - i) * r0 + i * r1) / 7);
		} else {
			// 4 interpolated values + 0 and 255
			for (int i = 1; i <= 4; i++)
				palette[i + 1] = (byte)(((5 - i) * r0 + i * r1) / 5);
			palette[6] = 0;
			palette[7] = 255;
		}

		// Get index for this pixel
		int localX = x & 3;
		int localY = y & 3;
		// Texels are stored row by row inside the block, so texel (1,2) takes bits 27..29.
		int shift = (localY * 4 + localX) * 3;
		int colorIndex = (int)((indexBits >> shift) & 7);

		return palette[colorIndex] / 255f;
	}
	/// <summary>
	/// Decodes one BC1 texel and returns linear RGB plus a 0 or 1 alpha. It uses the same block
	/// addressing as BC4, 8 bytes per block, with two RGB565 endpoints followed by 32 index bits.
	/// </summary>
	public static float4 DecodeBc1RgbaSrgbSingle(Span<byte> data, int width, int height, int x, int y) {
		int blocksPerRow = (width + 3) / 4;
		int bx = x / 4;
		int by = y / 4;
		int blockIndex = (by * blocksPerRow + bx) * 8; // 8 bytes per block

		ushort c0Raw = BitConverter.ToUInt16(data.Slice(blockIndex, 2));
		ushort c1Raw = BitConverter.ToUInt16(data.Slice(blockIndex + 2, 2));

		var palette = new float3[4];
		palette[0] = DecodeRgb565(c0Raw);
		palette[1] = DecodeRgb565(c1Raw);

		// When the first endpoint is not greater than the second, the block uses three colours
		// plus a transparent slot at index 3. Equal endpoints also fall into this mode.
		bool threeColor = c0Raw <= c1Raw;
		if (!threeColor) {
			palette[2] = (2f * palette[0] + palette[1]) / 3f;
			palette[3] = (palette[0] + 2f * palette[1]) / 3f;
		} else {
			palette[2] = (palette[0] + palette[1]) * 0.5f;
			palette[3] = float3.Zero; // transparent in sRGB
		}

		// 32 bits of 2-bit indices (shared for RGB and A)
		uint indexBits = BitConverter.ToUInt32(data.Slice(blockIndex + 4, 4));

		int localX = x & 3;
		int localY = y & 3;
		int shift = (localY * 4 + localX) * 2;
		int idx = (int)((indexBits >> shift) & 3);

		float3 srgb = palette[idx];
		float alpha = (threeColor && idx == 3) ? 0f : 1f;

		// The palette is interpolated in sRGB space and only the final texel is converted to
		// linear, so the alpha channel is left unconverted.
		return new float4(SrgbToLinear(srgb.X), SrgbToLinear(srgb.Y), SrgbToLinear(srgb.Z), alpha);
	}

	/// <summary>
	/// Each BC5 block is 16 bytes holding two BC4 halves, red then green. The sliced 8-byte span is
	/// passed as a single-block image of width 4 with the texel's local x and y, so the inner BC4
	/// decode reads at offset zero of that slice.
	/// </summary>
	public static float2 DecodeBc5UnormSingle(Span<byte> data, int width, int height, int x, int y) {
		int blocksPerRow = (width + 3) / 4;
		int bx = x / 4;
		int by = y / 4;
		int blockIndex = (by * blocksPerRow + bx) * 16;

		float red = DecodeBc4UnormSingle(data.Slice(blockIndex, 8), 4, 4, x & 3, y & 3);
		float green = DecodeBc4UnormSingle(data.Slice(blockIndex + 8, 8), 4, 4, x & 3, y & 3);
		return new float2(red, green);
	}
	static float3 DecodeRgb565(ushort packed) {
		int r5 = (packed >> 11) & 0x1F;
		int g6 = (packed >> 5) & 0x3F;
		int b5 = packed & 0x1F;
		// Expands 5- and 6-bit channels to 8 bits by copying the high bits into the low ones, so
		// 31 maps to exactly 255 and 0 to 0.
		float r = ((r5 << 3) | (r5 >> 2)) / 255f;
		float g = ((g6 << 2) | (g6 >> 4)) / 255f;
		float b = ((b5 << 3) | (b5 >> 2)) / 255f;
		return new float3(r, g, b);
	}

	/// <summary>
	/// Returns true if the format is BC1, BC4 or BC5
	/// </summary>
	/// <param name="fmt"></param>
	/// <returns></returns>
	public static bool IsCompressedFormat(VkFormat fmt) {
		return fmt is (VkFormat.BC1RgbaUnormBlock or VkFormat.BC1RgbaSrgbBlock or VkFormat.BC4UnormBlock or VkFormat.BC5UnormBlock);
	}


	/// <summary>
	/// Returns the sRGB version of a linear Unorm format (e.g., RGBA_Unorm -> RGBA_Srgb).
	/// Throws if the format has no sRGB variant.
	/// </summary>
	public static VkFormat ToSrgbFormat(VkFormat fmt) {
		return fmt switch {
			VkFormat.R8Unorm => VkFormat.R8Srgb,
			VkFormat.R8G8Unorm => VkFormat.R8G8Srgb,
			VkFormat.R8G8B8Unorm => VkFormat.R8G8B8Srgb,
			VkFormat.B8G8R8Unorm => VkFormat.B8G8R8Srgb,
			VkFormat.R8G8B8A8Unorm => VkFormat.R8G8B8A8Srgb,
			VkFormat.B8G8R8A8Unorm => VkFormat.B8G8R8A8Srgb,
			VkFormat.A8B8G8R8UnormPack32 => VkFormat.A8B8G8R8SrgbPack32,
			VkFormat.BC1RgbUnormBlock => VkFormat.BC1RgbSrgbBlock,
			VkFormat.BC1RgbaUnormBlock => VkFormat.BC1RgbaSrgbBlock,
			VkFormat.BC2UnormBlock => VkFormat.BC2SrgbBlock,
			VkFormat.BC3UnormBlock => VkFormat.BC3SrgbBlock,
			VkFormat.BC7UnormBlock => VkFormat.BC7SrgbBlock,

			VkFormat.R8Srgb or
			VkFormat.R8G8Srgb or
			VkFormat.R8G8B8Srgb or
			VkFormat.B8G8R8Srgb or
			VkFormat.R8G8B8A8Srgb or
			VkFormat.B8G8R8A8Srgb or
			VkFormat.A8B8G8R8SrgbPack32 or
			VkFormat.BC1RgbSrgbBlock or
			VkFormat.BC1RgbaSrgbBlock or
			VkFormat.BC2SrgbBlock or
			VkFormat.BC3SrgbBlock or
			VkFormat.BC7SrgbBlock => fmt,
			_ => throw new NotSupportedException($"No sRGB variant for {fmt}"),
		};
	}

	// sRGB to linear conversion (IEC 61966-2-1 standard)
	public static float SrgbToLinear(float c) {
		// Below the threshold the curve is linear. Above it, the 2.4 power segment is used. Both
		// follow the standard sRGB transfer function.
		if (c <= 0.04045f)
			return c / 12.92f;
		return MathF.Pow((c + 0.055f) / 1.055f, 2.4f);
	}



	/// <summary>
	/// Nearest-neighbour resize. Each target texel takes the source texel at floor(x * oldW /
	/// newW), clamped to the last row and column. Example: 4 to 2 wide samples source columns 0 and
	/// 2.
	/// </summary>
	public static byte4[] ResizeRgba(byte4[] src, int oldW, int oldH, int newW, int newH) {
		var newPixels = new byte4[newW * newH];
		float scaleX = (float)oldW / newW;
		float scaleY = (float)oldH / newH;
		for (int y = 0; y < newH; y++) {
			int srcY = Math.Min(oldH - 1, (int)(y * scaleY));
			for (int x = 0; x < newW; x++) {
				int srcX = Math.Min(oldW - 1, (int)(x * scaleX));
				newPixels[x + y * newW] = src[srcX + srcY * oldW];
			}
		}
		return newPixels;
	}

	public static byte[] CompressFromRgba(byte4[] rgba, int width, int height, VkFormat fmt) {
		throw new NotSupportedException($"Format {fmt} not supported");
	}

	/// <summary>
	/// Decodes one BC1 texel and returns its RGB plus a 0 or 1 alpha, 0 only for index 3 of a
	/// three-colour block.
	/// </summary>
	public static float4 DecodeBc1Single(Span<byte> data, int width, int height, int x, int y) {
		int blocksPerRow = (width + 3) / 4;
		int bx = x / 4;
		int by = y / 4;
		int blockIndex = (by * blocksPerRow + bx) * 8; // 8 bytes per block

		ushort c0Raw = BitConverter.ToUInt16(data.Slice(blockIndex, 2));
		ushort c1Raw = BitConverter.ToUInt16(data.Slice(blockIndex + 2, 2));

		var palette = new float3[4];
		palette[0] = RGB565(c0Raw);
		palette[1] = RGB565(c1Raw);

		if (c0Raw > c1Raw) {
			palette[2] = (2f * palette[0] + palette[1]) / 3f;
			palette[3] = (palette[0] + 2f * palette[1]) / 3f;
		} else {
			palette[2] = (palette[0] + palette[1]) / 2f;
			palette[3] = float3.Zero; // transparent black
		}

		// 32 bits of 2-bit indices
		uint indexBits = BitConverter.ToUInt32(data.Slice(blockIndex + 4, 4));

		// Index of this texel within the 4×4 block
		int localX = x & 3;
		int localY = y & 3;
		int shift = (localY * 4 + localX) * 2;
		int idx = (int)((indexBits >> shift) & 3);

		return new float4(palette[idx], (c0Raw <= c1Raw && idx == 3) ? 0f : 1f);
	}
	public static float3 RGB565(ushort v) {
		int r5 = (v >> 11) & 0x1F;
		int g6 = (v >> 5) & 0x3F;
		int b5 = v & 0x1F;

		// This divides directly by the channel maximum, unlike DecodeRgb565's bit replication.
		// Both map the extremes to 0 and 1.
		float r = r5 / 31f;
		float g = g6 / 63f;
		float b = b5 / 31f;
		return new float3(r, g, b);
	}


	/// <summary>
	/// Decompresses texture <paramref name="compressedData"/> containing texture of format <paramref name="fmt"/> and size of <paramref name="width"/> by <paramref name="height"/> into <see cref="byte4"/> rgba array.
	/// </summary>
	/// <param name="compressedData"></param>
	/// <param name="width"></param>
	/// <param name="height"></param>
	/// <param name="fmt"></param>
	public static byte4[] DecompressToRgba(Span<byte> compressedData, int width, int height, VkFormat fmt) {
		// Every texel decodes its whole block again, several times for the multi-channel formats.
		// This costs time but gives the same values.
		var outBuffer = new byte4[width * height];
		for (int y = 0; y < height; y++) {
			for (int x = 0; x < width; x++) {
				var v4 = fmt switch {
					VkFormat.BC1RgbaUnormBlock => new byte4((byte)(DecodeBc1Single(compressedData, width, height, x, y).X * 255f),
					(byte)(DecodeBc1Single(compressedData, width, height, x, y).Y * 255f),
					(byte)(DecodeBc1Single(compressedData, width, height, x, y).Z * 255f),
					(byte)(DecodeBc1Single(compressedData, width, height, x, y).W * 255f)),
					VkFormat.BC4UnormBlock => new byte4((byte)(DecodeBc4UnormSingle(compressedData, width, height, x, y) * 255f), 0, 0, 255),
					VkFormat.BC5UnormBlock => new byte4((byte)(DecodeBc5UnormSingle(compressedData, width, height, x, y).X * 255f), (byte)(DecodeBc5UnormSingle(compressedData, width, height, x, y).Y * 255f), 0, 255),
					VkFormat.BC1RgbaSrgbBlock => new byte4((byte)MathF.Round(DecodeBc1RgbaSrgbSingle(compressedData, width, height, x, y).X * 255f),
					(byte)MathF.Round(DecodeBc1RgbaSrgbSingle(compressedData, width, height, x, y).Y * 255f),
					(byte)MathF.Round(DecodeBc1RgbaSrgbSingle(compressedData, width, height, x, y).Z * 255f),
					(byte)MathF.Round(DecodeBc1RgbaSrgbSingle(compressedData, width, height, x, y).W * 255f)),
					_ => throw new NotSupportedException($"Format {fmt} not supported"),
				};
				outBuffer[x + y * width] = v4;
			}
		}
		return outBuffer;
	}


	public void Dispose() {
		// Texture can be null only if a constructor threw before it was set.
		if (Texture != null) {
			TextureLoader.Unload(Texture);
		}
	}
}


#region RenderCore Extensions
public struct TextureDescriptor {
	public static TextureDescriptor FromTexture(ITexture texture) {
		return new TextureDescriptor {
			MipLevels = texture.LevelCount,
			ArrayLayers = texture.LayerCount,
			Format = texture.Format.ToVkFormat(),
			Extent = new VkExtent3D(texture.Extent.X, texture.Extent.Y, texture.Extent.Z),
			IsCubeMap = texture.IsCubemap,
			FirstMipLevel = 0,
		};
	}
	public required VkExtent3D Extent;
	public required VkFormat Format;
	public required int MipLevels;
	public required int FirstMipLevel;
	public required int ArrayLayers;
	public required bool IsCubeMap;
	public int Width => Extent.Width;
	public int Height => Extent.Height;
	public int Depth => Extent.Depth;
}
#endregion
