/*
 * Declares the source-generated System.Text.Json context for the glTF model, so serialization
 * metadata is produced at compile time for the root Gltf type, each listed extension type,
 * JsonElement and the nested enums. Several enums share a simple name, such as the
 * ComponentTypeEnum nested in both Accessor and AccessorSparseIndices, so each gets a distinct
 * TypeInfoPropertyName to keep the generated property names from clashing. Extension data is
 * stored as object values, which System.Text.Json fills with JsonElement when reading, so
 * JsonElement is registered too.
 */
using System.Text.Json.Serialization;
using Ellatix.GltfApi;
using Ellatix.Numerics;

namespace Ellatix.GltfApi;

// These options apply to every type in the context. WhenWritingNull drops only null references and
// empty nullables: a Node whose Name is null writes no name key, but its float4x4 Matrix, a
// struct, is always written. The listed converters handle every property of their numeric types
// throughout the graph.
[JsonSourceGenerationOptions(
    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    Converters =
    [
        typeof(JsonHelpers.Float3JsonConverter),
        typeof(JsonHelpers.Float4JsonConverter),
        typeof(JsonHelpers.FloatQuatJsonConverter),
        typeof(JsonHelpers.Float4X4JsonConverter),
    ]
)]
[JsonSerializable(typeof(System.Text.Json.JsonElement))]
[JsonSerializable(typeof(DracoMeshCompressionGltfMeshPrimitiveExtension))]
[JsonSerializable(typeof(Gltf))]
[JsonSerializable(typeof(LightsPunctualGltfDocumentExtension))]
[JsonSerializable(typeof(MaterialsAnisotropyGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsClearcoatGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsEmissiveStrengthGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsIridescenceGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsSheenGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsSpecularGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsTransmissionGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsUnlitGltfMaterialExtension))]
[JsonSerializable(typeof(MaterialsVolumeGltfMaterialExtension))]
[JsonSerializable(typeof(TextureBasisuGltfTextureExtension))]
[JsonSerializable(typeof(TextureTransformGltfTextureinfoExtension))]
[JsonSerializable(typeof(Accessor.ComponentTypeEnum), TypeInfoPropertyName = "AccessorComponentTypeEnum")]
[JsonSerializable(typeof(Accessor.TypeEnum), TypeInfoPropertyName = "AccessorTypeEnum")]
[JsonSerializable(typeof(AccessorSparseIndices.ComponentTypeEnum), TypeInfoPropertyName = "AccessorSparseIndicesComponentTypeEnum")]
[JsonSerializable(typeof(AnimationChannelTarget.PathEnum), TypeInfoPropertyName = "AnimationChannelTargetPathEnum")]
[JsonSerializable(typeof(AnimationSampler.InterpolationEnum), TypeInfoPropertyName = "AnimationSamplerInterpolationEnum")]
[JsonSerializable(typeof(BufferView.TargetEnum), TypeInfoPropertyName = "BufferViewTargetEnum")]
[JsonSerializable(typeof(Camera.TypeEnum), TypeInfoPropertyName = "CameraTypeEnum")]
[JsonSerializable(typeof(Material.AlphaModeEnum), TypeInfoPropertyName = "MaterialAlphaModeEnum")]
[JsonSerializable(typeof(MeshPrimitive.ModeEnum), TypeInfoPropertyName = "MeshPrimitiveModeEnum")]
[JsonSerializable(typeof(Sampler.MagFilterEnum), TypeInfoPropertyName = "SamplerMagFilterEnum")]
[JsonSerializable(typeof(Sampler.MinFilterEnum), TypeInfoPropertyName = "SamplerMinFilterEnum")]
[JsonSerializable(typeof(Sampler.WrapSEnum), TypeInfoPropertyName = "SamplerWrapSEnum")]
[JsonSerializable(typeof(Sampler.WrapTEnum), TypeInfoPropertyName = "SamplerWrapTEnum")]
internal partial class GltfJsonContext : JsonSerializerContext
{
}
