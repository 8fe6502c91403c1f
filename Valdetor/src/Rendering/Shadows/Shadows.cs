/*
 * Defines packed data blocks for sun shadows and cloud shadows, plus a flag set choosing Near, Far
 * or Both shadow fields. The cloud receiver block embeds a fixed inline array of MAX_LAYERS layer
 * records. Each record holds a world-to-cloud transform, a coverage handle and two radii.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Valdetor.Rendering.Shadows;

[Flags]
public enum ShadowFields
{
	None = 0,
	Near = 1 << 0,
	Far = 1 << 1,
	Both = Near | Far
}

/// <summary>
/// Pack = 1 removes all padding, so byte offsets follow declaration order exactly. With float4x4 as
/// 16 floats, this block is 64+64+8×4+3×16 = 208 bytes, a multiple of 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct SunShadowData
{
	public float4x4 viewProj;
	public float4x4 view;
	public float    bias;
	public float    slopeBias;
	public float    normalBias;
	public int      textureHandle;
	public int      samplerHandle;
	public float    texelSize;     // 1.0 / resolution, for PCF
	public float    orthoWidth;
	public int      filterType;    // 0 = hard, 1 = PCF 3x3, 4 = PCF 5x5
	public float4   clipPlanes;    // x=near, y=far, z=t, w=b
	public float4   wPosHi;
	public float4   wPosLo;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CloudShadowRcvrData
{
	public const int MAX_LAYERS = 4;

	public CloudShadowLayerArray layers;
	public float4                planetPosRadius; // xyz = planet center, w = effective radius
	public int                   layerCount;
	public int                   samplerHandle;
	public float                 maxAltitude;
	public float                 padding0;
}

/// <summary>
/// InlineArray stores MAX_LAYERS (4) copies of the single field contiguously inside the struct,
/// indexable like an array without a heap allocation. At 80 bytes per layer, that is 320 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
[InlineArray(CloudShadowRcvrData.MAX_LAYERS)]
public struct CloudShadowLayerArray
{
	public CloudShadowLayerData layer;
}

/// <summary>
/// padding0 brings the size to 64+4+3×4 = 80 bytes, a multiple of 16. The receiver block then
/// totals 320+16+16 = 352 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CloudShadowLayerData
{
	public float4x4 worldToCloud; // world-space pos→cloud space
	public int      coverageHandle;
	public float    middleRadius;
	public float    bottomRadius;
	public float    padding0;
}
