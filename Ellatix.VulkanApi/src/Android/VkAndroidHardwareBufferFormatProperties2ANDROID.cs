/*
 * Mirrors a 72-byte native output structure for Android hardware buffer format queries. Every
 * field sits at a fixed byte offset, and the constructor stamps the structure type.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

/// <summary>
/// The offsets give 8 bytes to each pointer and nint field. The last field starts at 68, which
/// leaves it 4 bytes before the declared size.
/// </summary>
[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct VkAndroidHardwareBufferFormatProperties2ANDROID
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public VkFormat Format;
	[FieldOffset(24)]
	public nint ExternalFormat;
	/// <summary>
	/// This flags field takes 8 bytes, so the component mapping starts at 40, not at 36 as in the
	/// older properties struct.
	/// </summary>
	[FieldOffset(32)]
	public VkFormatFeatureFlags2 FormatFeatures;
	[FieldOffset(40)]
	public VkComponentMapping SamplerYcbcrConversionComponents;
	[FieldOffset(56)]
	public VkSamplerYCbCrModelConversion SuggestedYcbcrModel;
	[FieldOffset(60)]
	public VkSamplerYCbCrRange SuggestedYcbcrRange;
	[FieldOffset(64)]
	public VkChromaLocation SuggestedXChromaOffset;
	[FieldOffset(68)]
	public VkChromaLocation SuggestedYChromaOffset;
	
	/// <summary>
	/// Only this constructor writes the readonly sType, so a default(T) value or a fresh array
	/// element keeps sType at its default.
	/// </summary>
	public VkAndroidHardwareBufferFormatProperties2ANDROID()
	{
		Next = default;
		Format = VkFormat.Undefined;
		ExternalFormat = default;
		FormatFeatures = VkFormatFeatureFlags2.None;
		SamplerYcbcrConversionComponents = default;
		SuggestedYcbcrModel = VkSamplerYCbCrModelConversion.RGBIdentity;
		SuggestedYcbcrRange = VkSamplerYCbCrRange.ItuFull;
		SuggestedXChromaOffset = VkChromaLocation.CositedEven;
		SuggestedYChromaOffset = VkChromaLocation.CositedEven;
		sType = VkStructureType.ANDROIDHardwareBufferFormatProperties2ANDROID;
	}
}
