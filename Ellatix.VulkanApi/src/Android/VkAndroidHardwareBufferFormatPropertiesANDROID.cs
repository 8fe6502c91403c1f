/*
 * Mirrors the native output structure for Android hardware buffer format queries that uses 32-bit
 * format feature flags. Offsets are fixed, and the constructor sets the structure type.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe struct VkAndroidHardwareBufferFormatPropertiesANDROID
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
	/// The flags field gets the 4 bytes before the component mapping at 36.
	/// </summary>
	[FieldOffset(32)]
	public VkFormatFeatureFlags FormatFeatures;
	[FieldOffset(36)]
	public VkComponentMapping SamplerYcbcrConversionComponents;
	[FieldOffset(52)]
	public VkSamplerYCbCrModelConversion SuggestedYcbcrModel;
	[FieldOffset(56)]
	public VkSamplerYCbCrRange SuggestedYcbcrRange;
	[FieldOffset(60)]
	public VkChromaLocation SuggestedXChromaOffset;
	/// <summary>
	/// This last field starts at 64 and takes 4 bytes, so the declared size of 72 adds tail padding
	/// up to a multiple of 8.
	/// </summary>
	[FieldOffset(64)]
	public VkChromaLocation SuggestedYChromaOffset;
	
	/// <summary>
	/// sType is readonly and only this constructor writes it, so build instances with new() rather
	/// than default.
	/// </summary>
	public VkAndroidHardwareBufferFormatPropertiesANDROID()
	{
		Next = default;
		Format = VkFormat.Undefined;
		ExternalFormat = default;
		FormatFeatures = VkFormatFeatureFlags.None;
		SamplerYcbcrConversionComponents = default;
		SuggestedYcbcrModel = VkSamplerYCbCrModelConversion.RGBIdentity;
		SuggestedYcbcrRange = VkSamplerYCbCrRange.ItuFull;
		SuggestedXChromaOffset = VkChromaLocation.CositedEven;
		SuggestedYChromaOffset = VkChromaLocation.CositedEven;
		sType = VkStructureType.ANDROIDHardwareBufferFormatPropertiesANDROID;
	}
}
